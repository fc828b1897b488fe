/*
 * Starts an external program or document through Process.Start. ExecuteFileAndWait calls
 * ExecuteFile with the "open" verb and waits for the process to exit, and PrintFile calls it with
 * the "print" verb.
 */
using System;
using System.Diagnostics;

namespace VelsaLio
{
    internal static class kShell
    {
        public static bool ExecuteFile(String aFilename, String aParameters, String aDefaultDir, ProcessWindowStyle aWindowStyle = ProcessWindowStyle.Normal, String aAction = "open", bool aWaitForExit = false,
             bool aCreateWindow = true, bool aUseShellExecute = true)
        {
            bool result = false;

            ProcessStartInfo info = new ProcessStartInfo();
            // CreateNoWindow only takes effect when UseShellExecute is false, and Verb only when
            // it is true.
            info.CreateNoWindow = !aCreateWindow;
            info.UseShellExecute = aUseShellExecute;
            info.Verb = aAction;
            info.WorkingDirectory = aDefaultDir;
            info.FileName = aFilename;
            info.WindowStyle = aWindowStyle;
            info.Arguments = aParameters;
          
            try
            {
                // Process.Start may return null when the shell reuses an existing process, hence
                // the null check; disposing the Process object does not end the started program.
                using (Process p = Process.Start(info))
                {
                    if (aWaitForExit && p != null)
                        p.WaitForExit();
                }
                // True means only that starting did not throw, not that the program succeeded; any
                // exception is logged with all arguments and yields false.
                result = true;

            }
            catch (Exception E)
            {
                kLocalLog.Log("kShell.ExecuteFile('" + aFilename + "', '" + aDefaultDir + "', '" + aParameters + "', '" + aAction + "') Error: " + E.Message , true,false,false);
            }
            return result;
        } //  ExecuteFile
        public static bool ExecuteFileAndWait(String aFilename, String aParameters, String aDefaultDir, ProcessWindowStyle aWindowStyle = ProcessWindowStyle.Normal)
        {
            return ExecuteFile(aFilename, aParameters, aDefaultDir, aWindowStyle, "open", true);
        } // ExecuteFileAndWait
        public static bool PrintFile(String aFilename, String aParameters, String aDefaultDir, ProcessWindowStyle aWindowStyle = ProcessWindowStyle.Normal, bool aWaitForExit = false)
        {
            return ExecuteFile(aFilename, aParameters, aDefaultDir, aWindowStyle, "print", aWaitForExit);
        } // PrintFile
    } // kShell
}
