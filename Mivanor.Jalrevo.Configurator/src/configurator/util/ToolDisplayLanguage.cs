/*
 * Loads localized UI text into a two-level table (sector, then key) and applies it to WinForms
 * controls by their Name. Text comes first from an embedded pack chosen by a language number, then
 * from optional files beside the executable. Each later load overwrites entries with the same
 * sector and key. The roundDisplayTextByName overloads walk a control tree: they set fonts from a
 * shared main font, rescale size and position by a shared factor, recurse into children and menu
 * items, and replace Text where the sector has an entry for the control's name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.util
{
    public class ToolDisplayLanguage
    {
        /// <summary>
        /// Maps a sector name to its key/text table; loadLanguage1 fills it and every lookup here
        /// reads it.
        /// </summary>
        public static readonly Dictionary<string, Dictionary<string, string>> LanguageTexts = new Dictionary<string, Dictionary<string, string>>();
        public static readonly string LanguagePackFile = "ToolLocale.txt";
        public static readonly string LanguageAdvPackFile = "ToolLocaleAdv.txt";
        /// <summary>
        /// Application.ExecutablePath is normally a file, so the directory test fails and
        /// everything from the last separator on is cut: dir\tool.exe gives dir. A path with no
        /// separator comes back unchanged.
        /// </summary>
        public static string getExecutableDirectory()
        {
            string path = Application.ExecutablePath;
            if (!System.IO.Directory.Exists(path))
            {
                int index = path.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                if (index < 0)
                {
                    return path;
                }
                return path.Substring(0, index);
            }
            return path;
        }
        /// <summary>
        /// Parses an INI-like text. A trimmed line [name] selects or creates that sector, and
        /// key=value lines add to the current sector. Lines before the first header, lines with no
        /// '=' and lines starting with '=' are skipped. The reader is closed at the end.
        /// </summary>
        private static void loadLanguage1(System.IO.TextReader rd)
        {
            string s = rd.ReadLine();
            StringBuilder sfull = new StringBuilder();
            Dictionary<string, string> nowSector = null;
            while (s != null)
            {
                string trimed = s.Trim();
                if (trimed.StartsWith("[") && trimed.EndsWith("]"))
                {
                    trimed = trimed.Substring(1, trimed.Length - 2);
                    if (!LanguageTexts.ContainsKey(trimed))
                    {
                        nowSector = new Dictionary<string, string>();
                        LanguageTexts.Add(trimed, nowSector);
                    }
                    else
                    {
                        nowSector = LanguageTexts[trimed];
                    }
                    s = rd.ReadLine();
                    continue;
                }
                int equalPos = s.IndexOf('=');
                if (equalPos <= 0 || nowSector == null)
                {
                    s = rd.ReadLine();
                    continue;
                }
                // The key is trimmed but the value keeps its spaces, so 'a = b' stores key 'a' and
                // value ' b'.
                string key = s.Substring(0, equalPos).Trim();
                string val = s.Substring(equalPos + 1);
                // A trailing backslash continues the value onto the following lines; each
                // backslash is removed and no separator is added, so 'msg=Hello \' then 'world'
                // gives 'Hello world'. The loop stops after the first line without a trailing
                // backslash, or at end of input.
                if (val.EndsWith("\\"))
                {
                    sfull.Clear();
                    sfull.Append(val.Substring(0, val.Length - 1));
                    s = rd.ReadLine();
                    while (s != null)
                    {
                        if (!s.EndsWith("\\"))
                        {
                            sfull.Append(s);
                            break;
                        }
                        sfull.Append(s.Substring(0, s.Length - 1));
                        s = rd.ReadLine();
                    }
                    val = sfull.ToString();
                }
                // Entries with an empty key or value are not stored, so any earlier value is kept.
                // The two-character sequences \r, \n and \t become control characters, and a
                // repeated key overwrites the earlier value.
                if (key.Length > 0 && val.Length > 0)
                {
                    val = val.Replace("\\r", "\r").Replace("\\n", "\n").Replace("\\t", "\t");
                    if(!nowSector.ContainsKey(key))
                        nowSector.Add(key, val);
                    else
                        nowSector[key] = val;
                }
                // s is null when end of input came inside a continuation. Otherwise s is the last
                // consumed line, and the next one is read.
                if (s == null) break;
                s = rd.ReadLine();
            }
            rd.Close();
        }
        /// <summary>
        /// 1, 2 and 3 select the TW, RU and JP resources, and any other value falls back to EN. The
        /// Adv resource loads second, so its entries replace base entries with the same sector and
        /// key.
        /// </summary>
        public static void initLanguagePack(int lan1)
        {
            if (lan1 == 1)
            {
                loadLanguage1(new System.IO.StringReader(Properties.Resources.ToolLocale_TW));
                loadLanguage1(new System.IO.StringReader(Properties.Resources.ToolLocaleAdv_TW));
            }
            else if (lan1 == 2)
            {
                loadLanguage1(new System.IO.StringReader(Properties.Resources.ToolLocale_RU));
                loadLanguage1(new System.IO.StringReader(Properties.Resources.ToolLocaleAdv_RU));
            }
            else if (lan1 == 3)
            {
                loadLanguage1(new System.IO.StringReader(Properties.Resources.ToolLocale_JP));
                loadLanguage1(new System.IO.StringReader(Properties.Resources.ToolLocaleAdv_JP));
            }
            else
            {
                loadLanguage1(new System.IO.StringReader(Properties.Resources.ToolLocale_EN));
                loadLanguage1(new System.IO.StringReader(Properties.Resources.ToolLocaleAdv_EN));
            }
        }
        /// <summary>
        /// The embedded pack loads first, and ToolLocale.txt then ToolLocaleAdv.txt beside the
        /// executable, if present, override it. Nothing is cleared, so calling this again merges on
        /// top of the existing table.
        /// </summary>
        public static void initLanguagePack()
        {
            initLanguagePack(CommonAttributes.SelectedLanguagePack);
            string fn = getExecutableDirectory() + "\\" + LanguagePackFile;
            if (System.IO.File.Exists(fn))
            {
                System.IO.FileStream fx = System.IO.File.OpenRead(fn);
                loadLanguage1(new System.IO.StreamReader(fx));
                fx.Close();
            }
            fn = getExecutableDirectory() + "\\" + LanguageAdvPackFile;
            if (System.IO.File.Exists(fn))
            {
                System.IO.FileStream fx = System.IO.File.OpenRead(fn);
                loadLanguage1(new System.IO.StreamReader(fx));
                fx.Close();
            }
        }
        /// <summary>
        /// When the sector is missing, def is returned as is, without #n# substitution.
        /// </summary>
        public static string getDisplayText(string sector, string tag, string def, string[] paras = null)
        {
            if (!LanguageTexts.ContainsKey(sector))
            {
                return def;
            }
            return getDisplayText(LanguageTexts[sector], tag, def, paras);
        }
        /// <summary>
        /// The entry for tag, if any, replaces def; then each #i# is replaced by paras[i]. For
        /// example, 'Found #0# of #1#' with {"3","5"} gives 'Found 3 of 5'. A placeholder beyond
        /// the end of paras stays as written.
        /// </summary>
        public static string getDisplayText(Dictionary<string, string> sect, string tag, string def, string[] paras = null)
        {
            if (sect.ContainsKey(tag))
            {
                def = sect[tag];
            }
            if (paras == null)
            {
                return def;
            }
            for (int i = 0; i < paras.Length; i++)
            {
                def = def.Replace("#" + i + "#", paras[i]);
            }
            return def;
        }
        /// <summary>
        /// An xF1_ item gets the main font's family and style at its own size times MainScale. An
        /// xF2_ item keeps its font and takes only the main style. Any other item gets the main
        /// font. Prefixed items look up their text under the name without the prefix.
        /// </summary>
        public static void roundDisplayTextByName(ToolStripMenuItem ctl, Dictionary<string, string> sect)
        {
            if (ctl.Name != null)
            {
                if (ctl.Name.StartsWith("xF1_"))
                {
                    ctl.Font = new System.Drawing.Font(CommonAttributes.MainFont.FontFamily, ctl.Font.Size * CommonAttributes.MainScale, CommonAttributes.MainFont.Style);
                    string s0 = getDisplayText(sect, ctl.Name.Substring(4), ctl.Text, null);
                    // An empty result returns at once, skipping the dropdown items and the
                    // full-name lookup below.
                    if (s0 == "")
                    {
                        return;
                    }
                    ctl.Text = s0;
                }
                else if (ctl.Name.StartsWith("xF2_"))
                {
                    ctl.Font = new System.Drawing.Font(ctl.Font, CommonAttributes.MainFont.Style);
                    string s0 = getDisplayText(sect, ctl.Name.Substring(4), ctl.Text, null);
                    if (s0 == "")
                    {
                        return;
                    }
                    ctl.Text = s0;
                }
                else
                {
                    ctl.Font = CommonAttributes.MainFont;
                }
            }
            else
            {
                ctl.Font = CommonAttributes.MainFont;
            }
            // Only ToolStripMenuItem children are visited; separators and other item types are
            // left alone.
            foreach (ToolStripItem x in ctl.DropDownItems)
            {
                if (!(x is ToolStripMenuItem)) continue;
                roundDisplayTextByName((ToolStripMenuItem)x, sect);
            }
            // The full name, prefix included, is looked up last, so an entry under it overrides
            // the one found under the stripped name.
            if (ctl.Name != null)
            {
                string s1 = getDisplayText(sect, ctl.Name, ctl.Text, null);
                if (s1 == "")
                {
                    return;
                }
                ctl.Text = s1;
            }
        }
        /// <summary>
        /// Column i takes the entry for names[i]. The first missing entry stops the loop, leaving
        /// that column and all later ones unchanged, and extra names or extra columns are ignored.
        /// </summary>
        public static void roundDisplayTextByName(ListView.ColumnHeaderCollection ctl, string sector, string[] names)
        {
            if (!LanguageTexts.ContainsKey(sector)) return;
            Dictionary<string, string> sect = LanguageTexts[sector];
            for (int i = 0; i < ctl.Count && i < names.Length; i++)
            {
                string s1 = getDisplayText(sect, names[i], "");
                if (s1 == "")
                {
                    return;
                }
                ctl[i].Text = s1;
            }
        }
        /// <summary>
        /// Sets the font by name prefix (ignore, xF1_, xF2_, xF3_ or none), rescales geometry,
        /// recurses into child controls and menus, then applies the text entry for the control's
        /// name. xF3_ differs from xF1_ only in keeping the control's own font style.
        /// </summary>
        public static void roundDisplayTextByName(Control ctl, Dictionary<string, string> sect)
        {
            if (CommonAttributes.MainFont != null)
            {
                if (ctl.Name.StartsWith("ignore"))
                {
                    ctl.Font = new System.Drawing.Font(ctl.Font.FontFamily, ctl.Font.Size * CommonAttributes.MainScale, CommonAttributes.MainFont.Style);
                }
                else if (ctl.Name != null)
                {
                    if (ctl.Name.StartsWith("xF1_"))
                    {
                        ctl.Font = new System.Drawing.Font(CommonAttributes.MainFont.FontFamily, ctl.Font.Size * CommonAttributes.MainScale, CommonAttributes.MainFont.Style);
                        string s0 = getDisplayText(sect, ctl.Name.Substring(4), ctl.Text, null);
                        // Returning here also skips the scaling and the children of this control.
                        if (s0 == "")
                        {
                            return;
                        }
                        ctl.Text = s0;
                    }
                    else if (ctl.Name.StartsWith("xF2_"))
                    {
                        ctl.Font = new System.Drawing.Font(ctl.Font, CommonAttributes.MainFont.Style);
                        string s0 = getDisplayText(sect, ctl.Name.Substring(4), ctl.Text, null);
                        if (s0 == "")
                        {
                            return;
                        }
                        ctl.Text = s0;
                    }
                    else if (ctl.Name.StartsWith("xF3_"))
                    {
                        ctl.Font = new System.Drawing.Font(CommonAttributes.MainFont.FontFamily, ctl.Font.Size * CommonAttributes.MainScale, ctl.Font.Style);
                        string s0 = getDisplayText(sect, ctl.Name.Substring(4), ctl.Text, null);
                        if (s0 == "")
                        {
                            return;
                        }
                        ctl.Text = s0;
                    }
                    else
                    {
                        ctl.Font = CommonAttributes.MainFont;
                    }
                }
                else
                {
                    ctl.Font = CommonAttributes.MainFont;
                }
            }
            // Geometry is multiplied in place and truncated, so each call scales again: with
            // MainScale 1.25, a width of 75 becomes 93. Grid header height, row template height
            // and the column widths of grids and list views are scaled the same way.
            if (CommonAttributes.MainScale != 1f)
            {
                ctl.Width = (int)(ctl.Width * CommonAttributes.MainScale);
                ctl.Height = (int)(ctl.Height * CommonAttributes.MainScale);
                ctl.Top = (int)(ctl.Top * CommonAttributes.MainScale);
                ctl.Left = (int)(ctl.Left * CommonAttributes.MainScale);
                if (ctl is DataGridView)
                {
                    DataGridView grid = (DataGridView)ctl;
                    grid.ColumnHeadersHeight = (int)(CommonAttributes.MainScale * grid.ColumnHeadersHeight);
                    grid.RowTemplate.Height = (int)(CommonAttributes.MainScale * grid.RowTemplate.Height);
                    for (int i = 0; i < grid.Columns.Count; i++)
                    {
                        grid.Columns[i].Width = (int)(CommonAttributes.MainScale * grid.Columns[i].Width);
                    }
                }
                else if (ctl is ListView)
                {
                    ListView list = (ListView)ctl;
                    for (int i = 0; i < list.Columns.Count; i++)
                    {
                        list.Columns[i].Width = (int)(CommonAttributes.MainScale * list.Columns[i].Width);
                    }
                }
            }
            // A control named with the ignore prefix keeps its text and its children untouched,
            // though its font and geometry were already adjusted above.
            if (ctl.Name != null && ctl.Name.StartsWith("ignore"))
            {
                return;
            }
            // Children are handled before this control's own text.
            foreach (Control x in ctl.Controls)
            {
                roundDisplayTextByName(x, sect);
            }
            if (ctl is MenuStrip)
            {
                foreach (ToolStripItem x in ((MenuStrip)ctl).Items)
                {
                    if(x is ToolStripMenuItem)
                        roundDisplayTextByName((ToolStripMenuItem)x, sect);
                }
            }
            if (ctl is ContextMenuStrip)
            {
                foreach (ToolStripItem x in ((ContextMenuStrip)ctl).Items)
                {
                    if (x is ToolStripMenuItem)
                        roundDisplayTextByName((ToolStripMenuItem)x, sect);
                }
            }
            // For a combo box, the entry is a semicolon-separated list that replaces items by
            // position, so 'Off;On' on a three-item box changes only the first two. The combo
            // box's own Text is never set, and with no entry the method returns.
            if (ctl is ComboBox)
            {
                string s12 = getDisplayText(sect, ctl.Name, "", null);
                if (s12 == "")
                {
                    return;
                }
                string[] ss12 = s12.Split(';');
                ComboBox.ObjectCollection ccs = ((ComboBox)ctl).Items;
                int ccc = ccs.Count;
                for (int i = 0; i < ccc && i < ss12.Length; i++)
                {
                    ccs[i] = ss12[i];
                }
                return;
            }
            // The lookup defaults to the current text, so a control with no entry keeps its text.
            if (ctl.Name != null)
            {
                string s1 = getDisplayText(sect, ctl.Name, ctl.Text, null);
                if (s1 == "")
                {
                    return;
                }
                ctl.Text = s1;
            }
        }
        /// <summary>
        /// If the sector is absent, nothing is touched, not even fonts or geometry.
        /// </summary>
        public static void roundDisplayTextByName(Control ctl, string sector)
        {
            if (!LanguageTexts.ContainsKey(sector))
            {
                return;
            }
            Dictionary<string, string> sect = LanguageTexts[sector];
            roundDisplayTextByName(ctl, sect);
        }
        /// <summary>
        /// Overwrites each value whose key exists in the sector and leaves other keys alone. The
        /// keys are copied to an array first, so the loop never enumerates the live key collection
        /// while assigning to the dictionary.
        /// </summary>
        public static void roundDisplayTextOfSets(Dictionary<string, string> stxts, string sector)
        {
            if (!LanguageTexts.ContainsKey(sector))
            {
                return;
            }
            Dictionary<string, string> sect = LanguageTexts[sector];
            foreach (var k in stxts.Keys.ToArray())
            {
                if (!sect.ContainsKey(k)) continue;
                stxts[k] = sect[k];
            }
        }
    }
}
