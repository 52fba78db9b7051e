/*
 * A touch keypad that builds its controls in code. Digit keys append to the text box and C clears
 * it. OK hands the text to objmain and closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Restaurant
{
    /// <summary>
    /// Numeric keypad. What is typed is handed back through objmain.Set_NumkeyVal on OK; the
    /// caller names what is asked for with objmain.Set_Numkey (e.g. "OTP").
    /// </summary>
    public class frmnumberkeyPad : Form
    {
        private TextBox txtValue;

        public frmnumberkeyPad()
        {
            txtValue = new TextBox { Location = new Point(10, 10), Size = new Size(170, 20), Name = "txtValue" };
            Controls.Add(txtValue);
            string[] keys = { "7", "8", "9", "4", "5", "6", "1", "2", "3", "C", "0", "OK" };
            for (int i = 0; i < keys.Length; i++)
            {
                // Three keys per row, 58 pixels apart across and 50 down; e.g. OK, at index 11,
                // lands at (126, 190).
                Button button = new Button { Text = keys[i], Location = new Point(10 + i % 3 * 58, 40 + i / 3 * 50), Size = new Size(54, 46) };
                button.Click += Key_Click;
                Controls.Add(button);
                // Reassigned on each pass, so the last key, OK, ends up as the Enter key.
                AcceptButton = button;
            }
            ClientSize = new Size(190, 245);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            // The title is read once at Load, so Set_Numkey has to be called before the form is
            // shown.
            Load += (s, e) => Text = global.objmain.Get_Numkey();
        }

        private void Key_Click(object sender, EventArgs e)
        {
            string key = ((Button)sender).Text;
            if (key == "OK")
            {
                global.objmain.Set_NumkeyVal(txtValue.Text);
                Close();
            }
            else if (key == "C")
                txtValue.Text = "";
            else
                txtValue.Text += key;
        }
    }
}
