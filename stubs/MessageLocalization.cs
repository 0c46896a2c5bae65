// A stand-in for the part of iTextSharp's message localization that the
// iTextSharp.LGPLv2.Core port does not ship: it composes the message from the key itself.
namespace iTextSharp.text.error_messages
{
    public static class MessageLocalization
    {
        /// <summary>"components.must.be.1.3.or.4" gives "Components must be 1 3 or 4."</summary>
        public static string GetComposedMessage(string key)
        {
            if (string.IsNullOrEmpty(key))
                return "";
            string text = key.Replace('.', ' ').Trim();
            if (text.Length == 0)
                return "";
            return char.ToUpperInvariant(text[0]) + text.Substring(1) + ".";
        }
    }
}
