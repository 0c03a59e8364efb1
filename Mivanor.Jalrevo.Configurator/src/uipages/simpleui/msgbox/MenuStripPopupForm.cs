using mivanor.jalrevo.uipages.simpleui.util;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace mivanor.jalrevo.uipages.simpleui.msgbox
{
    /// <summary>
    /// Drop-down list opened under a control, one flat button per item. A click closes the list
    /// and hands the item and its index to the handler; a click elsewhere closes it with no choice.
    /// </summary>
    public class MenuStripPopupForm : Form
    {
        public delegate void ProcessHandler(Control sender, object selectedObject, int selectedIndex);

        public static void showDiaglogMessage(Control owner, object[] items, ProcessHandler handler, int width, int sel = -1)
        {
            showDiaglogMessage(owner, 0, items, handler, width, sel);
        }

        /// <summary>
        /// The list opens left pixels right of the owner's left edge, as wide as width; the item
        /// at sel is shown pressed.
        /// </summary>
        public static void showDiaglogMessage(Control owner, int left, object[] items, ProcessHandler handler, int width, int sel = -1)
        {
            if (items.Length == 0) return;
            MenuStripPopupForm pf = new MenuStripPopupForm();
            pf.FormBorderStyle = FormBorderStyle.None;
            pf.StartPosition = FormStartPosition.Manual;
            pf.ShowInTaskbar = false;
            pf.AutoScroll = true;
            pf.BackColor = ColorUtil.BackColor;
            pf.Font = owner.Font;
            int itemHeight = TextRenderer.MeasureText("Ag", owner.Font).Height + 16;
            for (int i = 0; i < items.Length; i++)
            {
                Button btn = new Button();
                btn.SetBounds(0, i * itemHeight, width, itemHeight);
                btn.Font = owner.Font;
                ColorUtil.generateButtonObjectLeftAlign(btn, items[i] == null ? "" : items[i].ToString(), true);
                btn.BackColor = (i == sel) ? ColorUtil.ButtonFlatOnDown : ColorUtil.BackColor;
                int index = i;
                btn.Click += delegate (object sender, EventArgs e)
                {
                    pf.Close();
                    if (handler != null) handler(owner, items[index], index);
                };
                pf.Controls.Add(btn);
            }
            // Opens below the owner and is kept on its screen; a long list scrolls.
            Rectangle scr = Screen.FromControl(owner).WorkingArea;
            Point at = owner.PointToScreen(new Point(left, owner.Height));
            int height = Math.Min(items.Length * itemHeight, scr.Height);
            at.X = Math.Max(scr.Left, Math.Min(at.X, scr.Right - width));
            at.Y = Math.Max(scr.Top, Math.Min(at.Y, scr.Bottom - height));
            pf.Bounds = new Rectangle(at, new Size(width + (height < items.Length * itemHeight ? SystemInformation.VerticalScrollBarWidth : 0), height));
            pf.Deactivate += delegate (object sender, EventArgs e) { pf.Close(); };
            pf.Show(owner.FindForm());
        }
    }
}
