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
			string fileName = Application.StartupPath + "\\Strings.txt";
			// The backslash path works under Mono only with MONO_IOMAP=all, so the plain path is
			// tried as well.
			if (!File.Exists(fileName))
			{
				fileName = Path.Combine(Application.StartupPath, "Strings.txt");
			}
			if (!File.Exists(fileName))
			{
				return;
			}
			foreach (string line in File.ReadAllLines(fileName, Encoding.UTF8))
			{
				int tab = line.IndexOf('\t');
				if (tab <= 0)
				{
					continue;
				}
				int id;
				if (!int.TryParse(line.Substring(0, tab).Trim(), out id))
				{
					continue;
				}
				strings[id] = line.Substring(tab + 1).Replace("\\n", "\n");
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
				try
				{
					message = String.Format(message, args);
				}
				catch (FormatException)
				{
					// a text whose placeholders don't fit the arguments is shown as it is
				}
			}
			return MessageBox.Show(message, getString(caption), buttons, icon);
		}
	}
}
