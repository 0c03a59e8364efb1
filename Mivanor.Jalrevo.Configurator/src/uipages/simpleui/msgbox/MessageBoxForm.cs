/*
 * Builds a fixed 800 by 350 borderless dialog with a centred message and one or two buttons. Each
 * button writes its DialogResult into Result and closes the form. Callers show the form modally
 * and read Result afterwards; it stays None if the form is closed any other way.
 * showDiaglogMessage covers the plain OK case, and LeaveConfirmForm is the Yes/No variant with a
 * fixed leave prompt.
 */
using mivanor.jalrevo.uipages.simpleui.util;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace mivanor.jalrevo.uipages.simpleui.msgbox
{
    /// <summary>
    /// Borderless modal message in the tablet colours, with an OK button, or Yes and No buttons
    /// when it asks. Result holds the button pressed.
    /// </summary>
    public class MessageBoxForm : Form
    {
        /// <summary>
        /// None until a button is pressed.
        /// </summary>
        public DialogResult Result = DialogResult.None;

        public MessageBoxForm(string msg, bool ask)
        {
            Font = new Font(DisplayLanguage.FontName, 18F);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ClientSize = new Size(800, 350);
            // The colours are read once here, so a face change does not affect a form that is
            // already open.
            BackColor = ColorUtil.BackColor;

            Label txt = new Label();
            // The text area ends at y 240, just above the button row at 260.
            txt.SetBounds(40, 40, 720, 200);
            txt.TextAlign = ContentAlignment.MiddleCenter;
            txt.ForeColor = ColorUtil.TextColor;
            txt.Text = msg;
            Controls.Add(txt);
            if (ask)
            {
                // The pair is centred: two 200-pixel buttons at x 170 and 430 leave a 60-pixel gap
                // and 170 pixels on each side, and a lone OK at 300 spans the middle of the 800
                // width.
                addButton(DisplayLanguage.getDisplayText("P1_W2", "Yes"), DialogResult.Yes, 170);
                addButton(DisplayLanguage.getDisplayText("P1_W3", "No"), DialogResult.No, 430);
            }
            else
            {
                addButton(DisplayLanguage.getDisplayText("P1_W1", "OK"), DialogResult.OK, 300);
            }
            // A one-pixel frame, as the form has no border.
            Bitmap frame = new Bitmap(ClientSize.Width, ClientSize.Height);
            using (Graphics g = Graphics.FromImage(frame))
            {
                // Width and height minus one keep the right and bottom edges inside the bitmap.
                g.DrawRectangle(new Pen(ColorUtil.TextColor, 1), 0, 0, frame.Width - 1, frame.Height - 1);
            }
            // A background image drawn once, so the frame needs no paint handler.
            BackgroundImage = frame;
        }

        private void addButton(string text, DialogResult res, int left)
        {
            Button btn = new Button();
            btn.SetBounds(left, 260, 200, 56);
            btn.Font = Font;
            ColorUtil.generateButtonObject(btn, text, true);
            btn.Click += delegate (object sender, EventArgs e)
            {
                // Result is set before Close, so it is ready as soon as ShowDialog returns.
                Result = res;
                Close();
            };
            Controls.Add(btn);
        }

        public static void showDiaglogMessage(string msg)
        {
            // Result is not read, so this is only for messages that just need acknowledging.
            new MessageBoxForm(msg, false).ShowDialog();
        }
    }

    /// <summary>
    /// Asks whether to leave a page with unsaved changes.
    /// </summary>
    public class LeaveConfirmForm : MessageBoxForm
    {
        public LeaveConfirmForm()
            : base(DisplayLanguage.getDisplayText("P1_W4", "The changes are not saved.\r\nLeave this page anyway?"), true)
        {
        }
    }
}
