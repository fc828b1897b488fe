/*
 * Reads version resource data from a file on disk: HaalBestandVersie returns the FileVersion,
 * followed directly by the CompanyName unless aAlleenVersie is true. There is no separator, so
 * version 1.0 and company X give "1.0X". Any exception, such as a missing file, is logged as an
 * error and yields an empty string.
 */
using System;
using System.Diagnostics;

namespace VelsaLio
{
  internal static class kBestand
    {
        /// <summary>
        /// CompanyName en FileVersion van bestand teruggeven.
        /// </summary>
        /// <param name="aFilename"></param>
        /// <returns></returns>
        public static String HaalBestandVersie(String aFilename, bool aAlleenVersie=false)
        {
            String result = "";
            try
            {
                FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(aFilename);
                result =fvi.FileVersion;
                if (aAlleenVersie == false) result += fvi.CompanyName;
            }
            catch (Exception E)
            {
                kLocalLog.Log("kBestand.HaalBestandVersie('" + aFilename + "') Error: " + E.Message, true,false,false);
            }
            return result;
        } // HaalBestandVersie

    } // kBestand
}
