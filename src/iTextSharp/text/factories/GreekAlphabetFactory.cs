/*
 * Converts a 1-based index into letters from the 24-letter Greek alphabet, counting the way
 * spreadsheet columns do. Indexes 1 to 24 give one letter and 25 onward give two; uppercase output
 * is produced by upper-casing the lowercase string.
 */
using System;
using iTextSharp.text;

namespace iTextSharp.text.factories
{
    public class GreekAlphabetFactory
    {
        public static string GetString(int index)
        {
            return GetString(index, true);
        }

        public static string GetLowerCaseString(int index)
        {
            return GetString(index);
        }

        public static string GetUpperCaseString(int index)
        {
            return GetString(index).ToUpper(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Example with index 25: it becomes 24, reaches the first cycle, so n=2 and digits=24, and
        /// leaves 0. That yields alpha followed by alpha.
        /// </summary>
        public static string GetString(int index, bool lowercase)
        {
            if (index < 1)
            {
                return "";
            }
            index--;
            int n = 1;
            int digits = 0;
            int cycle = 24;
            while (index >= cycle + digits)
            {
                n++;
                digits += cycle;
                cycle *= 24;
            }
            index -= digits;
            char[] value = new char[n];
            while (n > 0)
            {
                n--;
                // Offsets above 16 are shifted by one, skipping the code point just before sigma.
                // That slot is final sigma in lowercase and unassigned in uppercase.
                value[n] = (char)(index % 24);

                //Fix Sigma alignment
                if (value[n] > 16) { value[n]++; }
                value[n] += (char)(lowercase ? 0x3b1 : 0x391);
                value[n] = SpecialSymbol.GetCorrespondingSymbol(value[n]);
                index /= 24;
            }
            return new string(value);
        }
    }
}
