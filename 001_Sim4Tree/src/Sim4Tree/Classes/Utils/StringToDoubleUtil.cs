/*
 * Parses a number string into a double after making its decimal mark match the current culture.
 */
using System.Globalization;

namespace Sim4Tree.Classes.Utils
{
    public class StringToDoubleUtil
    {
        private string Value { get; set; }

        public StringToDoubleUtil(string value)
        {
            Value = value;
        }

        public double Convert()
        {
            // Takes the culture's currency decimal separator as its decimal mark; with ",", for
            // example, "3.5" becomes "3,5" before parsing. Any other separator leaves the text
            // unchanged.
            var separator = CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            if (separator.Equals(","))
            {
                Value = Value.Replace(".", ",");
            }
            else if (separator.Equals("."))
            {
                Value = Value.Replace(",", ".");
            }
            // Parses with the current culture and throws on text that is not a number; Value keeps
            // its replaced form for later calls.
            return double.Parse(Value);
        }
    }
}
