/*
 * Checks start-up. With no ledger, a default one is written to disk, and the main window shows its
 * title and three menus. With a ledger, the accounts and total are loaded, and a timer tick puts
 * today's date in the status bar. The About box opens both from its menu item and from a click on
 * the picture.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PrivEko.Tests
{
	public class StartTests : UiTest
	{
		[Fact]
		public void FirstRunCreatesTheLedgerAndLaterRunsLoadIt()
		{
			frmMain main = Ui.Start(null);
			DataSet ds = new DataSet();
			ds.ReadXml(Ui.Ledger);
			Assert.Equal("Komplex Utlägg", ds.Tables["Category"].Rows[0]["CategoryTxt"]);
			// ReadXml without a schema reads values as strings, hence "0".
			Assert.Equal("0", ds.Tables["Config"].Rows[0]["MaxTransId"]);
			Assert.Equal("Privat Ekonomi", main.Text);
			Assert.Equal(new[] { "&Arkiv", "&Rapporter", "&Om" }, main.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text));

			main = Ui.Start(Ui.Seed);
			Assert.Equal(2, ((DataView)Ui.Get(main, "dataViewAccounts")).Count);
			// Bank's 1000 plus Kort's 500.
			Assert.Equal(1500m, Convert.ToDecimal(Ui.Find(main, "txtTotalSaldo").Text));
			Ui.Call(main, "timer_Tick", null, EventArgs.Empty);
			Assert.Equal(DateTime.Now.Date, Convert.ToDateTime(Ui.Get<StatusBar>(main, "statusBar").Text).Date);
		}

		[Fact]
		public void AboutOpensFromTheMenuAndThePicture()
		{
			frmMain main = Ui.Start(null);
			Ui.Expect("frmAbout", f => { Assert.Equal("Privat Ekonomi", Ui.Find(f, "lblName").Text); Ui.Click(f, "btnOK"); });
			Ui.Get<MenuItem>(main, "mnuAbout").PerformClick();
			Ui.Expect("frmAbout", f => Ui.Click(f, "btnOK"));
			Ui.Call(main, "pictureBox_Click", null, EventArgs.Empty);
			Ui.Done();
		}
	}
}
