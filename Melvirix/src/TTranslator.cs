using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Melvirix
{
	/// <summary>
	/// Gives the program's texts by id. The table is Strings.txt beside the exe: UTF-8, one
	/// "id&lt;TAB&gt;text" a line, where the two characters \n in a text stand for a line break.
	/// </summary>
	public class TTranslator
	{
		private Dictionary<int, string> strings = new Dictionary<int, string>();

		public TTranslator()
		{
			foreach (string line in File.ReadAllLines(Application.StartupPath + "\\Strings.txt", Encoding.UTF8))
			{
				int tab = line.IndexOf('\t');
				if (tab <= 0)
				{
					continue;
				}
				strings[int.Parse(line.Substring(0, tab))] = line.Substring(tab + 1).Replace("\\n", "\n");
			}
		}

		/// <summary>
		/// The text of id. An id that is not in the table gives "[id]", e.g. "[9999]".
		/// </summary>
		public string getString(int id)
		{
			string text;
			if (strings.TryGetValue(id, out text))
			{
				return text;
			}
			return "[" + id.ToString() + "]";
		}

		/// <summary>
		/// Shows the text of id text in a message box captioned with the text of id caption and
		/// returns the button the user pressed. Any args are put into the text's {0}, {1}, ...
		/// </summary>
		public DialogResult translateDialog(int text, int caption, MessageBoxButtons buttons, MessageBoxIcon icon, params object[] args)
		{
			string message = getString(text);
			if (args != null && args.Length > 0)
			{
				message = String.Format(message, args);
			}
			return MessageBox.Show(message, getString(caption), buttons, icon);
		}
	}
}
