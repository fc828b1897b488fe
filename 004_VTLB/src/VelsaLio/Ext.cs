/*
 * Adds a List<String> extension that writes every entry as its own line to a file and reports
 * success as a bool; any exception is caught, logged through kLocalLog as an error and turned into
 * false.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace VelsaLio
{
    internal static class Ext
    {
        //-----------------------------------------------------------------------
        public static bool SaveToFile(this List<String> lst, string sFilename)
        {
            bool bResult = false;
            try
            {
                // A StreamWriter built from a path alone creates the file or overwrites an
                // existing one.
                TextWriter tw = new StreamWriter(sFilename);
                foreach (String s in lst)
                    tw.WriteLine(s);
                tw.Close();
                bResult = true;
            }
            catch (Exception E)
            {
                kLocalLog.Log("Ext.SaveToFile('" + sFilename + "') Exception: " + E.Message, true,false,false);
            }
            return bResult;
        }
    }
}
