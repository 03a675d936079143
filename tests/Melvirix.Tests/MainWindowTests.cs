using System.Windows.Forms;
using Melvirix;
using Xunit;

namespace Melvirix.Tests
{
	public class MainWindowTests
	{
		private static ToolStripMenuItem findItem(ToolStripItemCollection items, string text)
		{
			foreach (ToolStripItem item in items)
			{
				ToolStripMenuItem menuItem = item as ToolStripMenuItem;
				if (menuItem == null)
					continue;
				if (menuItem.Text == text)
					return menuItem;
				ToolStripMenuItem found = findItem(menuItem.DropDownItems, text);
				if (found != null)
					return found;
			}
			return null;
		}

		[Fact]
		public void theMainWindowOpensAboutFromItsMenuAndEndsThroughExit()
		{
			bool aboutShown = false;
			frmMain main = new frmMain();
			Timer closeAbout = new Timer();
			closeAbout.Interval = 100;
			closeAbout.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					if (form is frmAbout && form.Visible)
					{
						aboutShown = true;
						form.Close();
						return;
					}
				}
			};
			System.Exception error = null;
			main.Shown += delegate
			{
				try
				{
					closeAbout.Start();
					findItem(main.MainMenuStrip.Items, "About").PerformClick();
					closeAbout.Stop();
					findItem(main.MainMenuStrip.Items, "Exit").PerformClick();
				}
				catch (System.Exception ex)
				{
					error = ex;
					main.Close();
				}
			};
			Application.Run(main);
			Assert.Null(error);
			Assert.True(aboutShown);
			Assert.True(main.IsMdiContainer);
		}
	}
}
