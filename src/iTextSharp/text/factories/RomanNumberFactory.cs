using System;
using System.Text;

namespace iTextSharp.text.factories
{
    /**
    * Factory class for roman numbers.
    */

    public class RomanNumberFactory
    {
        /** an array containing all roman symbols and their value */
        private static RomanDigit[] roman = {
            new RomanDigit('m', 1000, false),
            new RomanDigit('d', 500, false),
            new RomanDigit('c', 100, true),
            new RomanDigit('l', 50, false),
            new RomanDigit('x', 10, true),
            new RomanDigit('v', 5, false),
            new RomanDigit('i', 1, true),
        };

        /**
	 * Class that contains a roman symbol and a value.
	 */
        internal class RomanDigit
        {
            /** Roman symbol */
            public char digit;
            /** Roman value of the symbol */
            public int value;
            /** if true, symbol can be used as a prefix in roman numbering */
            public bool pre;

            /**
             * Creates an instance of a RomanDigit
             * @param	digit		roman symbol
             * @param	value		roman value of the symbol
             * @param	pre		symbol can be used as a prefix
             */
            internal RomanDigit(char digit, int value, bool pre)
            {
                this.digit = digit;
                this.value = value;
                this.pre = pre;
            }
        }

        /// <summary>
        /// Table order matters: values must descend, and pre is set only on symbols usable as a
        /// subtractive prefix.
        /// </summary>
        public static String GetString(int index)
        {
            StringBuilder buf = new StringBuilder();
            // Negative numbers get a leading '-' and are then written by magnitude.
            if (index < 0) {
                buf.Append('-');
                index = -index;
            }
            // Above 3000 the thousands are written recursively between bars. For example, 4321
            // gives "|iv|cccxxi", while 3000 stays "mmm".
            if (index > 3000)
            {
                buf.Append('|');
                buf.Append(GetString(index / 1000));
                buf.Append('|');
                index %= 1000;
            }
            int i = 0;
            while (true)
            {
                RomanDigit rd = roman[i];
                while (index >= rd.value)
                {
                    buf.Append(rd.digit);
                    index -= rd.value;
                }
                // An index of 0 ends here on the first pass and yields an empty string.
                if (index <= 0) break;
                int j = i;
                while (!roman[++j].pre);
                // Subtractive form when the prefix closes the gap. For example, 900 + 100 >= 1000
                // gives "cm" and leaves 0.
                if (index + roman[j].value >= rd.value)
                {
                    buf.Append(roman[j].digit).Append(rd.digit);
                    index -= rd.value - roman[j].value;
                }
                i++;
            }
            return buf.ToString();
        }

        public static String GetLowerCaseString(int index)
        {
            return GetString(index);
        }

        public static String GetUpperCaseString(int index)
        {
            // The invariant culture maps 'i' to 'I' in every locale.
            return GetString(index).ToUpper(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static String GetString(int index, bool lowercase)
        {
            if (lowercase)
            {
                return GetLowerCaseString(index);
            }
            else
            {
                return GetUpperCaseString(index);
            }
        }
    }
}
