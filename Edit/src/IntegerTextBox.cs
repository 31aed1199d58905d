/*
 * Text box for whole numbers that starts at 0. Key presses other than digits, the current
 * culture's negative sign and backspace are marked handled, so they are swallowed. IntegerValue
 * converts between the text and an int, and reads text that cannot be parsed as 0.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
namespace Edit
{
    class IntegerTextBox:HighlightedTextBox
    {
        public IntegerTextBox() {
            Text = "0";
        }
     
        protected override void OnKeyPress(KeyPressEventArgs e) {
           base.OnKeyPress(e);
           NumberFormatInfo numberFormatInfo = CultureInfo.CurrentCulture.NumberFormat;
           string negativeSign = numberFormatInfo.NegativeSign;
           // The key is compared as a one-character string, so it matches the negative sign only
           // when the culture's sign is a single character.
           string keyInput = e.KeyChar.ToString();
           if (Char.IsDigit(e.KeyChar)) {
               // Digits are OK
           }
           else if (keyInput.Equals(negativeSign)) {
               // Negative sign is OK
           }
           else if (e.KeyChar == '\b') {
               // Backspace key is OK
           }
           else {
               // Consume this invalid key
               e.Handled = true;
           }
        }


        public int IntegerValue {
            get {
                return (SafeParseTextBoxToInt());
            }
            set {
                SafeSetTextBoxToInt(value);
            }
        }

        private int SafeParseTextBoxToInt() {
            string txt = Text;
            int result = 0;
            // Empty text, a lone minus sign or a number outside the Int32 range all fail TryParse
            // here and yield 0.
            if (!Int32.TryParse(txt, out result))
            {
                return 0;
            }
            else {
                return result;
            }
        }
        private void SafeSetTextBoxToInt(int value) {
            Text = value.ToString();
        }
    }
}
