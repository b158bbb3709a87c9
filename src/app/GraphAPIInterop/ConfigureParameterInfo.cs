/*
 * Helpers for spreadsheet cell addressing and for sorting cell text into kinds. Column numbers
 * become letter names, and two column/row pairs become a colon-joined range. Cell text is tested
 * as an equation, an ordinary formula or a notes marker. IsExcelFormula calls IsSWEquation first,
 * so text that passes the equation test is never reported as a formula, even though both kinds can
 * start with '='.
 */
using System;
using Newtonsoft.Json;

namespace BriviDex
{
    public class ConfigureParamInfo
    {
        #region Functions to manipulate strings
        /// <summary>
        /// Converts a 1-based column number to letters in bijective base 26, with no zero digit;
        /// e.g. 28: modulo (27 % 26) = 1 gives 'B', dividend (28 - 1) / 26 = 1, then modulo 0 gives
        /// 'A', dividend 0, result "AB". Zero or negative input skips the loop and yields no
        /// letters.
        /// </summary>
        public static string GetExcelColumnName(int columnNumber)
        {
            int dividend = columnNumber;
            string columnName = string.Empty;
            while (dividend > 0)
            {
                // Subtracting 1 before the modulo maps 26 to 'Z' (modulo 25, then dividend (26 -
                // 25) / 26 = 0) instead of wrapping to a next digit.
                int modulo = (dividend - 1) % 26;
                columnName = Convert.ToChar(65 + modulo).ToString() + columnName;
                dividend = (dividend - modulo) / 26;
            }

            return columnName;
        }
        /// <summary>
        /// Start and end are formatted as given, with no check that start comes before end.
        /// </summary>
        public static string GetExcelRange(int startCol, int startRow, int endCol, int endRow)
        {
            string startColString = ConfigureParamInfo.GetExcelColumnName(startCol);
            string endColString = ConfigureParamInfo.GetExcelColumnName(endCol);
            //  any B4:D6 "B4:D6"

            return string.Format("{0}{1}:{2}{3}", startColString, startRow, endColString, endRow);
        }

        /// <summary>
        /// True only when the text contains '$' or '@' somewhere and also starts with '=' or '\'';
        /// e.g. "=W@1" is true, while "=5" and "W@1" are false.
        /// </summary>
        public static bool IsSWEquation(string cellValue)
        {
            try
            {
                if (string.IsNullOrEmpty(cellValue))
                    return false;
                //first check for $, @ characters in the string
                if (cellValue.IndexOfAny(new char[] { '$', '@' }, 0) != -1)
                {
                    // then check if the first charzcter of the string is either '=' or '\'' to identify as SolidWorks equation
                    if (cellValue[0] == '=' || cellValue[0] == '\'')
                        return true;
                }
            }
            catch (IndexOutOfRangeException)
            {
                // Any exception is only written to debug output, and the method then falls through
                // to return false.
                System.Diagnostics.Debug.WriteLine("Out of Range: " + cellValue);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine(cellValue);
            }
            return false;
        }

        /// <summary>
        /// "=SUM(A1)" returns true, but "=D1@S" returns false because the equation test claims it
        /// first.
        /// </summary>
        public static bool IsExcelFormula(string cellValue)
        {
            try
            {
                if (string.IsNullOrEmpty(cellValue))
                    return false;
                // check if it is SolidWorks equation first 
                if (IsSWEquation(cellValue))
                    return false;
                //first check the first charzcter of the string is '=' to identify as Excel formula
                if (cellValue[0] == '=')
                    return true;

            }
            catch (IndexOutOfRangeException)
            {
                System.Diagnostics.Debug.WriteLine("Out of Range: " + cellValue);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine(cellValue);
            }
            return false;
        }

        /// <summary>
        /// Compares the whole string, ignoring case; a null value compares as less than the marker,
        /// so it returns false.
        /// </summary>
        public static bool IsUserNotes(string cellValue)
        {
            return (string.Compare(cellValue, "$USER_NOTES", true) == 0);
        }
        #endregion
    }
}
