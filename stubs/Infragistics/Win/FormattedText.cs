// Stands in for the Infragistics WinForms controls (commercial, not served): formatted (HTML-like) text shown as plain text.
using System.Net;
using System.Text.RegularExpressions;

namespace Infragistics.Win
{
    internal static class FormattedText
    {
        // <br/> and paragraph ends become line breaks, other tags are dropped, entities decoded.
        public static string ToPlain(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }
            string s = Regex.Replace(text, @"<br\s*/?>|</p>", "\n", RegexOptions.IgnoreCase);
            return WebUtility.HtmlDecode(Regex.Replace(s, "<[^>]*>", ""));
        }
    }
}
