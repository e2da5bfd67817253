/*
 * Numeric masked edit box that shows values right-aligned with four decimals and selects all of
 * its text whenever it gets focus or is clicked. Once the control is initialized, it replaces its
 * culture with one that uses "." for decimals and a space for grouping. A key handler turns a
 * leading "-0" into "-" plus the typed digit.
 */
using System.Globalization;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace FenneTix.Controles
{
    public class NumberTextBox : RadMaskedEditBox
    {
        public NumberTextBox() : base()
        {
            this.KeyPress += onKeyPress;
            this.Focusable = true;
            this.Mask = "N4";
            this.MaskType = MaskType.Numeric;
            this.TextMaskFormat = MaskFormat.IncludeLiterals;
            this.TextAlign = HorizontalAlignment.Right;
            this.Initialized += NumberTextBox_Initialized;
            this.Click += NumberTextBox_Click;
            this.Enter += NumberTextBox_Enter;
        }

        private void NumberTextBox_Enter(object sender, System.EventArgs e)
        {
            SelectAll();
        }

        private void NumberTextBox_Click(object sender, System.EventArgs e)
        {
            SelectAll();
        }

        private void NumberTextBox_Initialized(object sender, System.EventArgs e)
        {
            
            SetCulture();

        }

        private void onKeyPress(object sender, KeyPressEventArgs e)
        {

            // With "-0" but not "-0.", typing 5 gives "-5" instead of "-05"; Handled stops the
            // mask from also inserting the key, and END puts the caret after the new digit.
            if (Text.StartsWith("-0") && !Text.StartsWith("-0.") && e.KeyChar >= '0' && e.KeyChar <= '9')
            {
                e.Handled = true;
                Text = "-" + e.KeyChar;
                SendKeys.Send("{END}");
            }

        }

        public void SetCulture()
        {
            // The whole NumberFormatInfo is replaced, so any format setting not assigned below
            // keeps the defaults of a new NumberFormatInfo rather than the en-US ones.
            var culture = new CultureInfo("en-US");
            var numberFormat = new NumberFormatInfo();
            numberFormat.CurrencyDecimalSeparator = ".";
            numberFormat.CurrencyGroupSeparator = " ";
            numberFormat.CurrencySymbol = "€";
            numberFormat.NumberGroupSeparator = " ";
            culture.NumberFormat = numberFormat;
            this.Culture = culture;

        }

    }
}
