/*
 * Dialog that picks a new DALI short address in the range 0 to 63. The constructor fills both
 * combo boxes from oldAddr, replacing the sample items set in the designer. After the dialog
 * closes, the caller reads newAddr.SelectedIndex, where -1 means Cancel was pressed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.util;
using mivanor.jalrevo.configurator.util;

namespace mivanor.jalrevo.configurator.daliforms.others
{
    public partial class EnterNewShortAddressForm : Form, LanguagChangable
    {
        /// <summary>
        /// Localized in place by changeLanguageTextAtPost, which the constructor runs before these
        /// texts are copied into sourceAddr.
        /// </summary>
        private Dictionary<string, string> suplTexts = new Dictionary<string, string>
        {
            { "msgK01", "All" },
            { "msgK02", "Unaddressed" },
        };

        public EnterNewShortAddressForm(int oldAddr)
        {
            InitializeComponent();

            changeLanguageTextAtPost();

            string[] addrs = new string[64];

            int i;
            for (i = 0; i < addrs.Length; i++)
            {
                addrs[i] = i.ToString();
            }

            newAddr.Items.Clear();
            newAddr.Items.AddRange(addrs);
            // A real address locks the source box to it and preselects the same value as the new
            // address, e.g. oldAddr 12 shows 12 in both boxes.
            if (oldAddr >= 0 && oldAddr < 64)
            {
                sourceAddr.Items.Clear();
                sourceAddr.Items.AddRange(addrs);
                sourceAddr.Enabled = false;


                if(oldAddr >= 0 && oldAddr < addrs.Length)
                {
                    sourceAddr.SelectedIndex = oldAddr;
                }
                if (oldAddr >= 0 && oldAddr < addrs.Length)
                {
                    newAddr.SelectedIndex = oldAddr;
                }

            }
            else
            {
                addrs = new string[2];
                addrs[0] = suplTexts["msgK01"];
                addrs[1] = suplTexts["msgK02"];

                sourceAddr.Items.Clear();
                sourceAddr.Items.AddRange(addrs);

                // 255 selects All and 253 selects Unaddressed; any other value leaves the source
                // unselected, and newAddr has no selection in this branch.
                if (oldAddr == 255)
                {
                    sourceAddr.SelectedIndex = 0;
                }
                else if (oldAddr == 253)
                {
                    sourceAddr.SelectedIndex = 1;
                }
            }
        }

        public void changeLanguageTextAtPost()
        {
            ToolDisplayLanguage.roundDisplayTextByName(this, "DALIENTERNEWSADDR");
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "DALIENTERNEWSADDR");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Clearing the selection is how the caller tells Cancel from Assign, which closes with
            // the choice intact.
            newAddr.SelectedIndex = -1;
            Close();
        }
    }
}
