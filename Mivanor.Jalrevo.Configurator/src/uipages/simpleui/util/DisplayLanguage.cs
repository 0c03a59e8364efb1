/*
 * Loads localized UI strings into one static dictionary and applies them to controls.
 * initLanguagePack reads the built-in pack for the configured language, then overlays UILocale.txt
 * from the executable's folder, since loadAndReplace overwrites existing keys. An optional
 * MainFont entry picks the font family. The getDisplayText and setDisplayText overloads look texts
 * up by tag, and roundDisplayTextByTag walks a control tree by each control's string Tag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace mivanor.jalrevo.uipages.simpleui.util
{
	public class DisplayLanguage
	{
		public static readonly Dictionary<string,string> LanguageTexts=new Dictionary<string, string>();

		public static readonly string LanguagePackFile = "UILocale.txt";

		public static FontFamily FontName = FontFamily.GenericSansSerif;
		
		
		
		public static string getExecutableDirectory()
		{
			string epath = Application.ExecutablePath;
			// ExecutablePath names the program file, so the part after the last separator is cut
			// off; a path with no separator is returned as is.
			if(!Directory.Exists(epath))
			{
				int n = epath.LastIndexOf(Path.DirectorySeparatorChar);
				if(n<0)
					return epath;
				return epath.Substring(0,n);
			}
			return epath;
		}
		
		public static void loadAndReplace( TextReader rd)
		{
			string ln=rd.ReadLine();
			StringBuilder strbuf = new StringBuilder();
			while(ln!=null)
			{
				// Lines without '=' or starting with it are skipped; the key is trimmed but the
				// value is not.
				int n =ln.IndexOf('=' );
				if(n<=0)
				{
					ln =rd.ReadLine();
					continue;
				}
				string k=ln.Substring(0,n).Trim();
				string v=ln.Substring(n+1);
				// A trailing backslash joins the next line with no separator, so "A=one \"
				// followed by "two" gives "one two"; the end of input also ends the join.
				if(v.EndsWith("\\"))
				{
					strbuf.Length = 0;
					strbuf.Append(v.Substring(0, v.Length-1));
					ln = rd.ReadLine();
					while(ln!=null)
					{
						if(ln.EndsWith("\\"))
						{
							strbuf.Append(ln.Substring(0, ln.Length-1));
							ln = rd.ReadLine();
							continue;
						}
						strbuf.Append( ln );
						break;
					}
					v = strbuf.ToString();
				}
				// Entries with an empty key or value are dropped, escaped \r, \n and \t become
				// control characters, and a repeated key keeps its last value.
				if( k.Length>0 && v.Length>0)
				{
					v = v.Replace("\\r", "\r").Replace("\\n", "\n").Replace("\\t", "\t");
					if( !LanguageTexts.ContainsKey(k) )
						LanguageTexts.Add(k, v);
					else
						LanguageTexts[k] = v;
				}
				if(ln==null)
					break;
				ln =rd.ReadLine();
			}
			// Closes the reader it was given.
			rd.Close();
		}
		
		/// <summary>
		/// Nothing is cleared first, so a second call layers the packs over the existing texts
		/// again.
		/// </summary>
		public static void initLanguagePack()
		{
			string l = ConfigurationFile.getDisplayLanguage();
			if(l=="JP")
				loadAndReplace(new StringReader(Properties.Resources.UILocale_JP));
			else if(l=="RU")
				loadAndReplace(new StringReader(Properties.Resources.UILocale_RU));
			else if(l== "TW")
				loadAndReplace(new StringReader(Properties.Resources.UILocale_TW));
			else
				loadAndReplace(new StringReader( Properties.Resources.UILocale_EN));

			// The file is optional; because it loads last, its keys override the built-in pack.
			string lfile = DisplayLanguage.getExecutableDirectory()+"\\" +DisplayLanguage.LanguagePackFile;
			if(File.Exists(lfile))
			{
				FileStream fr = File.OpenRead(lfile);
				loadAndReplace(new StreamReader (fr));
				fr.Close();
			}
			// The name must match an installed family exactly, or FontName stays unchanged.
			if(LanguageTexts.ContainsKey("MainFont"))
			{
				string fnam =LanguageTexts["MainFont"];
				for(int i=0;i<FontFamily.Families.Length ;i++)
				{
					if(FontFamily.Families[i].Name==fnam)
					{
						FontName = FontFamily.Families[i];
						return;
					}
				}
			}
		}
		
		public static string getDisplayText(string tag,string def,string[] paras=null)
		{
			if(LanguageTexts.ContainsKey(tag))
				def = LanguageTexts[tag];
			if(paras==null)
				return def;
			for(int i=0;i<paras.Length;i++)
			{
				// "#0# of #1#" with {"3","5"} becomes "3 of 5".
				def = def.Replace("#" + i.ToString() + "#",paras[i] );
			}
			return def;
		}

		public static void setDisplayText(Control ctl,string tag,string def,string[] paras=null)
		{
			ctl.Text = getDisplayText(tag, def, paras);
			ctl.Font = new Font(FontName, ctl.Font.Size, (ctl.Font.Style));

		}

		public static void setDisplayText(ContextMenuStrip ctl,string tag1=null)
		{
			string tag = tag1;
			if( tag == null )
			{
				if ( !(ctl.Tag is string) ) return; 
				tag =(string) ctl.Tag;	
			}
			if(!LanguageTexts.ContainsKey(tag)) return;
			// Entries pair with items by index; surplus entries or items are left alone.
			string[] st = LanguageTexts[tag].Split( ';' );
			for(int i=0;i<st.Length && i<ctl.Items.Count;i++)
			{
				ctl.Items[i].Text=st[i];
			}
		}

		public static void setDisplayText(string[] txts,string tag1)
		{
			string tag = tag1;
			if(tag==null) return;
			if(!LanguageTexts.ContainsKey(tag)) return;
			string[] st = LanguageTexts[tag].Split( ';' );
			for(int i=0;i<st.Length && i<txts.Length;i++)
			{
				txts[i]=st[i];
			}
		}
		
		
		
		
		public static void roundDisplayTextByTag(Control ctl)
		{
			// Children are handled first. An untranslated tag falls back to the current Text, and
			// an empty result leaves it unchanged.
			foreach( Control c1 in ctl.Controls)
			{
				roundDisplayTextByTag(c1);
			}
			if(ctl is TextBox || ctl is CheckBox || ctl is Label || ctl is Button)
				ctl.Font = new Font(FontName, ctl.Font.Size, (ctl.Font.Style));
			if( ctl.Tag !=null && ctl.Tag is string )
			{
				string text = getDisplayText((string)ctl.Tag,ctl.Text);
				if(text=="")
					return;
				ctl.Text = text;
				ctl.Font = new Font(FontName, ctl.Font.Size, (ctl.Font.Style));
			}
		}
	}
}
