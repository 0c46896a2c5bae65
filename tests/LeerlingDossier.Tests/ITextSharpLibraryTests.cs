extern alias itextlib;

using iTextSharp.text;
using Xunit;
using GreekAlphabetFactory = itextlib::iTextSharp.text.factories.GreekAlphabetFactory;
using GreekList = itextlib::iTextSharp.text.GreekList;
using ImgRaw = itextlib::iTextSharp.text.ImgRaw;
using RomanNumberFactory = itextlib::iTextSharp.text.factories.RomanNumberFactory;

namespace LeerlingDossier.Tests
{
    // Tests for the src/iTextSharp library. Its types are reached through the itextlib alias;
    // the iTextSharp.LGPLv2.Core port's types through the global namespace.
    public class ITextSharpLibraryTests
    {
        // Greek letters go through SpecialSymbol.GetCorrespondingSymbol, which turns them into the
        // Latin letters that the Symbol font shows as Greek: alpha is "a", sigma (18) "s", gamma "g".
        [Theory]
        [InlineData(1, true, "a")]
        [InlineData(18, true, "s")]
        [InlineData(24, true, "w")]
        [InlineData(25, true, "aa")]
        [InlineData(1, false, "A")]
        [InlineData(0, true, "")]
        public void GreekAlphabetFactoryNumbersInBijectiveBase24(int index, bool lowercase, string expected)
        {
            Assert.Equal(expected, GreekAlphabetFactory.GetString(index, lowercase));
        }

        // Past 3000 the thousands are written between bars: 4000 is |iv|.
        [Theory]
        [InlineData(4, true, "iv")]
        [InlineData(1994, true, "mcmxciv")]
        [InlineData(1994, false, "MCMXCIV")]
        [InlineData(3000, true, "mmm")]
        [InlineData(4000, true, "|iv|")]
        [InlineData(4999, false, "|IV|CMXCIX")]
        public void RomanNumberFactoryWritesRomanNumerals(int index, bool lowercase, string expected)
        {
            Assert.Equal(expected, RomanNumberFactory.GetString(index, lowercase));
        }

        [Fact]
        public void GreekListNumbersItsItemsWithGreekLetters()
        {
            var list = new GreekList();
            list.Add(new ListItem("een"));
            list.Add("twee");
            list.Add(new ListItem("drie"));

            var symbols = new string[list.Items.Count];
            for (int i = 0; i < symbols.Length; i++)
                symbols[i] = ((ListItem)list.Items[i]).ListSymbol.Content;
            Assert.Equal(new[] { "A. ", "B. ", "G. " }, symbols);
        }

        [Fact]
        public void ImgRawKeepsTheSizeOfAValidImage()
        {
            var image = new ImgRaw(100, 50, 3, 8, new byte[100 * 50 * 3]);

            Assert.Equal(100f, image.Width);
            Assert.Equal(50f, image.Height);
        }

        [Theory]
        [InlineData(2, 8, "Components must be 1 3 or 4.")]
        [InlineData(3, 3, "Bits per component must be 1 2 4 or 8.")]
        public void ImgRawRefusesAWrongComponentCountOrBitDepth(int components, int bpc, string message)
        {
            var ex = Assert.Throws<BadElementException>(() => new ImgRaw(1, 1, components, bpc, new byte[4]));
            Assert.Equal(message, ex.Message);
        }
    }
}
