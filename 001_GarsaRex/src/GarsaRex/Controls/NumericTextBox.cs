using System;
using System.Windows.Forms;
using System.Globalization;

namespace GarsaRex.Controls
{
    public class NumericTextBox : TextBox
    {
        #region Private Variable(s)

        // when true, allow spaces to be added.  This is a bit of a hack
        //      but the device dialog allows hex input mixed with spaces and
        //      since some of the devices only have 1 byte, the spaces just
        //      didn't work.  Rather than treading down that path, I chose
        //      to add spaces.
        private bool allowSpace;

        #endregion

        #region Overridden Method(s)
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            NumberFormatInfo numInfo = CultureInfo.CurrentCulture.NumberFormat;
            string decSep = numInfo.NumberDecimalSeparator;
            string grpSep = numInfo.NumberGroupSeparator;
            string negSig = numInfo.NegativeSign;
            string keyInput = e.KeyChar.ToString();

            // numbers
            if (Char.IsDigit(e.KeyChar))
                return;

            // decimal sep?
            else if (keyInput.Equals(decSep))
                return;

            // group sep?
            else if (keyInput.Equals(grpSep))
                return;

            // negative sig?
            else if (keyInput.Equals(negSig))
                return;


            // is it a backspace key
            else if (e.KeyChar == (char)8)
                return;

            // allow spaces if we are supposed to
            else if (allowSpace && e.KeyChar == (char)32)
                return;

            // let clipboard and select-all shortcuts through
            else if ((Control.ModifierKeys & Keys.Control) == Keys.Control && Char.IsControl(e.KeyChar))
                return;

            else
                e.Handled = true;
        }
        #endregion

        #region Properties

        public decimal DecimalValue
        {
            // an empty box is 0; group separators and leading or trailing spaces are allowed
            get { return (this.Text.Trim().Length == 0) ? 0 : decimal.Parse(this.Text, NumberStyles.Number); }
        }


        public bool AllowSpace
        {
            get { return allowSpace; }
            set { allowSpace = value; }
        }

        public int IntValue
        {
            get { return (this.Text.Trim().Length == 0) ? 0 : int.Parse(this.Text, NumberStyles.Integer | NumberStyles.AllowThousands); }
        }
        #endregion 
    }
}
