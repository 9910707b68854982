/*
 * Edits a 64-bit value as eight two-digit hex boxes, byte0 holding the most significant byte and
 * byte7 the least. The boxes' text is what counts: CalculateValue rebuilds the cached value from
 * it. UpdateDisplay writes the cached value back and applies DLC and HardDlc, enabling the first
 * DLC boxes and showing the first HardDlc ones. Key filtering limits typing to hex digits and
 * control keys. Validation resets a bad box to 00 before raising ValueChanged, so later parsing
 * finds a hex pair.
 */
using System;
using System.Windows.Forms;

namespace CYLEBEX.Core.UI.Controls
{
    public partial class DataBox : UserControl
    {
        /// <summary>
        /// Number of leading boxes that accept input; boxes at or past it stay visible but
        /// disabled, and their text still counts in Value.
        /// </summary>
        private uint dlc = 8;
        [System.ComponentModel.DefaultValue(8)]
        public uint DLC
        {
            get { return dlc; }
            set 
            {
                // Only DLC is checked against HardDlc; with HardDlc 6, setting DLC to 7 throws and
                // leaves dlc unchanged.
                if (value > hardDlc)
                {
                    throw new Exception("DLC cannot be greater than the Hard DLC");
                }
                dlc = value;
                // The value is re-read from the boxes first, so UpdateDisplay rewrites what the
                // user typed rather than an older cached value.
                this.value = CalculateValue();
                UpdateDisplay();
            }
        }

        /// <summary>
        /// Number of leading boxes shown; with 5, byte0 to byte4 are visible and byte5 to byte7
        /// hidden.
        /// </summary>
        private uint hardDlc = 8;
        public uint HardDlc
        {
            get { return hardDlc; }
            set 
            { 
                hardDlc = value;
                this.value = CalculateValue();
                UpdateDisplay();
            }
        }

        private ulong value = 0;
        public ulong Value
        {
            get
            {
                // Refreshes the cache on every read, because typing changes the text without
                // touching the field.
                value = CalculateValue();
                return value;
            }
            set
            {
                // Rewrites all eight boxes and reapplies the enabled and visible states;
                // ValueChanged is not raised here.
                this.value = value;
                UpdateDisplay();
            }
        }

        private ulong CalculateValue()
        {
            ulong tmpValue = 0;

            // A box holds at most two digits, so it parses to at most 0xFF; the shift places it in
            // its byte and the mask keeps it there. For example byte0 "12", byte7 "AB" and the
            // rest "00" give 0x12000000000000AB.
            tmpValue |= ((ulong.Parse(byte0.Text, System.Globalization.NumberStyles.HexNumber) << 56) & 0xFF00000000000000);
            tmpValue |= ((ulong.Parse(byte1.Text, System.Globalization.NumberStyles.HexNumber) << 48) & 0x00FF000000000000);
            tmpValue |= ((ulong.Parse(byte2.Text, System.Globalization.NumberStyles.HexNumber) << 40) & 0x0000FF0000000000);
            tmpValue |= ((ulong.Parse(byte3.Text, System.Globalization.NumberStyles.HexNumber) << 32) & 0x000000FF00000000);
 
            tmpValue |= ((ulong.Parse(byte4.Text, System.Globalization.NumberStyles.HexNumber) << 24) & 0x00000000FF000000);
            tmpValue |= ((ulong.Parse(byte5.Text, System.Globalization.NumberStyles.HexNumber) << 16) & 0x0000000000FF0000);
            tmpValue |= ((ulong.Parse(byte6.Text, System.Globalization.NumberStyles.HexNumber) << 8) &  0x000000000000FF00);
            tmpValue |= ((ulong.Parse(byte7.Text, System.Globalization.NumberStyles.HexNumber) << 0) &  0x00000000000000FF);

            return tmpValue;
        }

        /// <summary>
        /// Index 0 is byte0, the most significant byte; indices outside 0 to 7 throw
        /// IndexOutOfRangeException.
        /// </summary>
        public byte this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0: return byte.Parse(byte0.Text, System.Globalization.NumberStyles.HexNumber);
                    case 1: return byte.Parse(byte1.Text, System.Globalization.NumberStyles.HexNumber);
                    case 2: return byte.Parse(byte2.Text, System.Globalization.NumberStyles.HexNumber);
                    case 3: return byte.Parse(byte3.Text, System.Globalization.NumberStyles.HexNumber);
                    case 4: return byte.Parse(byte4.Text, System.Globalization.NumberStyles.HexNumber);
                    case 5: return byte.Parse(byte5.Text, System.Globalization.NumberStyles.HexNumber);
                    case 6: return byte.Parse(byte6.Text, System.Globalization.NumberStyles.HexNumber);
                    case 7: return byte.Parse(byte7.Text, System.Globalization.NumberStyles.HexNumber);
                    default: throw new IndexOutOfRangeException("Please specify an index between 0 and 7");
                }
            }

            set
            {
                switch (index)
                {
                    case 0: byte0.Text = value.ToString("X2"); break;
                    case 1: byte1.Text = value.ToString("X2"); break;
                    case 2: byte2.Text = value.ToString("X2"); break;
                    case 3: byte3.Text = value.ToString("X2"); break;
                    case 4: byte4.Text = value.ToString("X2"); break;
                    case 5: byte5.Text = value.ToString("X2"); break;
                    case 6: byte6.Text = value.ToString("X2"); break;
                    case 7: byte7.Text = value.ToString("X2"); break;
                    default: throw new IndexOutOfRangeException("Please specify an index between 0 and 7");
                }
                // Writing one byte updates its box and re-derives the cached value, without
                // raising ValueChanged.
                this.value = CalculateValue();
            }
        }

        private void UpdateDisplay()
        {
            // Splits value into bytes, most significant first; 0x12000000000000AB shows 12 in
            // byte0, AB in byte7 and 00 elsewhere.
            byte0.Text = (((value & 0xFF00000000000000) >> 56)).ToString("X2");
            byte1.Text = (((value & 0x00FF000000000000) >> 48)).ToString("X2");
            byte2.Text = (((value & 0x0000FF0000000000) >> 40)).ToString("X2");
            byte3.Text = (((value & 0x000000FF00000000) >> 32)).ToString("X2");
            
            byte4.Text = (((value & 0x00000000FF000000) >> 24)).ToString("X2");
            byte5.Text = (((value & 0x0000000000FF0000) >> 16)).ToString("X2");
            byte6.Text = (((value & 0x000000000000FF00) >> 8)).ToString("X2");
            byte7.Text = (((value & 0x00000000000000FF) >> 0)).ToString("X2");

            // With DLC 3 only byte0 to byte2 are editable.
            byte0.Enabled = dlc > 0;
            byte1.Enabled = dlc > 1;
            byte2.Enabled = dlc > 2;
            byte3.Enabled = dlc > 3;
            byte4.Enabled = dlc > 4;
            byte5.Enabled = dlc > 5;
            byte6.Enabled = dlc > 6;
            byte7.Enabled = dlc > 7;

            byte0.Visible = hardDlc > 0;
            byte1.Visible = hardDlc > 1;
            byte2.Visible = hardDlc > 2;
            byte3.Visible = hardDlc > 3;
            byte4.Visible = hardDlc > 4;
            byte5.Visible = hardDlc > 5;
            byte6.Visible = hardDlc > 6;
            byte7.Visible = hardDlc > 7;
        }

        /// <summary>
        /// KeyCode is the key pressed, not the typed character: digit keys count only without
        /// Shift, keypad digits always, and the letter keys A to F with or without it.
        /// </summary>
        private void byteField_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9 && !e.Shift) || (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9))
            {
                e.SuppressKeyPress = false;
            }
            else if(e.KeyCode >= Keys.A && e.KeyCode <= Keys.F)
            {
                e.SuppressKeyPress = false;
            }
            else if (Char.IsControl((char)e.KeyValue))
            {
                // Backspace passes here, its key value 8 being a control character.
                e.SuppressKeyPress = false;
            }
            else
            {
                // Suppressing drops the character, so punctuation, letters past F and shifted
                // digits never reach the text.
                e.SuppressKeyPress = true;
            }
        }

        public DataBox()
        {
            InitializeComponent();
            byte0.Focus();
        }


        public event EventHandler ValueChanged;
        private void byteField_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // All eight boxes share this handler, so the sender tells which one is being left.
            TextBox t = (TextBox)sender;

            // A field left empty or not hex becomes 00 so later parsing of it succeeds.
            if (!byte.TryParse(t.Text, System.Globalization.NumberStyles.HexNumber, null, out _))
            {
                t.Text = "00";
            }

            // Raised on every validation, even when the text did not change, and the event
            // arguments passed are null.
            if (ValueChanged != null)
            {
                ValueChanged(this, null);
            }
        }
    }
}
