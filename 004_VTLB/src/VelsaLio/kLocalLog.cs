/*
 * Lightweight logging over System.Diagnostics.Trace with an in-memory history of recent messages.
 * Every Log call timestamps the message, prefixes sProgram and appends it to the history. A
 * message is written to Trace only when logging is on or the call is flagged, and an error while
 * logging is off dumps the whole history instead. CheckLogging sets bLogging and sProgram,
 * optionally from a per-user registry value, so it determines what later calls write.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace VelsaLio
{
    internal static class kLocalLog
    {
        public enum TLogLevel { Off, Fatal, Error, Warning, Information, Debug, Trace }
 
        private static bool bLogging = false;
        private static List<String> lstHistory = new List< String>();

        /// <summary>
        /// Cap on the kept history; the trim after each add removes one entry, which keeps the list
        /// at no more than 1000.
        /// </summary>
        private static int  MaxHistoryList = 1000;
        private const bool bLoggingDateTime = true;

        public static TLogLevel defLogLevel = TLogLevel.Warning;

        public static String sProgram = "";
        public static String txtLastRequest ="";
        public static String txtLastResponse="";

        /// <summary>
        /// Overwritten with the raw message on every Log call, so it holds the last message without
        /// its prefixes.
        /// </summary>
        public static String sSaveLocation = "init"; // WSDL functionname + stap 

        /// <summary>
        /// Bericht naar trace en historie schrijven
        /// </summary>
        /// <param name="aMessage"></param>
        /// <param name="aError"></param>
        /// <param name="aLog"></param>
        /// <param name="aWriteLine"></param>
        public static void Log(String aMessage, bool aError = false, bool aLog = false, bool aWriteLine=false)
        {
            sSaveLocation = aMessage;

            aMessage = sProgram + " " + aMessage;
            aMessage = DateTime.Now.ToString(kConst.dtfLogging) + " " + aMessage;

            lstHistory.Add(aMessage);
 
            if (bLogging | aError | aLog)
            {
                // With logging off, an error flushes the buffered history, the current message
                // included, marked "[H]" and indented, then clears it so it is not written again.
                if (!bLogging & aError)
                {
                    Indent();
                    foreach (String s in lstHistory)
                        if (aWriteLine)
                            Trace.WriteLine("[H]" + s);
                        else
                            Trace.Write("[H]" + s);

                    lstHistory.Clear();

                    Unindent();
                }
                else
                {
                    // Write without a newline makes consecutive messages run together in the trace
                    // output.
                    if (aWriteLine)
                        Trace.WriteLine(aMessage);
                    else
                        Trace.Write(aMessage);
                }
            }

            if (lstHistory.Count > MaxHistoryList)
                lstHistory.RemoveAt(0);
        } // Log
        //==========================================================
        public static void Log(int aStep, String aMessage, bool aError = false, bool aLog = false)
        {
            Log("Stap"+aStep.ToString() +"-" + aMessage, aError, aLog, true);
        } // Log

        public static void AddLog(String aMessage, TLogLevel aLogLevel=TLogLevel.Warning)
        {
            // Lower enum values are more severe, so at the default Warning level Fatal, Error and
            // Warning pass while Information (4 > 3) is dropped; Off, being 0, also passes.
            if (aLogLevel <= defLogLevel)
            {
                Log(aMessage,false,true,true);
            }
        }
        public static void Indent()
        {
            Trace.Indent();
        }
        public static void Unindent()
        {
            Trace.Unindent();
        }
        //==========================================================
        // public for test in other unit
        public static Boolean IsLoggingActive()
        {
            return bLogging;
        }

        // register value="1" in HKEY_CURRENT_USER\Software\<leverancier>\<programma>\ zet logging aan
        public static Boolean CheckLogging(Boolean aDbgLog, String aProgramName, String aValueName = "debuglevel")
        {
            // aDbgLog true turns logging on and skips the registry; otherwise a string "1" or a
            // DWORD 1 under the current user's key for the program enables it.
            bLogging = aDbgLog;
            sProgram = aProgramName;

            // override register setting
            if (!aDbgLog)
            {
                 String sRegKey = @"Software\Fictiva\" + aProgramName;
                String sRegPath = @"HKEY_CURRENT_USER\" + sRegKey;

                // GetValue returns null when the key is absent and the "" default when only the
                // value is absent, so both leave logging off.
                object o = Microsoft.Win32.Registry.GetValue(sRegPath, aValueName, "");
                if (o != null)
                {
                    String sValue = "";
                        
                        
                    if (o is String)
                        sValue = (String)o;
                    if (o is Int32)
                        sValue = ((Int32)o).ToString();

                        if (sValue == "1")
                        {
                            bLogging = true;
                            Log("dbgView ovverride in " + sRegPath + @"\" + aValueName, false, true, false);
                        }
                }
            }
            return bLogging;
        } // CheckLogging

    } // kLocalLog
}
