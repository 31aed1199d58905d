using System;
using System.Globalization;
using System.Windows.Forms;
namespace UiBase
{
    /// <summary>
    /// Text box for a real number. Like IntegerTextBox it lets only number keys through, here
    /// with the current culture's decimal separator, and reads text it cannot parse as 0.
    /// </summary>
    class DoubleTextBox : Edit.HighlightedTextBox
    {
        public DoubleTextBox() {
            DoubleValue = 0;
        }

        protected override void OnKeyPress(KeyPressEventArgs e) {
            base.OnKeyPress(e);
            NumberFormatInfo numberFormatInfo = CultureInfo.CurrentCulture.NumberFormat;
            string keyInput = e.KeyChar.ToString();
            if (!Char.IsDigit(e.KeyChar) && !keyInput.Equals(numberFormatInfo.NegativeSign)
                && !keyInput.Equals(numberFormatInfo.NumberDecimalSeparator) && e.KeyChar != '\b') {
                // Consume this invalid key
                e.Handled = true;
            }
        }

        public double DoubleValue {
            get {
                double result;
                if (!Double.TryParse(Text, NumberStyles.Float, CultureInfo.CurrentCulture, out result))
                    return 0;
                return result;
            }
            set {
                Text = value.ToString("0.0000", CultureInfo.CurrentCulture);
            }
        }
    }
}
