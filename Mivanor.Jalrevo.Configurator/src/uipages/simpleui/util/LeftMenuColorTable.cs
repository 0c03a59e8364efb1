/*
 * Supplies menu colours from ColorUtil: selected items use the pressed-button colour for fill and
 * border, and the menu border uses the text colour.
 */
using System.Drawing;
using System.Windows.Forms;
using mivanor.jalrevo.uipages.simpleui.util;

namespace mivanor.jalrevo.uipages.simpleui.util
{
    public class LeftMenuColorTable : ProfessionalColorTable
    {
        public override Color MenuItemSelected
        {
            get { return ColorUtil.ButtonFlatOnDown; }
        }

        public override Color MenuItemBorder
        {
            get { return ColorUtil.ButtonFlatOnDown; }
        }

        public override Color MenuBorder
        {
            get { return ColorUtil.TextColor; }
        }
    }
}
