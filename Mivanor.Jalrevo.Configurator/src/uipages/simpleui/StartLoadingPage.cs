using mivanor.jalrevo.uipages.simpleui.util;
using System.Drawing;
using System.Windows.Forms;

namespace mivanor.jalrevo.uipages.simpleui
{
    /// <summary>
    /// Shown while the last configuration is opened and its gateway tested: the logo with a
    /// loading line under it.
    /// </summary>
    public class StartLoadingPage : UserControl
    {
        public StartLoadingPage()
        {
            Font = new Font("Segoe UI", 24F);
            PictureBox logo = new PictureBox();
            logo.Dock = DockStyle.Fill;
            logo.SizeMode = PictureBoxSizeMode.Zoom;
            logo.BackColor = Color.Transparent;
            logo.Image = ColorUtil.converStateImage(mivanor.jalrevo.Properties.Resources.logo_slogan, ColorUtil.TextColor);
            Label txt = new Label();
            txt.Dock = DockStyle.Bottom;
            txt.Height = 120;
            txt.TextAlign = ContentAlignment.MiddleCenter;
            txt.Tag = "P2_T9";
            txt.Text = "Loading...";
            // The label is added last so that it docks first and the logo fills what is left.
            Controls.Add(logo);
            Controls.Add(txt);
            DisplayLanguage.roundDisplayTextByTag(this);
            ColorUtil.updateControlColors(this);
        }
    }
}
