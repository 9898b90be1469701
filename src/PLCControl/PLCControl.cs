/*
 * Splits a query string into lNumWords pieces of lWordLength characters each, padding a short
 * string with '0' characters first; any exception, such as from a null sQuery, is logged and an
 * empty list returned.
 */
using RalbeRex.Library;
using RalbeRex.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace RalbeRex.PLCControl
{
    public class PLCControl
    {
        public static List<string> ParsePLCString(string sQuery, int lNumWords, int lWordLength)
        {
            int lLength = 0;
            string strTmp = string.Empty;
            List<string> pQuery = new List<string>();
            try
            {
                lLength = lNumWords * lWordLength;

                // Only padding happens here: a longer string keeps its length and the loop drops
                // what follows the last word. For example, "12345" with 2 words of 3 becomes
                // "123450", giving "123" and "450".
                if (sQuery.Length != lLength)
                {
                    StringBuilder temp = new StringBuilder(sQuery);
                    for (int i = sQuery.Length; i < lLength; i++)
                    {
                        temp.Append("0");
                    }

                    sQuery = temp.ToString();
                }

                for (int i = 0; i < lNumWords; i++)
                {
                    int nLen = sQuery.Length - lWordLength;
                    strTmp = sQuery.Substring(0, lWordLength);
                    sQuery = sQuery.Substring(lWordLength, nLen);

                    pQuery.Add(strTmp);
                }

                return pQuery;
            }
            catch (Exception err)
            {
                GeneralLog.ShowAndWriteInternalExceptionLog(err);
                return (new List<string>());
            }
        }
    }
}
