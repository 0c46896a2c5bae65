/*
 * A list whose item labels are Greek letters drawn in the Symbol font. Each label is built from
 * the preSymbol, the letter for first plus the current item count, and the postSymbol. Nested
 * lists are indented but take no letter.
 */
using System;
using System.Text;
using System.Collections.Generic;
using iTextSharp.text;
using iTextSharp.text.factories;

namespace iTextSharp.text
{
    public class GreekList : List
    {
        public GreekList() : base(true)
        {
            SetGreekFont();
        }

        public GreekList(int symbolIndent) : base(true, symbolIndent)
        {
            SetGreekFont();
        }

        public GreekList(bool greeklower, int symbolIndent) : base(true, symbolIndent)
        {
            this.lowercase = greeklower;
            SetGreekFont();
        }

        protected void SetGreekFont()
        {
            // Keeps the current symbol size and only switches the typeface.
            float size = this.symbol.Font.Size;
            this.symbol.Font = FontFactory.GetFont(FontFactory.SYMBOL, size, Font.NORMAL);
        }

        public virtual bool Add(object o)
        {
            if (o is ListItem)
            {
                ListItem item = (ListItem)o;
                Chunk chunk = new Chunk(this.preSymbol, this.symbol.Font);
                // Example: with first at 1 and two items added, a nested list lowers first to 0
                // while raising the count to 3, so the next item still gets 0+3, the third letter.
                chunk.Append(iTextSharp.text.factories.GreekAlphabetFactory.GetString(first + list.Count, lowercase));
                chunk.Append(this.postSymbol);
                item.ListSymbol = chunk;
                item.SetIndentationLeft(symbolIndent, autoindent);
                item.IndentationRight = 0;
                list.Add(item);
                return true;
            }
            else if (o is List)
            {
                List nested = (List)o;
                nested.IndentationLeft = nested.IndentationLeft + symbolIndent;
                first--;
                list.Add(nested);
                return true;
            }
            else if (o is string)
            {
                // Strings are wrapped in a ListItem and handled by the branch above.
                return this.Add(new ListItem((string)o));
            }
            return false;
        }
    }
}
