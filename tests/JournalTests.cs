/*
 * Checks the journal kept beside the ledger. After a run that ends without exiting, the next start
 * replays the journal into the saved ledger. A normal close saves the ledger, removes the journal
 * and remembers which windows were open and where. The replay test reads the ledger file itself,
 * so it shows the replayed changes were written to disk and not only loaded.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PrivEko.Tests
{
	public class JournalTests : UiTest
	{
		[Fact]
		public void AJournalLeftByARunThatDidNotExitIsReplayedAtTheNextStart()
		{
			frmMain main = Ui.Start(Ui.Seed);
			Ui.Get<MenuItem>(main, "mnuAccounts").PerformClick();
			Ui.Expect("frmEditAccount", f => { Ui.Type(f, "txtAccount", "Spar"); Ui.Click(f, "btnOK"); });
			((Button)Ui.Find(Ui.Open<frmAccounts>(), "btnNew")).PerformClick();
			Ui.Get<MenuItem>(main, "mnuCategory").PerformClick();
			Ui.Expect("frmEditCategory", f => { Ui.Type(f, "txtCategoryTxt", "Bensin"); Ui.Click(f, "btnOK"); });
			((Button)Ui.Find(Ui.Open<frmGrupps>(), "btnNew")).PerformClick();
			// Tanka, -400 on Bank, is the first transaction, so it takes TransId 1.
			Ui.NewTransaction(main, "radioButtonSimpleExpense", new DateTime(2026, 11, 5), "Tanka", "-400", "Bank", "Bensin", null);
			// Only the type changes: the replay renames no transaction.
			((MyDataGrid)Ui.Find(Ui.Open<frmGrupps>(), "dataGrid")).selectGridRow(0);
			// Row 0 of the categories grid is Bensin, which sorts first.
			Ui.Expect("frmEditCategory", f => { Ui.Type(f, "cmbCategoryTyp", "Inkomst"); Ui.Click(f, "btnOK"); });
			((Button)Ui.Find(Ui.Open<frmGrupps>(), "btnChange")).PerformClick();
			Ui.Done();

			// The program is killed: nothing is closed, the journal stays.
			Ui.Reset();
			// The journal file is still there with every change since the ledger was last saved.
			Assert.True(File.Exists(Ui.Journal));
			main = Ui.Restart();
			DataSet saved = new DataSet();
			saved.ReadXml(Ui.Ledger);
			Assert.Single(saved.Tables["Accounts"].Select("Account = 'Spar'"));
			Assert.Equal("Inkomst", Assert.Single(saved.Tables["Category"].Select("CategoryTxt = 'Bensin'"))["CategoryTyp"]);
			Assert.Single(saved.Tables["Transactions"].Select("Description = 'Tanka'"));
			// Bank: 1000 - 400 = 600.
			Assert.Equal(600m, Ui.Balance(main, "Bank"));
			// MaxTransId 1 is the id the replayed expense used.
			Assert.Equal(1, Ui.Data(main).Tables["Config"].Rows[0]["MaxTransId"]);

			// The counter came back too, so the next transaction takes a new TransId.
			Ui.NewTransaction(main, "radioButtonSimpleExpense", new DateTime(2026, 11, 6), "Tanka igen", "-100", "Bank", "Mat", null);
			Ui.Done();
			// Two rows, TransId 1 and 2. A counter still at 0 after the restart would have given
			// the second expense an id already in use.
			Assert.Equal(2, Ui.Data(main).Tables["Transactions"].Rows.Count);
			// 600 - 100 = 500.
			Assert.Equal(500m, Ui.Balance(main, "Bank"));
		}

		[Fact]
		public void ClosingSavesTheLedgerAndLayoutAndTheWindowsComeBack()
		{
			frmMain main = Ui.Start(AccountTests.Ledger);
			Ui.Get<MenuItem>(main, "mnuAccounts").PerformClick();
			Ui.Open<frmAccounts>().Location = new Point(130, 140);
			((Button)Ui.Find(main, "btnShowAccountTrans")).PerformClick();
			((Button)Ui.Find(main, "btnShowExpenses")).PerformClick();
			Ui.Get<MenuItem>(main, "mnuCategory").PerformClick();
			((Button)Ui.Find(main, "btnShowTransfers")).PerformClick();
			// frmTransfers is closed before exit, so it must not come back.
			Ui.Open<frmTransfers>().Close();
			Ui.Get<ToolStripButton>(main, "toolStripBtnClock").PerformClick();
			// frmAbout is moved and closed before exit. Only its position is kept, and it is not
			// reopened at start.
			Ui.Expect("frmAbout", f => { f.Location = new Point(210, 220); Ui.Click(f, "btnOK"); });
			Ui.Get<MenuItem>(main, "mnuAbout").PerformClick();

			main.Close();
			// A normal close deletes the journal.
			Assert.False(File.Exists(Ui.Journal));
			Ui.Reset();
			Assert.False(File.Exists(Ui.Journal));
			main = Ui.Restart();
			// Names are sorted ordinally so the expected order does not depend on culture.
			Assert.Equal(new[] { "frmAccountTrans", "frmAccounts", "frmClock", "frmExpenseIncome", "frmGrupps", "frmMain" },
				Application.OpenForms.Cast<Form>().Select(f => f.Name).OrderBy(n => n, StringComparer.Ordinal));
			Assert.Equal(new Point(130, 140), Ui.Open<frmAccounts>().Location);
			Assert.Contains("Bank", Ui.Open<frmAccountTrans>().Text);
			// The expenses window comes back as the expense list, not the income list.
			Assert.Equal("Privat Ekonomi: Utlägg", Ui.Open<frmExpenseIncome>().Text);
			Point about = Point.Empty;
			Ui.Expect("frmAbout", f => { about = f.Location; Ui.Click(f, "btnOK"); });
			Ui.Get<MenuItem>(main, "mnuAbout").PerformClick();
			Ui.Done();
			Assert.Equal(new Point(210, 220), about);
		}
	}
}
