/*
 * Runs a personal ledger window. Accounts, categories and multi-row transactions live in
 * dsPrivEko, saved as PrivEko.xml beside the executable, while dsLog holds a journal of action
 * rows and window layouts written to PrivEko.Log.xml. The constructor loads or seeds the ledger,
 * replays any journal left by an unfinished run, copies the saved layouts into dsLog, reopens the
 * windows marked open and binds the two grids. Most child forms receive both datasets, while
 * clocks and the about box get dsLog alone. On close, frmMain_FormClosed copies the layouts back,
 * saves the ledger and deletes the journal, so a journal found at start marks a run that never
 * reached that handler.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using System.Xml.Schema;
using System.Xml.Serialization;

using System.Threading;

namespace PrivEko
{
	public class frmMain : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.StatusBar statusBar;
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuItem mnuFile;
		private System.Windows.Forms.MenuItem mnuExit;
		private System.Windows.Forms.MenuItem mnuAbout;
		/// <summary>
		/// Both grids are MyDataGrid, so the toolbar handlers can call the same find and navigation
		/// methods on whichever grid has focus.
		/// </summary>
		private PrivEko.MyDataGrid dataGridAccounts;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyleAccounts;
		private PrivEko.MyDataGrid dataGridTransHdr;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyleTransHdr;
		private System.Windows.Forms.Button btnShowAccountTrans;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxAccountsColumnAccount;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxTransHdrColumnDummy;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxTransHdrColumnDate;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxTransHdrColumnDescription;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxTransHdrColumnAmount;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxAccountsColumnAmount;
		/// <summary>
		/// Sorted by Account ascending in the constructor. ShowAccountTrans reads this view by the
		/// grid's current row index, so the grid must show the view's rows in the view's order.
		/// </summary>
		private System.Data.DataView dataViewAccounts;
		private System.Windows.Forms.Button btnDelTrans;
		private System.Windows.Forms.TextBox txtTotalSaldo;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxAccountsColumnDummy;
		private System.Windows.Forms.Button btnShowChangeTransaction;
		private System.Windows.Forms.Button btnShowExpenses;
		private System.Windows.Forms.Button btnShowIncome;
		/// <summary>
		/// Filtered to TransPos 0 and sorted newest first in the constructor, and read by the
		/// grid's current row index in ShowChangeTransaction and DeleteTrancaction.
		/// </summary>
		private System.Data.DataView dataViewTransactions;
		private System.Windows.Forms.PictureBox pictureBox;
		/// <summary>
		/// Ledger dataset with the sv-SE locale. Its tables Accounts, Config, Category,
		/// Transactions, Windows, FindWin, Dialogs and Clocks are what ReadXml loads and WriteXml
		/// saves as PrivEko.xml.
		/// </summary>
		private System.Data.DataSet dsPrivEko;
		/// <summary>
		/// Keyed on Account, so Rows.Find by account name serves both balance updates on delete and
		/// the journal replay.
		/// </summary>
		private System.Data.DataTable dtAccounts;
		private System.Data.DataColumn dcAccount_Account;
		private System.Data.DataColumn dcAccount_Amount;
		/// <summary>
		/// Holds MaxTransId. Replay writes only Rows[0], which the first-run seed creates.
		/// </summary>
		private System.Data.DataTable dtConfig;
		private System.Data.DataTable dtCategory;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn13;
		/// <summary>
		/// Keyed on TransId plus TransPos, so one transaction spans several rows that share a
		/// TransId and differ in position.
		/// </summary>
		private System.Data.DataTable dtTransact;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataColumn dataColumn7;
		private System.Data.DataColumn dataColumn8;
		private System.Data.DataColumn dataColumn9;
		private System.Data.DataColumn dataColumn10;
		private System.Data.DataColumn dataColumn12;
		private System.Data.DataColumn dataColumn2;
		private System.Windows.Forms.Button btnNewTransaction;
		/// <summary>
		/// Created before anything else in the constructor and closed once the ledger is loaded,
		/// replayed and totalled.
		/// </summary>
		private PrivEko.frmStartup frmStartupInstance;
		private System.Windows.Forms.Button btnShowTransfers;
		private System.Data.DataColumn dataColumn11;
		private System.Data.DataColumn dataColumn14;
		private System.Data.DataColumn dataColumn15;
		/// <summary>
		/// Journal dataset. Its Log table holds one row per action. Its other four tables mirror
		/// the ledger's layout tables by name, so rows copy across column by column.
		/// </summary>
		private System.Data.DataSet dsLog;
		private System.Data.DataTable dtLog;
		private System.Data.DataColumn dataColumn16;
		private System.Data.DataColumn dataColumn17;
		private System.Data.DataColumn dataColumn18;
		private System.Data.DataColumn dataColumn19;
		private System.Data.DataColumn dataColumn20;
		private System.Data.DataColumn dataColumn21;
		private System.Data.DataColumn dataColumn22;
		private System.Data.DataColumn dataColumn23;
		private System.Data.DataColumn dataColumn24;
		private System.Data.DataColumn dataColumn25;
		private System.Data.DataColumn dataColumn26;
		private System.Data.DataColumn dataColumn27;
		private System.Data.DataColumn dataColumn28;
		/// <summary>
		/// One layout row per window. Row order matters: row 0 is this form, and each restored
		/// window is given its row index.
		/// </summary>
		private System.Data.DataTable dtPrivEkoWindows;
		private System.Data.DataTable dtLogWindows;
		private System.Data.DataColumn dataColumn29;
		private System.Data.DataColumn dataColumn30;
		private System.Data.DataColumn dataColumn31;
		private System.Data.DataColumn dataColumn32;
		private System.Data.DataColumn dataColumn33;
		private System.Data.DataColumn dataColumn34;
		private System.Data.DataColumn dataColumn35;
		private System.Data.DataColumn dataColumn36;
		private System.Data.DataColumn dataColumn37;
		private System.Data.DataColumn dataColumn38;
		private System.Data.DataColumn dataColumn39;
		private System.Data.DataColumn dataColumn40;
		private System.Data.DataColumn dataColumn41;
		private System.Data.DataColumn dataColumn42;
		private System.Data.DataColumn dataColumn43;
		private System.Data.DataColumn dataColumn44;
		private System.Windows.Forms.MenuItem mnuCategory;
		private System.Windows.Forms.MenuItem mnuAccounts;
		private System.Windows.Forms.MenuItem nnuReport;
		private System.Data.DataColumn dataColumn45;
		private System.Data.DataTable dataTable1;
		private System.Data.DataColumn dataColumn46;
		private System.Data.DataColumn dataColumn47;
		private System.Data.DataColumn dataColumn48;
		private System.Data.DataTable dtFindWin;
		private System.Data.DataColumn dataColumn51;
		private System.Data.DataColumn dataColumn52;
		private System.Data.DataColumn dataColumn53;
		private System.Windows.Forms.MenuItem mnuTransPeriod;
		private System.Windows.Forms.ToolStripButton toolStripBtnExit;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton toolStripBtnFirst;
		private System.Windows.Forms.ToolStripButton toolStripBtnPgUp;
		private System.Windows.Forms.ToolStripButton toolStripBtnPrev;
		private System.Windows.Forms.ToolStripButton toolStripBtnNext;
		private System.Windows.Forms.ToolStripButton toolStripBtnPgDn;
		private System.Windows.Forms.ToolStripButton toolStripBtnLast;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton toolStripBtnFind;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Data.DataTable dataTable2;
		private System.Data.DataColumn dataColumn49;
		private System.Data.DataColumn dataColumn50;
		private System.Data.DataColumn dataColumn54;
		private System.Data.DataTable dataTable3;
		private System.Data.DataColumn dataColumn55;
		private System.Data.DataColumn dataColumn56;
		private System.Data.DataColumn dataColumn57;
		private System.Data.DataColumn dataColumn58;
		private System.Windows.Forms.ToolStripDropDownButton toolStripBtnSummary;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemPeriodSummary;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemCategorySummary;
		private System.Windows.Forms.ToolStripButton toolStripBtnClock;
		private System.Data.DataTable dtClocks;
		private System.Data.DataColumn dataColumn59;
		private System.Data.DataColumn dataColumn60;
		private System.Data.DataColumn dataColumn61;
		private System.Data.DataColumn dataColumn62;
		private System.Data.DataColumn dataColumn63;
		private System.Data.DataColumn dataColumn64;
		private System.Data.DataColumn dataColumn65;
		private System.Data.DataColumn dataColumn66;
		private System.Data.DataColumn dataColumn67;
		private System.Data.DataColumn dataColumn68;
		private System.Data.DataColumn dataColumn69;
		private System.Data.DataColumn dataColumn70;
		private System.Data.DataColumn dataColumn71;
		private System.Data.DataColumn dataColumn72;
		private System.Data.DataColumn dataColumn73;
		private System.Data.DataColumn dataColumn74;
		private System.Data.DataTable dtLogClocks;
		private System.Data.DataColumn dataColumn75;
		private System.Data.DataColumn dataColumn76;
		private System.Data.DataColumn dataColumn77;
		private System.Data.DataColumn dataColumn78;
		private System.Data.DataColumn dataColumn79;
		private System.Data.DataColumn dataColumn80;
		private System.Data.DataColumn dataColumn81;
		private System.Data.DataColumn dataColumn82;
		private System.Data.DataColumn dataColumn83;
		private System.Data.DataColumn dataColumn84;
		private System.Data.DataColumn dataColumn85;
		private System.Data.DataColumn dataColumn86;
		private System.Data.DataColumn dataColumn87;
		private System.Data.DataColumn dataColumn88;
		private System.Data.DataColumn dataColumn89;
		private System.Data.DataColumn dataColumn90;
		private System.Data.DataColumn dataColumn92;
		private System.Data.DataColumn dataColumn91;
		private System.Windows.Forms.MenuItem mnuTransGroup;

		/// <summary>
		/// Set at the very end of frmMain_FormClosed and checked by logWindowStatus before each
		/// journal write.
		/// </summary>
		private bool formClosed = false;

		/// <summary>
		/// The order of steps matters. The ledger must be loaded and the journal replayed before
		/// the layout is copied into dsLog and before child windows open, because those windows
		/// receive both datasets and a row index into the copied layout.
		/// </summary>
		public frmMain()
		{
			//
			// Required for Windows Form Designer support
			//
			frmStartupInstance = new frmStartup();
			// InitializeComponent creates the dataset schemas that ReadXml fills and the seed rows
			// below need.
			InitializeComponent();
			Application.DoEvents();
			// Load the saved ledger if there is one. Otherwise seed a single default category and
			// a Config row whose MaxTransId starts at 0, and write the file at once so later runs
			// take the load branch.
			if (System.IO.File.Exists(Application.StartupPath + "\\PrivEko.xml"))
			{
				// ReadXml adds the file's rows into these predefined tables, so their typed
				// columns and primary keys apply to the loaded data.
				dsPrivEko.ReadXml(Application.StartupPath + "\\PrivEko.xml");
			}
			else
			{
				// Creating the Config row here means Config Rows[0] exists whenever a later
				// Upd_MaxTransId entry is replayed.
				DataRow dr = dsPrivEko.Tables["Category"].NewRow();
				dr["CategoryTxt"] = "Komplex Utlägg";
				dr["CategoryTyp"] = "Utlägg";
				dsPrivEko.Tables["Category"].Rows.Add(dr);
				dr = dsPrivEko.Tables["Config"].NewRow();
				dr["MaxTransId"] = 0;
				dsPrivEko.Tables["Config"].Rows.Add(dr);
				dsPrivEko.WriteXml(Application.StartupPath + "\\PrivEko.xml");
			}
			// A journal file left on disk means the last run ended without frmMain_FormClosed.
			// Replay it onto the loaded data and save the result. The main file is written before
			// the journal is deleted, so the replayed changes are on disk before their only other
			// copy is removed.
			if (System.IO.File.Exists(Application.StartupPath + "\\PrivEko.Log.xml"))
			{
				RecreateTransactionsFromLog();
				dsPrivEko.WriteXml(Application.StartupPath + "\\PrivEko.xml");
				System.IO.File.Delete(Application.StartupPath + "\\PrivEko.Log.xml");
			}
			// Replay has read journal rows into dsLog. Clear them so dsLog starts this run holding
			// only the layout copied below plus the actions logged from now on.
			dsLog.Clear();
			// The copy keeps row order, so index i names the same window in both datasets, and the
			// restore loop below passes that shared index. Without this copy, layout changes made
			// during the run could not reach dsPrivEko, since frmMain_FormClosed rebuilds the
			// ledger's layout tables from dsLog alone.
			for (int i = 0; i < dsPrivEko.Tables["Windows"].Rows.Count; i++)
			{
				DataRow dr = dsLog.Tables["Windows"].NewRow();
				dr["Name"] = dsPrivEko.Tables["Windows"].Rows[i]["Name"];
				dr["Xpos"] = dsPrivEko.Tables["Windows"].Rows[i]["Xpos"];
				dr["Ypos"] = dsPrivEko.Tables["Windows"].Rows[i]["Ypos"];
				dr["Width"] = dsPrivEko.Tables["Windows"].Rows[i]["Width"];
				dr["Height"] = dsPrivEko.Tables["Windows"].Rows[i]["Height"];
				dr["Closed"] = dsPrivEko.Tables["Windows"].Rows[i]["Closed"];
				// Only these two windows are reopened with an argument taken from ExtraInfo, so
				// only their ExtraInfo is carried over.
				if (Convert.ToString(dsPrivEko.Tables["Windows"].Rows[i]["Name"]) == "frmAccountTrans"
					|| Convert.ToString(dsPrivEko.Tables["Windows"].Rows[i]["Name"]) == "frmExpenseIncome")
				{
					dr["ExtraInfo"] = Convert.ToString(dsPrivEko.Tables["Windows"].Rows[i]["ExtraInfo"]);
				}
				dsLog.Tables["Windows"].Rows.Add(dr);
			}
			// Find-window positions are carried over together with their Title.
			for (int i = 0; i < dsPrivEko.Tables["FindWin"].Rows.Count; i++)
			{
				DataRow dr = dsLog.Tables["FindWin"].NewRow();
				dr["Title"] = dsPrivEko.Tables["FindWin"].Rows[i]["Title"];
				dr["Xpos"] = dsPrivEko.Tables["FindWin"].Rows[i]["Xpos"];
				dr["Ypos"] = dsPrivEko.Tables["FindWin"].Rows[i]["Ypos"];
				dsLog.Tables["FindWin"].Rows.Add(dr);
			}
			for (int i = 0; i < dsPrivEko.Tables["Dialogs"].Rows.Count; i++)
			{
				DataRow dr = dsLog.Tables["Dialogs"].NewRow();
				dr["Name"] = dsPrivEko.Tables["Dialogs"].Rows[i]["Name"];
				dr["Xpos"] = dsPrivEko.Tables["Dialogs"].Rows[i]["Xpos"];
				dr["Ypos"] = dsPrivEko.Tables["Dialogs"].Rows[i]["Ypos"];
				dsLog.Tables["Dialogs"].Rows.Add(dr);
			}
			// Clock rows have no Name column. Their index order alone ties each row to the
			// frmClock reopened below.
			for (int i = 0; i < dsPrivEko.Tables["Clocks"].Rows.Count; i++)
			{
				DataRow dr = dsLog.Tables["Clocks"].NewRow();
				dr["Xpos"] = dsPrivEko.Tables["Clocks"].Rows[i]["Xpos"];
				dr["Ypos"] = dsPrivEko.Tables["Clocks"].Rows[i]["Ypos"];
				dr["Width"] = dsPrivEko.Tables["Clocks"].Rows[i]["Width"];
				dr["Height"] = dsPrivEko.Tables["Clocks"].Rows[i]["Height"];
				dr["Closed"] = dsPrivEko.Tables["Clocks"].Rows[i]["Closed"];
				// The journal's clock column is named "EUClock". This lookup still finds it
				// because DataColumnCollection matches names case-insensitively when there is no
				// exact match.
				dr["EUclock"] = dsPrivEko.Tables["Clocks"].Rows[i]["EUclock"];
				dr["ShowSecondHand"] = dsPrivEko.Tables["Clocks"].Rows[i]["ShowSecondHand"];
				dr["UpdatesPerSecond"] = dsPrivEko.Tables["Clocks"].Rows[i]["UpdatesPerSecond"];
				dr["BackColor"] = dsPrivEko.Tables["Clocks"].Rows[i]["BackColor"];
				dr["BorderColor"] = dsPrivEko.Tables["Clocks"].Rows[i]["BorderColor"];
				dr["FaceColor"] = dsPrivEko.Tables["Clocks"].Rows[i]["FaceColor"];
				dr["ScaleColor"] = dsPrivEko.Tables["Clocks"].Rows[i]["ScaleColor"];
				dr["LabelsColor"] = dsPrivEko.Tables["Clocks"].Rows[i]["LabelsColor"];
				dr["TextColor"] = dsPrivEko.Tables["Clocks"].Rows[i]["TextColor"];
				dr["HourHandColor"] = dsPrivEko.Tables["Clocks"].Rows[i]["HourHandColor"];
				dr["MinuteHandColor"] = dsPrivEko.Tables["Clocks"].Rows[i]["MinuteHandColor"];
				dr["SecondHandColor"] = dsPrivEko.Tables["Clocks"].Rows[i]["SecondHandColor"];
				dsLog.Tables["Clocks"].Rows.Add(dr);
			}
			// Windows row 0 belongs to this form: logWindowStatus writes it and frmMain_Load reads
			// it. On a first run there are no rows, so the journal is created here and row 0 is
			// added for this form, which keeps Rows[0] valid for every later Move or Resize.
			if (dsLog.Tables["Windows"].Rows.Count == 0)
			{
				// The file written here contains no action rows and no window rows. Later writes
				// add row 0 and any logged actions.
				dsLog.WriteXml(Application.StartupPath + "\\PrivEko.Log.xml");
				DataRow dr = dsLog.Tables["Windows"].NewRow();
				dr["Closed"] = false;
				dr["Name"] = this.Name;
				dsLog.Tables["Windows"].Rows.Add(dr);
			}
			Application.DoEvents();
			// The total is computed from the loaded and replayed balances before any child window
			// opens.
			txtTotalSaldoUpd();
			frmStartupInstance.Close();
			// Start at 1 because row 0 is this form. Each other window that was open at the last
			// save is recreated and passed its row index. Windows opened from menus and buttons
			// get -1 instead.
			for (int i = 1; i < dsPrivEko.Tables["Windows"].Rows.Count; i++)
			{
				if (!Convert.ToBoolean(dsPrivEko.Tables["Windows"].Rows[i]["Closed"]))
				{
					if (Convert.ToString(dsPrivEko.Tables["Windows"].Rows[i]["Name"]) == "frmAccounts")
					{
						// The index i is passed so the window is tied to its own row, which sits
						// at the same position in both Windows tables.
						new PrivEko.frmAccounts(dsPrivEko, dsLog, i);
					}
					else if (Convert.ToString(dsPrivEko.Tables["Windows"].Rows[i]["Name"]) == "frmAccountTrans")
					{
						// ExtraInfo was carried into dsLog only for this window and
						// frmExpenseIncome, so the saved text survives the copy.
						new PrivEko.frmAccountTrans(dsPrivEko, dsLog,
							Convert.ToString(dsPrivEko.Tables["Windows"].Rows[i]["ExtraInfo"]), i);
					}
					else if (Convert.ToString(dsPrivEko.Tables["Windows"].Rows[i]["Name"]) == "frmExpenseIncome")
					{
						new PrivEko.frmExpenseIncome(dsPrivEko, dsLog,
							Convert.ToString(dsPrivEko.Tables["Windows"].Rows[i]["ExtraInfo"]), "", "", i);
					}
					else if (Convert.ToString(dsPrivEko.Tables["Windows"].Rows[i]["Name"]) == "frmGrupps")
					{
						new PrivEko.frmGrupps(dsPrivEko, dsLog, i);
					}
					else if (Convert.ToString(dsPrivEko.Tables["Windows"].Rows[i]["Name"]) == "frmTransfers")
					{
						// Two empty strings and the row index are passed. The toolbar button calls
						// the same constructor with -1 instead.
						new PrivEko.frmTransfers(dsPrivEko, dsLog, "", "", i);
					}
				}
			}
			// Clocks have no row reserved for the main form, so this loop starts at 0.
			for (int i = 0; i < dsPrivEko.Tables["Clocks"].Rows.Count; i++)
			{
				if (!Convert.ToBoolean(dsPrivEko.Tables["Clocks"].Rows[i]["Closed"]))
				{
					// Clocks receive dsLog only, never the ledger.
					new PrivEko.frmClock(dsLog, i);
				}
			}
			// The views are bound here, after load and replay, so the grids show the data as
			// replayed.
			dataViewAccounts.Table = dtAccounts;
			dataViewAccounts.Sort = "Account asc";
			dataViewTransactions.Table = dtTransact;
			// The main grid lists only rows with TransPos 0, which gives one line per TransId. The
			// other positions of a transaction share its TransId.
			dataViewTransactions.RowFilter = "TransPos = 0";
			dataViewTransactions.Sort = "TransDate desc"; 
			dataGridAccounts.InitializeMyDataGrid(btnShowTransfers, btnShowAccountTrans, "Konto");
			dataGridTransHdr.InitializeMyDataGrid(btnShowAccountTrans, btnNewTransaction, "Transaktion");
			// The form is shown from inside its own constructor, so it is visible before Main's
			// Application.Run starts the message loop.
			this.Show();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
			this.mnuFile = new System.Windows.Forms.MenuItem();
			this.mnuCategory = new System.Windows.Forms.MenuItem();
			this.mnuAccounts = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.mnuExit = new System.Windows.Forms.MenuItem();
			this.nnuReport = new System.Windows.Forms.MenuItem();
			this.mnuTransPeriod = new System.Windows.Forms.MenuItem();
			this.mnuTransGroup = new System.Windows.Forms.MenuItem();
			this.mnuAbout = new System.Windows.Forms.MenuItem();
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.dataGridAccounts = new PrivEko.MyDataGrid();
			this.dataViewAccounts = new System.Data.DataView();
			this.dataGridTableStyleAccounts = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxAccountsColumnDummy = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxAccountsColumnAccount = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxAccountsColumnAmount = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dtAccounts = new System.Data.DataTable();
			this.dcAccount_Account = new System.Data.DataColumn();
			this.dcAccount_Amount = new System.Data.DataColumn();
			this.dataGridTransHdr = new PrivEko.MyDataGrid();
			this.dataViewTransactions = new System.Data.DataView();
			this.dataGridTableStyleTransHdr = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxTransHdrColumnDummy = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxTransHdrColumnDate = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxTransHdrColumnDescription = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxTransHdrColumnAmount = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dtTransact = new System.Data.DataTable();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.dataColumn7 = new System.Data.DataColumn();
			this.dataColumn8 = new System.Data.DataColumn();
			this.dataColumn9 = new System.Data.DataColumn();
			this.dataColumn10 = new System.Data.DataColumn();
			this.dataColumn12 = new System.Data.DataColumn();
			this.dataColumn11 = new System.Data.DataColumn();
			this.dataColumn14 = new System.Data.DataColumn();
			this.dataColumn15 = new System.Data.DataColumn();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.btnShowAccountTrans = new System.Windows.Forms.Button();
			this.btnShowChangeTransaction = new System.Windows.Forms.Button();
			this.btnNewTransaction = new System.Windows.Forms.Button();
			this.btnDelTrans = new System.Windows.Forms.Button();
			this.txtTotalSaldo = new System.Windows.Forms.TextBox();
			this.btnShowIncome = new System.Windows.Forms.Button();
			this.btnShowExpenses = new System.Windows.Forms.Button();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.dsPrivEko = new System.Data.DataSet();
			this.dtConfig = new System.Data.DataTable();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dtCategory = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn13 = new System.Data.DataColumn();
			this.dtPrivEkoWindows = new System.Data.DataTable();
			this.dataColumn24 = new System.Data.DataColumn();
			this.dataColumn25 = new System.Data.DataColumn();
			this.dataColumn26 = new System.Data.DataColumn();
			this.dataColumn27 = new System.Data.DataColumn();
			this.dataColumn28 = new System.Data.DataColumn();
			this.dataColumn35 = new System.Data.DataColumn();
			this.dataColumn58 = new System.Data.DataColumn();
			this.dataTable1 = new System.Data.DataTable();
			this.dataColumn46 = new System.Data.DataColumn();
			this.dataColumn47 = new System.Data.DataColumn();
			this.dataColumn48 = new System.Data.DataColumn();
			this.dataTable2 = new System.Data.DataTable();
			this.dataColumn49 = new System.Data.DataColumn();
			this.dataColumn50 = new System.Data.DataColumn();
			this.dataColumn54 = new System.Data.DataColumn();
			this.dtClocks = new System.Data.DataTable();
			this.dataColumn59 = new System.Data.DataColumn();
			this.dataColumn60 = new System.Data.DataColumn();
			this.dataColumn61 = new System.Data.DataColumn();
			this.dataColumn62 = new System.Data.DataColumn();
			this.dataColumn63 = new System.Data.DataColumn();
			this.dataColumn64 = new System.Data.DataColumn();
			this.dataColumn65 = new System.Data.DataColumn();
			this.dataColumn66 = new System.Data.DataColumn();
			this.dataColumn67 = new System.Data.DataColumn();
			this.dataColumn68 = new System.Data.DataColumn();
			this.dataColumn69 = new System.Data.DataColumn();
			this.dataColumn70 = new System.Data.DataColumn();
			this.dataColumn71 = new System.Data.DataColumn();
			this.dataColumn72 = new System.Data.DataColumn();
			this.dataColumn73 = new System.Data.DataColumn();
			this.dataColumn74 = new System.Data.DataColumn();
			this.dataColumn92 = new System.Data.DataColumn();
			this.btnShowTransfers = new System.Windows.Forms.Button();
			this.dsLog = new System.Data.DataSet();
			this.dtLog = new System.Data.DataTable();
			this.dataColumn16 = new System.Data.DataColumn();
			this.dataColumn17 = new System.Data.DataColumn();
			this.dataColumn18 = new System.Data.DataColumn();
			this.dataColumn19 = new System.Data.DataColumn();
			this.dataColumn20 = new System.Data.DataColumn();
			this.dataColumn21 = new System.Data.DataColumn();
			this.dataColumn22 = new System.Data.DataColumn();
			this.dataColumn23 = new System.Data.DataColumn();
			this.dataColumn37 = new System.Data.DataColumn();
			this.dataColumn38 = new System.Data.DataColumn();
			this.dataColumn39 = new System.Data.DataColumn();
			this.dataColumn40 = new System.Data.DataColumn();
			this.dataColumn41 = new System.Data.DataColumn();
			this.dataColumn42 = new System.Data.DataColumn();
			this.dataColumn43 = new System.Data.DataColumn();
			this.dataColumn44 = new System.Data.DataColumn();
			this.dataColumn45 = new System.Data.DataColumn();
			this.dtLogWindows = new System.Data.DataTable();
			this.dataColumn29 = new System.Data.DataColumn();
			this.dataColumn30 = new System.Data.DataColumn();
			this.dataColumn31 = new System.Data.DataColumn();
			this.dataColumn32 = new System.Data.DataColumn();
			this.dataColumn33 = new System.Data.DataColumn();
			this.dataColumn34 = new System.Data.DataColumn();
			this.dataColumn36 = new System.Data.DataColumn();
			this.dtFindWin = new System.Data.DataTable();
			this.dataColumn51 = new System.Data.DataColumn();
			this.dataColumn52 = new System.Data.DataColumn();
			this.dataColumn53 = new System.Data.DataColumn();
			this.dataTable3 = new System.Data.DataTable();
			this.dataColumn55 = new System.Data.DataColumn();
			this.dataColumn56 = new System.Data.DataColumn();
			this.dataColumn57 = new System.Data.DataColumn();
			this.dtLogClocks = new System.Data.DataTable();
			this.dataColumn75 = new System.Data.DataColumn();
			this.dataColumn76 = new System.Data.DataColumn();
			this.dataColumn77 = new System.Data.DataColumn();
			this.dataColumn78 = new System.Data.DataColumn();
			this.dataColumn79 = new System.Data.DataColumn();
			this.dataColumn80 = new System.Data.DataColumn();
			this.dataColumn81 = new System.Data.DataColumn();
			this.dataColumn82 = new System.Data.DataColumn();
			this.dataColumn83 = new System.Data.DataColumn();
			this.dataColumn84 = new System.Data.DataColumn();
			this.dataColumn85 = new System.Data.DataColumn();
			this.dataColumn86 = new System.Data.DataColumn();
			this.dataColumn87 = new System.Data.DataColumn();
			this.dataColumn88 = new System.Data.DataColumn();
			this.dataColumn89 = new System.Data.DataColumn();
			this.dataColumn90 = new System.Data.DataColumn();
			this.dataColumn91 = new System.Data.DataColumn();
			this.toolStripBtnExit = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripBtnFirst = new System.Windows.Forms.ToolStripButton();
			this.toolStripBtnPgUp = new System.Windows.Forms.ToolStripButton();
			this.toolStripBtnPrev = new System.Windows.Forms.ToolStripButton();
			this.toolStripBtnNext = new System.Windows.Forms.ToolStripButton();
			this.toolStripBtnPgDn = new System.Windows.Forms.ToolStripButton();
			this.toolStripBtnLast = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripBtnFind = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.toolStripBtnSummary = new System.Windows.Forms.ToolStripDropDownButton();
			this.ToolStripMenuItemPeriodSummary = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemCategorySummary = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripBtnClock = new System.Windows.Forms.ToolStripButton();
			((System.ComponentModel.ISupportInitialize)(this.dataGridAccounts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewAccounts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtAccounts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridTransHdr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewTransactions)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtTransact)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsPrivEko)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtConfig)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtCategory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtPrivEkoWindows)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtClocks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsLog)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtLog)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtLogWindows)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtFindWin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtLogClocks)).BeginInit();
			this.toolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuFile,
            this.nnuReport,
            this.mnuAbout});
			// 
			// mnuFile
			// 
			this.mnuFile.Index = 0;
			this.mnuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuCategory,
            this.mnuAccounts,
            this.menuItem6,
            this.mnuExit});
			resources.ApplyResources(this.mnuFile, "mnuFile");
			// 
			// mnuCategory
			// 
			this.mnuCategory.Index = 0;
			resources.ApplyResources(this.mnuCategory, "mnuCategory");
			this.mnuCategory.Click += new System.EventHandler(this.mnuCategory_Click);
			// 
			// mnuAccounts
			// 
			this.mnuAccounts.Index = 1;
			resources.ApplyResources(this.mnuAccounts, "mnuAccounts");
			this.mnuAccounts.Click += new System.EventHandler(this.mnuAccounts_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 2;
			resources.ApplyResources(this.menuItem6, "menuItem6");
			// 
			// mnuExit
			// 
			this.mnuExit.Index = 3;
			resources.ApplyResources(this.mnuExit, "mnuExit");
			this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
			// 
			// nnuReport
			// 
			this.nnuReport.Index = 1;
			this.nnuReport.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuTransPeriod,
            this.mnuTransGroup});
			resources.ApplyResources(this.nnuReport, "nnuReport");
			// 
			// mnuTransPeriod
			// 
			this.mnuTransPeriod.Index = 0;
			resources.ApplyResources(this.mnuTransPeriod, "mnuTransPeriod");
			this.mnuTransPeriod.Click += new System.EventHandler(this.mnuTransPeriod_Click);
			// 
			// mnuTransGroup
			// 
			this.mnuTransGroup.Index = 1;
			resources.ApplyResources(this.mnuTransGroup, "mnuTransGroup");
			this.mnuTransGroup.Click += new System.EventHandler(this.mnuTransGroup_Click);
			// 
			// mnuAbout
			// 
			this.mnuAbout.Index = 2;
			resources.ApplyResources(this.mnuAbout, "mnuAbout");
			this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
			// 
			// statusBar
			// 
			resources.ApplyResources(this.statusBar, "statusBar");
			this.statusBar.Name = "statusBar";
			// 
			// dataGridAccounts
			// 
			resources.ApplyResources(this.dataGridAccounts, "dataGridAccounts");
			this.dataGridAccounts.CaptionVisible = false;
			this.dataGridAccounts.DataMember = "";
			this.dataGridAccounts.DataSource = this.dataViewAccounts;
			this.dataGridAccounts.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridAccounts.Name = "dataGridAccounts";
			this.dataGridAccounts.ReadOnly = true;
			this.dataGridAccounts.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyleAccounts});
			this.dataGridAccounts.DoubleClick += new System.EventHandler(this.dataGridAccounts_DoubleClick);
			// 
			// dataViewAccounts
			// 
			this.dataViewAccounts.ApplyDefaultSort = true;
			this.dataViewAccounts.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.dataViewAccounts_ListChanged);
			// 
			// dataGridTableStyleAccounts
			// 
			this.dataGridTableStyleAccounts.DataGrid = this.dataGridAccounts;
			this.dataGridTableStyleAccounts.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTextBoxAccountsColumnDummy,
            this.dataGridTextBoxAccountsColumnAccount,
            this.dataGridTextBoxAccountsColumnAmount});
			resources.ApplyResources(this.dataGridTableStyleAccounts, "dataGridTableStyleAccounts");
			// 
			// dataGridTextBoxAccountsColumnDummy
			// 
			resources.ApplyResources(this.dataGridTextBoxAccountsColumnDummy, "dataGridTextBoxAccountsColumnDummy");
			this.dataGridTextBoxAccountsColumnDummy.FormatInfo = null;
			// 
			// dataGridTextBoxAccountsColumnAccount
			// 
			resources.ApplyResources(this.dataGridTextBoxAccountsColumnAccount, "dataGridTextBoxAccountsColumnAccount");
			this.dataGridTextBoxAccountsColumnAccount.FormatInfo = null;
			// 
			// dataGridTextBoxAccountsColumnAmount
			// 
			resources.ApplyResources(this.dataGridTextBoxAccountsColumnAmount, "dataGridTextBoxAccountsColumnAmount");
			this.dataGridTextBoxAccountsColumnAmount.FormatInfo = null;
			// 
			// dtAccounts
			// 
			this.dtAccounts.Columns.AddRange(new System.Data.DataColumn[] {
            this.dcAccount_Account,
            this.dcAccount_Amount});
			this.dtAccounts.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "Account"}, true)});
			this.dtAccounts.PrimaryKey = new System.Data.DataColumn[] {
        this.dcAccount_Account};
			this.dtAccounts.TableName = "Accounts";
			// 
			// dcAccount_Account
			// 
			this.dcAccount_Account.AllowDBNull = false;
			this.dcAccount_Account.Caption = "Account";
			this.dcAccount_Account.ColumnName = "Account";
			// 
			// dcAccount_Amount
			// 
			this.dcAccount_Amount.Caption = "Amount";
			this.dcAccount_Amount.ColumnName = "Amount";
			this.dcAccount_Amount.DataType = typeof(decimal);
			// 
			// dataGridTransHdr
			// 
			resources.ApplyResources(this.dataGridTransHdr, "dataGridTransHdr");
			this.dataGridTransHdr.CaptionVisible = false;
			this.dataGridTransHdr.DataMember = "";
			this.dataGridTransHdr.DataSource = this.dataViewTransactions;
			this.dataGridTransHdr.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTransHdr.Name = "dataGridTransHdr";
			this.dataGridTransHdr.ReadOnly = true;
			this.dataGridTransHdr.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyleTransHdr});
			this.dataGridTransHdr.Resize += new System.EventHandler(this.dataGridTransHdr_Resize);
			this.dataGridTransHdr.DoubleClick += new System.EventHandler(this.dataGridTransHdr_DoubleClick);
			// 
			// dataViewTransactions
			// 
			this.dataViewTransactions.ApplyDefaultSort = true;
			this.dataViewTransactions.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.dataViewTransactions_ListChanged);
			// 
			// dataGridTableStyleTransHdr
			// 
			this.dataGridTableStyleTransHdr.DataGrid = this.dataGridTransHdr;
			this.dataGridTableStyleTransHdr.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTextBoxTransHdrColumnDummy,
            this.dataGridTextBoxTransHdrColumnDate,
            this.dataGridTextBoxTransHdrColumnDescription,
            this.dataGridTextBoxTransHdrColumnAmount});
			resources.ApplyResources(this.dataGridTableStyleTransHdr, "dataGridTableStyleTransHdr");
			// 
			// dataGridTextBoxTransHdrColumnDummy
			// 
			resources.ApplyResources(this.dataGridTextBoxTransHdrColumnDummy, "dataGridTextBoxTransHdrColumnDummy");
			this.dataGridTextBoxTransHdrColumnDummy.FormatInfo = null;
			// 
			// dataGridTextBoxTransHdrColumnDate
			// 
			resources.ApplyResources(this.dataGridTextBoxTransHdrColumnDate, "dataGridTextBoxTransHdrColumnDate");
			this.dataGridTextBoxTransHdrColumnDate.FormatInfo = null;
			this.dataGridTextBoxTransHdrColumnDate.WidthChanged += new System.EventHandler(this.dataGridTransHdr_Resize);
			// 
			// dataGridTextBoxTransHdrColumnDescription
			// 
			resources.ApplyResources(this.dataGridTextBoxTransHdrColumnDescription, "dataGridTextBoxTransHdrColumnDescription");
			this.dataGridTextBoxTransHdrColumnDescription.FormatInfo = null;
			this.dataGridTextBoxTransHdrColumnDescription.WidthChanged += new System.EventHandler(this.dataGridTransHdr_Resize);
			// 
			// dataGridTextBoxTransHdrColumnAmount
			// 
			resources.ApplyResources(this.dataGridTextBoxTransHdrColumnAmount, "dataGridTextBoxTransHdrColumnAmount");
			this.dataGridTextBoxTransHdrColumnAmount.FormatInfo = null;
			this.dataGridTextBoxTransHdrColumnAmount.WidthChanged += new System.EventHandler(this.dataGridTransHdr_Resize);
			// 
			// dtTransact
			// 
			this.dtTransact.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn12,
            this.dataColumn11,
            this.dataColumn14,
            this.dataColumn15});
			this.dtTransact.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "TransId",
                        "TransPos"}, true)});
			this.dtTransact.PrimaryKey = new System.Data.DataColumn[] {
        this.dataColumn3,
        this.dataColumn4};
			this.dtTransact.TableName = "Transactions";
			// 
			// dataColumn3
			// 
			this.dataColumn3.AllowDBNull = false;
			this.dataColumn3.ColumnName = "TransId";
			this.dataColumn3.DataType = typeof(int);
			// 
			// dataColumn4
			// 
			this.dataColumn4.AllowDBNull = false;
			this.dataColumn4.ColumnName = "TransPos";
			this.dataColumn4.DataType = typeof(short);
			// 
			// dataColumn5
			// 
			this.dataColumn5.ColumnName = "TransDate";
			this.dataColumn5.DataType = typeof(System.DateTime);
			// 
			// dataColumn6
			// 
			this.dataColumn6.ColumnName = "Account";
			// 
			// dataColumn7
			// 
			this.dataColumn7.ColumnName = "CategoryTxt";
			// 
			// dataColumn8
			// 
			this.dataColumn8.ColumnName = "Amount";
			this.dataColumn8.DataType = typeof(decimal);
			// 
			// dataColumn9
			// 
			this.dataColumn9.ColumnName = "Description";
			// 
			// dataColumn10
			// 
			this.dataColumn10.ColumnName = "UpdDate";
			this.dataColumn10.DataType = typeof(System.DateTime);
			// 
			// dataColumn12
			// 
			this.dataColumn12.ColumnName = "TransTyp";
			// 
			// dataColumn11
			// 
			this.dataColumn11.ColumnName = "TransferAmount";
			this.dataColumn11.DataType = typeof(decimal);
			// 
			// dataColumn14
			// 
			this.dataColumn14.ColumnName = "AccountFrom";
			// 
			// dataColumn15
			// 
			this.dataColumn15.ColumnName = "AccountTo";
			// 
			// timer
			// 
			this.timer.Enabled = true;
			this.timer.Interval = 1000;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// btnShowAccountTrans
			// 
			resources.ApplyResources(this.btnShowAccountTrans, "btnShowAccountTrans");
			this.btnShowAccountTrans.Name = "btnShowAccountTrans";
			this.btnShowAccountTrans.Click += new System.EventHandler(this.btnShowAccountTrans_Click);
			// 
			// btnShowChangeTransaction
			// 
			resources.ApplyResources(this.btnShowChangeTransaction, "btnShowChangeTransaction");
			this.btnShowChangeTransaction.Name = "btnShowChangeTransaction";
			this.btnShowChangeTransaction.Click += new System.EventHandler(this.btnShowChangeTransaction_Click);
			// 
			// btnNewTransaction
			// 
			resources.ApplyResources(this.btnNewTransaction, "btnNewTransaction");
			this.btnNewTransaction.Name = "btnNewTransaction";
			this.btnNewTransaction.Click += new System.EventHandler(this.btnNewTransaction_Click);
			// 
			// btnDelTrans
			// 
			resources.ApplyResources(this.btnDelTrans, "btnDelTrans");
			this.btnDelTrans.Name = "btnDelTrans";
			this.btnDelTrans.Click += new System.EventHandler(this.btnDelTrans_Click);
			// 
			// txtTotalSaldo
			// 
			resources.ApplyResources(this.txtTotalSaldo, "txtTotalSaldo");
			this.txtTotalSaldo.Name = "txtTotalSaldo";
			this.txtTotalSaldo.TabStop = false;
			this.txtTotalSaldo.Enter += new System.EventHandler(this.txtTotalSaldo_Enter);
			// 
			// btnShowIncome
			// 
			resources.ApplyResources(this.btnShowIncome, "btnShowIncome");
			this.btnShowIncome.Name = "btnShowIncome";
			this.btnShowIncome.Click += new System.EventHandler(this.btnShowIncome_Click);
			// 
			// btnShowExpenses
			// 
			resources.ApplyResources(this.btnShowExpenses, "btnShowExpenses");
			this.btnShowExpenses.Name = "btnShowExpenses";
			this.btnShowExpenses.Click += new System.EventHandler(this.btnShowExpenses_Click);
			// 
			// pictureBox
			// 
			resources.ApplyResources(this.pictureBox, "pictureBox");
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.TabStop = false;
			this.pictureBox.Click += new System.EventHandler(this.pictureBox_Click);
			// 
			// dsPrivEko
			// 
			this.dsPrivEko.DataSetName = "PrivEko";
			this.dsPrivEko.Locale = new System.Globalization.CultureInfo("sv-SE");
			this.dsPrivEko.Tables.AddRange(new System.Data.DataTable[] {
            this.dtAccounts,
            this.dtConfig,
            this.dtCategory,
            this.dtTransact,
            this.dtPrivEkoWindows,
            this.dataTable1,
            this.dataTable2,
            this.dtClocks});
			// 
			// dtConfig
			// 
			this.dtConfig.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn2});
			this.dtConfig.TableName = "Config";
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "MaxTransId";
			this.dataColumn2.DataType = typeof(int);
			// 
			// dtCategory
			// 
			this.dtCategory.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn13});
			this.dtCategory.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "CategoryTxt"}, true)});
			this.dtCategory.PrimaryKey = new System.Data.DataColumn[] {
        this.dataColumn1};
			this.dtCategory.TableName = "Category";
			// 
			// dataColumn1
			// 
			this.dataColumn1.AllowDBNull = false;
			this.dataColumn1.ColumnName = "CategoryTxt";
			// 
			// dataColumn13
			// 
			this.dataColumn13.ColumnName = "CategoryTyp";
			// 
			// dtPrivEkoWindows
			// 
			this.dtPrivEkoWindows.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn24,
            this.dataColumn25,
            this.dataColumn26,
            this.dataColumn27,
            this.dataColumn28,
            this.dataColumn35,
            this.dataColumn58});
			this.dtPrivEkoWindows.TableName = "Windows";
			// 
			// dataColumn24
			// 
			this.dataColumn24.ColumnName = "Name";
			// 
			// dataColumn25
			// 
			this.dataColumn25.ColumnName = "Xpos";
			this.dataColumn25.DataType = typeof(int);
			// 
			// dataColumn26
			// 
			this.dataColumn26.ColumnName = "Ypos";
			this.dataColumn26.DataType = typeof(int);
			// 
			// dataColumn27
			// 
			this.dataColumn27.ColumnName = "Width";
			this.dataColumn27.DataType = typeof(int);
			// 
			// dataColumn28
			// 
			this.dataColumn28.ColumnName = "Height";
			this.dataColumn28.DataType = typeof(int);
			// 
			// dataColumn35
			// 
			this.dataColumn35.ColumnName = "ExtraInfo";
			// 
			// dataColumn58
			// 
			this.dataColumn58.ColumnName = "Closed";
			this.dataColumn58.DataType = typeof(bool);
			// 
			// dataTable1
			// 
			this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn46,
            this.dataColumn47,
            this.dataColumn48});
			this.dataTable1.TableName = "FindWin";
			// 
			// dataColumn46
			// 
			this.dataColumn46.ColumnName = "Title";
			// 
			// dataColumn47
			// 
			this.dataColumn47.ColumnName = "Xpos";
			this.dataColumn47.DataType = typeof(int);
			// 
			// dataColumn48
			// 
			this.dataColumn48.ColumnName = "Ypos";
			this.dataColumn48.DataType = typeof(int);
			// 
			// dataTable2
			// 
			this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn49,
            this.dataColumn50,
            this.dataColumn54});
			this.dataTable2.TableName = "Dialogs";
			// 
			// dataColumn49
			// 
			this.dataColumn49.ColumnName = "Name";
			// 
			// dataColumn50
			// 
			this.dataColumn50.ColumnName = "Xpos";
			this.dataColumn50.DataType = typeof(int);
			// 
			// dataColumn54
			// 
			this.dataColumn54.ColumnName = "Ypos";
			this.dataColumn54.DataType = typeof(int);
			// 
			// dtClocks
			// 
			this.dtClocks.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn59,
            this.dataColumn60,
            this.dataColumn61,
            this.dataColumn62,
            this.dataColumn63,
            this.dataColumn64,
            this.dataColumn65,
            this.dataColumn66,
            this.dataColumn67,
            this.dataColumn68,
            this.dataColumn69,
            this.dataColumn70,
            this.dataColumn71,
            this.dataColumn72,
            this.dataColumn73,
            this.dataColumn74,
            this.dataColumn92});
			this.dtClocks.TableName = "Clocks";
			// 
			// dataColumn59
			// 
			this.dataColumn59.ColumnName = "Xpos";
			this.dataColumn59.DataType = typeof(int);
			// 
			// dataColumn60
			// 
			this.dataColumn60.ColumnName = "Ypos";
			this.dataColumn60.DataType = typeof(int);
			// 
			// dataColumn61
			// 
			this.dataColumn61.ColumnName = "Width";
			this.dataColumn61.DataType = typeof(int);
			// 
			// dataColumn62
			// 
			this.dataColumn62.ColumnName = "Height";
			this.dataColumn62.DataType = typeof(int);
			// 
			// dataColumn63
			// 
			this.dataColumn63.ColumnName = "EUclock";
			this.dataColumn63.DataType = typeof(bool);
			// 
			// dataColumn64
			// 
			this.dataColumn64.ColumnName = "ShowSecondHand";
			this.dataColumn64.DataType = typeof(bool);
			// 
			// dataColumn65
			// 
			this.dataColumn65.ColumnName = "UpdatesPerSecond";
			this.dataColumn65.DataType = typeof(int);
			// 
			// dataColumn66
			// 
			this.dataColumn66.ColumnName = "BackColor";
			this.dataColumn66.DataType = typeof(int);
			// 
			// dataColumn67
			// 
			this.dataColumn67.ColumnName = "BorderColor";
			this.dataColumn67.DataType = typeof(int);
			// 
			// dataColumn68
			// 
			this.dataColumn68.ColumnName = "FaceColor";
			this.dataColumn68.DataType = typeof(int);
			// 
			// dataColumn69
			// 
			this.dataColumn69.ColumnName = "ScaleColor";
			this.dataColumn69.DataType = typeof(int);
			// 
			// dataColumn70
			// 
			this.dataColumn70.ColumnName = "LabelsColor";
			this.dataColumn70.DataType = typeof(int);
			// 
			// dataColumn71
			// 
			this.dataColumn71.ColumnName = "TextColor";
			this.dataColumn71.DataType = typeof(int);
			// 
			// dataColumn72
			// 
			this.dataColumn72.ColumnName = "HourHandColor";
			this.dataColumn72.DataType = typeof(int);
			// 
			// dataColumn73
			// 
			this.dataColumn73.ColumnName = "MinuteHandColor";
			this.dataColumn73.DataType = typeof(int);
			// 
			// dataColumn74
			// 
			this.dataColumn74.ColumnName = "SecondHandColor";
			this.dataColumn74.DataType = typeof(int);
			// 
			// dataColumn92
			// 
			this.dataColumn92.ColumnName = "Closed";
			this.dataColumn92.DataType = typeof(bool);
			// 
			// btnShowTransfers
			// 
			resources.ApplyResources(this.btnShowTransfers, "btnShowTransfers");
			this.btnShowTransfers.Name = "btnShowTransfers";
			this.btnShowTransfers.Click += new System.EventHandler(this.btnShowTransfers_Click);
			// 
			// dsLog
			// 
			this.dsLog.DataSetName = "NewDataSet";
			this.dsLog.Locale = new System.Globalization.CultureInfo("sv-SE");
			this.dsLog.Tables.AddRange(new System.Data.DataTable[] {
            this.dtLog,
            this.dtLogWindows,
            this.dtFindWin,
            this.dataTable3,
            this.dtLogClocks});
			// 
			// dtLog
			// 
			this.dtLog.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn16,
            this.dataColumn17,
            this.dataColumn18,
            this.dataColumn19,
            this.dataColumn20,
            this.dataColumn21,
            this.dataColumn22,
            this.dataColumn23,
            this.dataColumn37,
            this.dataColumn38,
            this.dataColumn39,
            this.dataColumn40,
            this.dataColumn41,
            this.dataColumn42,
            this.dataColumn43,
            this.dataColumn44,
            this.dataColumn45});
			this.dtLog.TableName = "Log";
			// 
			// dataColumn16
			// 
			this.dataColumn16.ColumnName = "Action";
			// 
			// dataColumn17
			// 
			this.dataColumn17.ColumnName = "TransId";
			this.dataColumn17.DataType = typeof(int);
			// 
			// dataColumn18
			// 
			this.dataColumn18.ColumnName = "Account";
			// 
			// dataColumn19
			// 
			this.dataColumn19.ColumnName = "Amount";
			this.dataColumn19.DataType = typeof(decimal);
			// 
			// dataColumn20
			// 
			this.dataColumn20.ColumnName = "TransDate";
			this.dataColumn20.DataType = typeof(System.DateTime);
			// 
			// dataColumn21
			// 
			this.dataColumn21.ColumnName = "CategoryTxt";
			// 
			// dataColumn22
			// 
			this.dataColumn22.ColumnName = "Description";
			// 
			// dataColumn23
			// 
			this.dataColumn23.ColumnName = "UpdDate";
			// 
			// dataColumn37
			// 
			this.dataColumn37.ColumnName = "TransPos";
			this.dataColumn37.DataType = typeof(int);
			// 
			// dataColumn38
			// 
			this.dataColumn38.ColumnName = "TransTyp";
			// 
			// dataColumn39
			// 
			this.dataColumn39.ColumnName = "TransferAmount";
			this.dataColumn39.DataType = typeof(decimal);
			// 
			// dataColumn40
			// 
			this.dataColumn40.ColumnName = "AccountFrom";
			// 
			// dataColumn41
			// 
			this.dataColumn41.ColumnName = "AccountTo";
			// 
			// dataColumn42
			// 
			this.dataColumn42.ColumnName = "CategoryTyp";
			// 
			// dataColumn43
			// 
			this.dataColumn43.ColumnName = "MaxTransId";
			this.dataColumn43.DataType = typeof(int);
			// 
			// dataColumn44
			// 
			this.dataColumn44.ColumnName = "OldCategoryTxt";
			// 
			// dataColumn45
			// 
			this.dataColumn45.ColumnName = "OldAccount";
			// 
			// dtLogWindows
			// 
			this.dtLogWindows.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn29,
            this.dataColumn30,
            this.dataColumn31,
            this.dataColumn32,
            this.dataColumn33,
            this.dataColumn34,
            this.dataColumn36});
			this.dtLogWindows.TableName = "Windows";
			// 
			// dataColumn29
			// 
			this.dataColumn29.ColumnName = "Closed";
			this.dataColumn29.DataType = typeof(bool);
			// 
			// dataColumn30
			// 
			this.dataColumn30.ColumnName = "Name";
			// 
			// dataColumn31
			// 
			this.dataColumn31.ColumnName = "Xpos";
			this.dataColumn31.DataType = typeof(int);
			// 
			// dataColumn32
			// 
			this.dataColumn32.ColumnName = "Ypos";
			this.dataColumn32.DataType = typeof(int);
			// 
			// dataColumn33
			// 
			this.dataColumn33.ColumnName = "Width";
			this.dataColumn33.DataType = typeof(int);
			// 
			// dataColumn34
			// 
			this.dataColumn34.ColumnName = "Height";
			this.dataColumn34.DataType = typeof(int);
			// 
			// dataColumn36
			// 
			this.dataColumn36.ColumnName = "ExtraInfo";
			// 
			// dtFindWin
			// 
			this.dtFindWin.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn51,
            this.dataColumn52,
            this.dataColumn53});
			this.dtFindWin.TableName = "FindWin";
			// 
			// dataColumn51
			// 
			this.dataColumn51.ColumnName = "Title";
			// 
			// dataColumn52
			// 
			this.dataColumn52.ColumnName = "Xpos";
			this.dataColumn52.DataType = typeof(int);
			// 
			// dataColumn53
			// 
			this.dataColumn53.ColumnName = "Ypos";
			this.dataColumn53.DataType = typeof(int);
			// 
			// dataTable3
			// 
			this.dataTable3.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn55,
            this.dataColumn56,
            this.dataColumn57});
			this.dataTable3.TableName = "Dialogs";
			// 
			// dataColumn55
			// 
			this.dataColumn55.ColumnName = "Name";
			// 
			// dataColumn56
			// 
			this.dataColumn56.ColumnName = "Xpos";
			this.dataColumn56.DataType = typeof(int);
			// 
			// dataColumn57
			// 
			this.dataColumn57.ColumnName = "Ypos";
			this.dataColumn57.DataType = typeof(int);
			// 
			// dtLogClocks
			// 
			this.dtLogClocks.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn75,
            this.dataColumn76,
            this.dataColumn77,
            this.dataColumn78,
            this.dataColumn79,
            this.dataColumn80,
            this.dataColumn81,
            this.dataColumn82,
            this.dataColumn83,
            this.dataColumn84,
            this.dataColumn85,
            this.dataColumn86,
            this.dataColumn87,
            this.dataColumn88,
            this.dataColumn89,
            this.dataColumn90,
            this.dataColumn91});
			this.dtLogClocks.TableName = "Clocks";
			// 
			// dataColumn75
			// 
			this.dataColumn75.ColumnName = "Xpos";
			this.dataColumn75.DataType = typeof(int);
			// 
			// dataColumn76
			// 
			this.dataColumn76.ColumnName = "Ypos";
			this.dataColumn76.DataType = typeof(int);
			// 
			// dataColumn77
			// 
			this.dataColumn77.ColumnName = "Width";
			this.dataColumn77.DataType = typeof(int);
			// 
			// dataColumn78
			// 
			this.dataColumn78.ColumnName = "Height";
			this.dataColumn78.DataType = typeof(int);
			// 
			// dataColumn79
			// 
			this.dataColumn79.ColumnName = "EUClock";
			this.dataColumn79.DataType = typeof(bool);
			// 
			// dataColumn80
			// 
			this.dataColumn80.ColumnName = "ShowSecondHand";
			this.dataColumn80.DataType = typeof(bool);
			// 
			// dataColumn81
			// 
			this.dataColumn81.ColumnName = "UpdatesPerSecond";
			this.dataColumn81.DataType = typeof(int);
			// 
			// dataColumn82
			// 
			this.dataColumn82.ColumnName = "BackColor";
			this.dataColumn82.DataType = typeof(int);
			// 
			// dataColumn83
			// 
			this.dataColumn83.ColumnName = "BorderColor";
			this.dataColumn83.DataType = typeof(int);
			// 
			// dataColumn84
			// 
			this.dataColumn84.ColumnName = "FaceColor";
			this.dataColumn84.DataType = typeof(int);
			// 
			// dataColumn85
			// 
			this.dataColumn85.ColumnName = "ScaleColor";
			this.dataColumn85.DataType = typeof(int);
			// 
			// dataColumn86
			// 
			this.dataColumn86.ColumnName = "LabelsColor";
			this.dataColumn86.DataType = typeof(int);
			// 
			// dataColumn87
			// 
			this.dataColumn87.ColumnName = "TextColor";
			this.dataColumn87.DataType = typeof(int);
			// 
			// dataColumn88
			// 
			this.dataColumn88.ColumnName = "HourHandColor";
			this.dataColumn88.DataType = typeof(int);
			// 
			// dataColumn89
			// 
			this.dataColumn89.ColumnName = "MinuteHandColor";
			this.dataColumn89.DataType = typeof(int);
			// 
			// dataColumn90
			// 
			this.dataColumn90.ColumnName = "SecondHandColor";
			this.dataColumn90.DataType = typeof(int);
			// 
			// dataColumn91
			// 
			this.dataColumn91.ColumnName = "Closed";
			this.dataColumn91.DataType = typeof(bool);
			// 
			// toolStripBtnExit
			// 
			this.toolStripBtnExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.toolStripBtnExit, "toolStripBtnExit");
			this.toolStripBtnExit.Name = "toolStripBtnExit";
			this.toolStripBtnExit.Click += new System.EventHandler(this.toolStripBtnExit_Click);
			// 
			// toolStripSeparator1
			// 
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			this.toolStripSeparator1.ForeColor = System.Drawing.SystemColors.Control;
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			// 
			// toolStripBtnFirst
			// 
			this.toolStripBtnFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.toolStripBtnFirst, "toolStripBtnFirst");
			this.toolStripBtnFirst.Name = "toolStripBtnFirst";
			this.toolStripBtnFirst.Click += new System.EventHandler(this.toolStripBtnFirst_Click);
			// 
			// toolStripBtnPgUp
			// 
			this.toolStripBtnPgUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.toolStripBtnPgUp, "toolStripBtnPgUp");
			this.toolStripBtnPgUp.Name = "toolStripBtnPgUp";
			this.toolStripBtnPgUp.Click += new System.EventHandler(this.toolStripBtnPgUp_Click);
			// 
			// toolStripBtnPrev
			// 
			this.toolStripBtnPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.toolStripBtnPrev, "toolStripBtnPrev");
			this.toolStripBtnPrev.Name = "toolStripBtnPrev";
			this.toolStripBtnPrev.Click += new System.EventHandler(this.toolStripBtnPrev_Click);
			// 
			// toolStripBtnNext
			// 
			this.toolStripBtnNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.toolStripBtnNext, "toolStripBtnNext");
			this.toolStripBtnNext.Name = "toolStripBtnNext";
			this.toolStripBtnNext.Click += new System.EventHandler(this.toolStripBtnNext_Click);
			// 
			// toolStripBtnPgDn
			// 
			this.toolStripBtnPgDn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.toolStripBtnPgDn, "toolStripBtnPgDn");
			this.toolStripBtnPgDn.Name = "toolStripBtnPgDn";
			this.toolStripBtnPgDn.Click += new System.EventHandler(this.toolStripBtnPgDn_Click);
			// 
			// toolStripBtnLast
			// 
			this.toolStripBtnLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.toolStripBtnLast, "toolStripBtnLast");
			this.toolStripBtnLast.Name = "toolStripBtnLast";
			this.toolStripBtnLast.Click += new System.EventHandler(this.toolStripBtnLast_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			this.toolStripSeparator2.ForeColor = System.Drawing.SystemColors.Control;
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			// 
			// toolStripBtnFind
			// 
			this.toolStripBtnFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.toolStripBtnFind, "toolStripBtnFind");
			this.toolStripBtnFind.Name = "toolStripBtnFind";
			this.toolStripBtnFind.Click += new System.EventHandler(this.toolStripBtnFind_Click);
			// 
			// toolStripSeparator9
			// 
			resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			// 
			// toolStripSeparator15
			// 
			resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
			this.toolStripSeparator15.Name = "toolStripSeparator15";
			// 
			// toolStrip
			// 
			this.toolStrip.CanOverflow = false;
			this.toolStrip.ImageScalingSize = new System.Drawing.Size(18, 18);
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnExit,
            this.toolStripSeparator1,
            this.toolStripBtnFirst,
            this.toolStripBtnPgUp,
            this.toolStripBtnPrev,
            this.toolStripBtnNext,
            this.toolStripBtnPgDn,
            this.toolStripBtnLast,
            this.toolStripSeparator2,
            this.toolStripBtnFind,
            this.toolStripSeparator9,
            this.toolStripBtnSummary,
            this.toolStripSeparator15,
            this.toolStripBtnClock});
			this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			resources.ApplyResources(this.toolStrip, "toolStrip");
			this.toolStrip.Name = "toolStrip";
			// 
			// toolStripBtnSummary
			// 
			this.toolStripBtnSummary.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnSummary.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemPeriodSummary,
            this.ToolStripMenuItemCategorySummary});
			resources.ApplyResources(this.toolStripBtnSummary, "toolStripBtnSummary");
			this.toolStripBtnSummary.Name = "toolStripBtnSummary";
			// 
			// ToolStripMenuItemPeriodSummary
			// 
			this.ToolStripMenuItemPeriodSummary.Name = "ToolStripMenuItemPeriodSummary";
			resources.ApplyResources(this.ToolStripMenuItemPeriodSummary, "ToolStripMenuItemPeriodSummary");
			this.ToolStripMenuItemPeriodSummary.Click += new System.EventHandler(this.PeriodSummaryToolStripMenuItem_Click);
			// 
			// ToolStripMenuItemCategorySummary
			// 
			this.ToolStripMenuItemCategorySummary.Name = "ToolStripMenuItemCategorySummary";
			resources.ApplyResources(this.ToolStripMenuItemCategorySummary, "ToolStripMenuItemCategorySummary");
			this.ToolStripMenuItemCategorySummary.Click += new System.EventHandler(this.CategorySummaryToolStripMenuItem_Click);
			// 
			// toolStripBtnClock
			// 
			this.toolStripBtnClock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.toolStripBtnClock, "toolStripBtnClock");
			this.toolStripBtnClock.Name = "toolStripBtnClock";
			this.toolStripBtnClock.Click += new System.EventHandler(this.toolStripBtnClock_Click);
			// 
			// frmMain
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.toolStrip);
			this.Controls.Add(this.btnShowTransfers);
			this.Controls.Add(this.pictureBox);
			this.Controls.Add(this.btnShowExpenses);
			this.Controls.Add(this.btnShowIncome);
			this.Controls.Add(this.txtTotalSaldo);
			this.Controls.Add(this.btnDelTrans);
			this.Controls.Add(this.btnNewTransaction);
			this.Controls.Add(this.btnShowChangeTransaction);
			this.Controls.Add(this.btnShowAccountTrans);
			this.Controls.Add(this.statusBar);
			this.Controls.Add(this.dataGridAccounts);
			this.Controls.Add(this.dataGridTransHdr);
			this.Menu = this.mainMenu;
			this.Name = "frmMain";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
			this.Resize += new System.EventHandler(this.frmMain_Resize);
			this.Move += new System.EventHandler(this.frmMain_Move);
			this.Load += new System.EventHandler(this.frmMain_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGridAccounts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewAccounts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtAccounts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridTransHdr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewTransactions)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtTransact)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsPrivEko)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtConfig)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtCategory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtPrivEkoWindows)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtClocks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsLog)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtLog)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtLogWindows)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtFindWin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtLogClocks)).EndInit();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Windows Forms needs the UI thread to run in a single-threaded apartment.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new frmMain());
		}

		/// <summary>
		/// Fires every 1000 ms and writes the current local time into the status bar, formatted by
		/// the current culture.
		/// </summary>
		private void timer_Tick(object sender, System.EventArgs e)
		{
			statusBar.Text = DateTime.Now.ToString();
		}

		private void mnuExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void dataGridTransHdr_Resize(object sender, System.EventArgs e)
		{
			// Both widths follow the form's width. For example, an 800-pixel form gives the
			// account column 547 and the description column 477. This handler runs on grid resize
			// and on a width change of any of the three transaction columns.
			dataGridTextBoxAccountsColumnAccount.Width = Width - 253;
			dataGridTextBoxTransHdrColumnDescription.Width = Width - 323;
		}

		private void dataGridTransHdr_DoubleClick(object sender, System.EventArgs e)
		{
			ShowChangeTransaction();
		}

		/// <summary>
		/// Focus is passed on to the transaction grid, so the total box never keeps focus.
		/// </summary>
		private void txtTotalSaldo_Enter(object sender, System.EventArgs e)
		{
			dataGridTransHdr.Focus();
		}

		/// <summary>
		/// Sums every account balance into the total box, formatted "N" in the current culture. If
		/// any Amount cannot be converted (DBNull throws InvalidCastException), the exception is
		/// dropped and the box keeps its previous text.
		/// </summary>
		private void txtTotalSaldoUpd()
		{
			try
			{
				// Example: balances of 1200 and -300.5 sum to 899.5. The "N" format then adds
				// group separators and the culture's decimal digits.
				decimal dec = 0;
				foreach (DataRow dr in dtAccounts.Rows)
				{
					dec += Convert.ToDecimal(dr["Amount"]);
				}
				txtTotalSaldo.Text = dec.ToString("N");
			}
			catch
			{
			}
		}

		private void btnShowAccountTrans_Click(object sender, System.EventArgs e)
		{
			ShowAccountTrans();
		}

		/// <summary>
		/// Passing -1 marks a window opened by the user, not one restored from a saved layout row.
		/// </summary>
		private void ShowAccountTrans()
		{
			// The grid is bound to dataViewAccounts, so its current row index addresses the same
			// row in that sorted view. It is -1 when the list is empty.
			if (dataGridAccounts.CurrentRowIndex >= 0)
			{
				new PrivEko.frmAccountTrans(dsPrivEko, dsLog, Convert.ToString(dataViewAccounts[dataGridAccounts.CurrentRowIndex]["Account"]), -1);
			}
		}

		private void dataGridAccounts_DoubleClick(object sender, System.EventArgs e)
		{
			ShowAccountTrans();
		}

		/// <summary>
		/// Passes the type text "Inkomst". The Expenses button passes "Utlägg", the same
		/// CategoryTyp that the first-run category gets.
		/// </summary>
		private void btnShowIncome_Click(object sender, System.EventArgs e)
		{
			new PrivEko.frmExpenseIncome(dsPrivEko, dsLog, "Inkomst", "", "", -1);
		}

		private void btnShowExpenses_Click(object sender, System.EventArgs e)
		{
			new PrivEko.frmExpenseIncome(dsPrivEko, dsLog, "Utlägg", "", "", -1);
		}

		private void btnShowChangeTransaction_Click(object sender, System.EventArgs e)
		{
			ShowChangeTransaction();
		}

		/// <summary>
		/// Opens the register form for the selected TransId. NewTransaction passes -1 in the same
		/// place.
		/// </summary>
		private void ShowChangeTransaction()
		{
			// CurrentRowIndex is -1 when the list is empty.
			if (dataGridTransHdr.CurrentRowIndex >= 0)
			{
				new PrivEko.frmRegTransaction(Convert.ToInt32(dataViewTransactions[dataGridTransHdr.CurrentRowIndex]["TransId"]),
					0, dataGridTransHdr, dsPrivEko, dsLog);
			}
		}

		/// <summary>
		/// The menu item and a click on the picture both open the about form with dsLog only.
		/// </summary>
		private void mnuAbout_Click(object sender, System.EventArgs e)
		{
			new PrivEko.frmAbout(dsLog);
		}

		private void pictureBox_Click(object sender, System.EventArgs e)
		{
			new PrivEko.frmAbout(dsLog);
		}

		private void btnNewTransaction_Click(object sender, System.EventArgs e)
		{
			NewTransaction();
		}

		private void NewTransaction()
		{
			// Same call as ShowChangeTransaction, but with -1 where the selected TransId goes.
			new PrivEko.frmRegTransaction(-1, 0, dataGridTransHdr, dsPrivEko, dsLog);
		}

		private void btnDelTrans_Click(object sender, System.EventArgs e)
		{
			DeleteTrancaction();
		}

		/// <summary>
		/// Deletes every row sharing the selected TransId and takes each row's Amount back out of
		/// its account. Rows without an Account leave balances untouched. An empty list asks nothing.
		/// </summary>
		private void DeleteTrancaction()
		{
			// The && keeps the question from appearing when no row is selected.
			if (dataGridTransHdr.CurrentRowIndex >= 0 && MessageBox.Show(this, "Vill Du ta bort denna Transaktion", "Privat Ekonomi",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
				DataRow dr;
				// TransId is an int column, so its text can go into the Select filter without
				// quotes.
				String transId = Convert.ToString(dataViewTransactions[dataGridTransHdr.CurrentRowIndex]["TransId"]);
				// Select returns an array, so removing rows inside the loop does not disturb the
				// iteration.
				DataRow[] trans = dsPrivEko.Tables["Transactions"].Select("TransId = " + transId);
				for (int i = 0; i < trans.Length; i++)
				{
					if (!trans[i].IsNull("Account"))
					{
						// Account rows are found by key. This relies on the row's Account naming
						// an existing account.
						DataRow acc = dsPrivEko.Tables["Accounts"].Rows.Find(Convert.ToString(trans[i]["Account"]));
						// For example, a balance of 500 and a row amount of -200 leave 700. The
						// journal records the resulting balance rather than the difference, so
						// replaying Upd_Account_Amount sets the value instead of applying it
						// twice.
						acc["Amount"] = Convert.ToDecimal(acc["Amount"]) - Convert.ToDecimal(trans[i]["Amount"]);
						dr = dsLog.Tables["Log"].NewRow();
						dr["Action"] = "Upd_Account_Amount";
						dr["Account"] = Convert.ToString(acc["Account"]);
						dr["Amount"] = Convert.ToString(acc["Amount"]);
						dsLog.Tables["Log"].Rows.Add(dr);
					}
					// Rows.Remove takes the row out of the table at once. That raises ListChanged
					// on the transaction view, which refreshes the grid.
					dsPrivEko.Tables["Transactions"].Rows.Remove(trans[i]);
				}
				// This entry is logged after the balance rows, so replay restores the balances
				// first and then drops the transaction, in the same order used here.
				dr = dsLog.Tables["Log"].NewRow();
				dr["Action"] = "Del_Transaction";
				dr["TransId"] = transId;
				dsLog.Tables["Log"].Rows.Add(dr);
				// The journal is written once, after all of this deletion's log rows are in place.
				dsLog.WriteXml(Application.StartupPath + "\\PrivEko.Log.xml");
				// Keep the selection near the removed line, one row up unless it was already the
				// first row.
				int pos = dataGridTransHdr.CurrentRowIndex;
				if (pos > 0)
				{
					pos--;
				}
				// Example: a current index of 3 selects row 2, while an index of 0 stays 0.
				dataGridTransHdr.selectGridRow(pos);
			}
		}

		/// <summary>
		/// Each balance change in dtAccounts, such as the ones DeleteTrancaction makes, passes
		/// through here. The total therefore follows every account edit, not only additions and
		/// removals.
		/// </summary>
		private void dataViewAccounts_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			try
			{
				// Errors from the grid's row refresh are ignored, so the total below is still
				// recalculated on every change to the accounts view.
				dataGridAccounts.dataModyfied(e.NewIndex);
			}
			catch
			{
			}
			txtTotalSaldoUpd();
		}

		/// <summary>
		/// Opened with empty strings and -1. This is the same constructor the restore loop calls
		/// with a row index.
		/// </summary>
		private void btnShowTransfers_Click(object sender, System.EventArgs e)
		{
			new PrivEko.frmTransfers(dsPrivEko, dsLog, "", "", -1);
		}

		private void frmMain_Load(object sender, System.EventArgs e)
		{
			if (dsPrivEko.Tables["Windows"].Rows.Count > 0)
			{
				// Position is clamped to 0 so a saved negative offset cannot place the window
				// above or left of the screen origin. Width and Height are taken as saved.
				Top = Math.Max(0, Convert.ToInt32(dsPrivEko.Tables["Windows"].Rows[0]["Ypos"]));
				Left = Math.Max(0, Convert.ToInt32(dsPrivEko.Tables["Windows"].Rows[0]["Xpos"]));
				Width = Convert.ToInt32(dsPrivEko.Tables["Windows"].Rows[0]["Width"]);
				Height = Convert.ToInt32(dsPrivEko.Tables["Windows"].Rows[0]["Height"]);
			}
			// Setting MinimumSize after the saved size enlarges a smaller window. For example, a
			// saved 400×300 becomes 560×524.
			MinimumSize = new System.Drawing.Size (560, 524);
		}

		/// <summary>
		/// Applies the journal's actions to dsPrivEko in the order they were logged. Actions not
		/// listed in the switch are skipped.
		/// </summary>
		private void RecreateTransactionsFromLog()
		{
			// ReadXml adds the journal's rows into dsLog, which holds nothing yet at this point in
			// the constructor. The constructor clears them again after replay.
			dsLog.ReadXml(Application.StartupPath + "\\PrivEko.Log.xml");
			for (int i = 0; i < dsLog.Tables["Log"].Rows.Count; i++)
			{
				DataRow dr = dsLog.Tables["Log"].Rows[i];
				DataRow dr1;
				DataView dv;
				DataRow[] trans;
				// Each case finds its target by primary key: categories by CategoryTxt, accounts
				// by Account, and transactions by TransId through Select.
				switch (Convert.ToString(dr["Action"]))
				{
					// Only the category row is removed. Transactions keep whatever CategoryTxt
					// they hold.
					case "Del_Category":
						dr1 = dsPrivEko.Tables["Category"].Rows.Find(Convert.ToString(dr["CategoryTxt"]));
						dsPrivEko.Tables["Category"].Rows.Remove(dr1);
						break;
					case "Upd_Category":
						// The table's DefaultView is used as a scratch view. It is a separate
						// object from dataViewTransactions, so the main grid's filter and sort
						// stay as set.
						dv = dsPrivEko.Tables["Transactions"].DefaultView;
						// Single quotes are doubled so a name containing ' still forms a valid
						// filter string.
						dv.RowFilter = "CategoryTxt = '" + Convert.ToString(dr["OldCategoryTxt"]).Replace("'", "''") + "'";
						// Each assignment moves the row out of the filtered view, so Count falls
						// and the loop ends once no row holds the old name. It runs only when the
						// name changed: an unchanged name keeps the row in the view. Transactions
						// are renamed before the category row, whose key is still looked up by the
						// old text.
						if (Convert.ToString(dr["OldCategoryTxt"]) != Convert.ToString(dr["CategoryTxt"]))
						{
							while (dv.Count > 0)
							{
								dv[0]["CategoryTxt"] = Convert.ToString(dr["CategoryTxt"]);
							}
						}
						dr1 = dsPrivEko.Tables["Category"].Rows.Find(Convert.ToString(dr["OldCategoryTxt"]));
						dr1["CategoryTyp"] = dr["CategoryTyp"];
						dr1["CategoryTxt"] = dr["CategoryTxt"];
						break;
					case "Add_Category":
						dr1 = dsPrivEko.Tables["Category"].NewRow();
						dr1["CategoryTyp"] = dr["CategoryTyp"];
						dr1["CategoryTxt"] = dr["CategoryTxt"];
						dsPrivEko.Tables["Category"].Rows.Add(dr1);
						break;
					// Only the account row is removed. Transactions naming the account are left
					// unchanged.
					case "Del_Account":
						dr1 = dsPrivEko.Tables["Accounts"].Rows.Find(Convert.ToString(dr["Account"]));
						dsPrivEko.Tables["Accounts"].Rows.Remove(dr1);
						break;
					case "Upd_Account":
						// Example: renaming Bank to Spar rewrites a payment row whose Account is
						// Bank and a transfer row whose AccountFrom is Bank. Then the account row
						// found under Bank takes the key Spar.
						dv = dsPrivEko.Tables["Transactions"].DefaultView;
						// A renamed account is replaced in all three account columns of the
						// transactions: Account, AccountFrom and AccountTo, when the name changed.
						// Then its own row gets the new name and the logged balance.
						if (Convert.ToString(dr["OldAccount"]) != Convert.ToString(dr["Account"]))
						{
							dv.RowFilter = "Account = '" + Convert.ToString(dr["OldAccount"]).Replace("'", "''") + "'";
							while (dv.Count > 0)
							{
								dv[0]["Account"] = Convert.ToString(dr["Account"]);
							}
							dv.RowFilter = "AccountFrom = '" + Convert.ToString(dr["OldAccount"]).Replace("'", "''") + "'";
							while (dv.Count > 0)
							{
								dv[0]["AccountFrom"] = Convert.ToString(dr["Account"]);
							}
							dv.RowFilter = "AccountTo = '" + Convert.ToString(dr["OldAccount"]).Replace("'", "''") + "'";
							while (dv.Count > 0)
							{
								dv[0]["AccountTo"] = Convert.ToString(dr["Account"]);
							}
						}
						dr1 = dsPrivEko.Tables["Accounts"].Rows.Find(Convert.ToString(dr["OldAccount"]));
						dr1["Account"] = dr["Account"];
						dr1["Amount"] = dr["Amount"];
						break;
					// The new account row takes the Amount logged with it as its starting balance.
					case "Add_Account":
						dr1 = dsPrivEko.Tables["Accounts"].NewRow();
						dr1["Account"] = dr["Account"];
						dr1["Amount"] = dr["Amount"];
						dsPrivEko.Tables["Accounts"].Rows.Add(dr1);
						break;
					case "Upd_Account_Amount":
						dr1 = dsPrivEko.Tables["Accounts"].Rows.Find(Convert.ToString(dr["Account"]));
						// The logged Amount is the balance after the change, so it overwrites the
						// current value rather than adding to it.
						dr1["Amount"] = dr["Amount"];
						break;
					case "Upd_MaxTransId":
						// Config row 0 takes the logged MaxTransId as it stands, with no
						// comparison to the current value.
						dsPrivEko.Tables["Config"].Rows[0]["MaxTransId"] = dr["MaxTransId"];
						break;
					// Balances are not touched here. The Upd_Account_Amount rows logged before
					// this action carry the resulting balances.
					case "Del_Transaction":
						trans = dsPrivEko.Tables["Transactions"].Select("TransId = " + Convert.ToString(dr["TransId"]));
						for (int j = 0; j < trans.Length; j++)
						{
							dsPrivEko.Tables["Transactions"].Rows.Remove(trans[j]);
						}
						break;
					case "Add_Transaction":
						// Every transaction column is copied from the log row. TransPos is int in
						// the journal and short here, and the DataColumn converts it on
						// assignment.
						dr1 = dsPrivEko.Tables["Transactions"].NewRow();
						dr1["TransId"] = dr["TransId"];
						dr1["Account"] = dr["Account"];
						dr1["Amount"] = dr["Amount"];
						dr1["TransDate"] = dr["TransDate"];
						dr1["CategoryTxt"] = dr["CategoryTxt"];
						dr1["Description"] = dr["Description"];
						dr1["UpdDate"] = dr["UpdDate"];
						dr1["TransPos"] = dr["TransPos"];
						dr1["TransTyp"] = dr["TransTyp"];
						dr1["TransferAmount"] = dr["TransferAmount"];
						dr1["AccountFrom"] = dr["AccountFrom"];
						dr1["AccountTo"] = dr["AccountTo"];
						dsPrivEko.Tables["Transactions"].Rows.Add(dr1);
						break;
				}
			}
		}

		private void frmMain_Move(object sender, System.EventArgs e)
		{
			// Each move writes the whole journal to disk, not just the in-memory row.
			logWindowStatus();
		}

		private void frmMain_Resize(object sender, System.EventArgs e)
		{
			logWindowStatus();
		}

		/// <summary>
		/// Every Move and Resize rewrites the journal with this form's position and size in Windows
		/// row 0.
		/// </summary>
		private void logWindowStatus()
		{
			// After frmMain_FormClosed has saved the ledger and deleted the journal, this guard
			// stops a late Move or Resize from writing a new journal. Such a file would be
			// replayed at the next start.
			if (!formClosed)
			{
				// Row 0 exists because the constructor either copied the saved layout or added a
				// row for this form.
				dsLog.Tables["Windows"].Rows[0]["Width"] = Size.Width;
				dsLog.Tables["Windows"].Rows[0]["Height"] = Size.Height;
				dsLog.Tables["Windows"].Rows[0]["Xpos"] = Location.X;
				dsLog.Tables["Windows"].Rows[0]["Ypos"] = Location.Y; 
				dsLog.WriteXml(Application.StartupPath + "\\PrivEko.Log.xml");
			}
		}

		private void mnuCategory_Click(object sender, System.EventArgs e)
		{
			new PrivEko.frmGrupps(dsPrivEko, dsLog, -1);
		}

		private void mnuAccounts_Click(object sender, System.EventArgs e)
		{
			new PrivEko.frmAccounts(dsPrivEko, dsLog, -1);
		}

		private void toolStripBtnExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The toolbar acts on the accounts grid only while it has focus. Any other active control
		/// sends the action to the transaction grid. The same rule is used by the navigation
		/// buttons below.
		/// </summary>
		private void toolStripBtnFind_Click(object sender, System.EventArgs e)
		{
			// The grid is chosen by the focused control's Name string, so renaming
			// dataGridAccounts would send every toolbar action to the transaction grid.
			MyDataGrid mdg;
			if (this.ActiveControl.Name == "dataGridAccounts")
			{
				mdg = dataGridAccounts;
			}
			else
			{
				mdg = dataGridTransHdr;
			}
			// FindText receives dsLog, the dataset that holds the FindWin layout table.
			mdg.FindText(dsLog);
		}

		private void toolStripBtnFirst_Click(object sender, System.EventArgs e)
		{
			MyDataGrid mdg;
			if (this.ActiveControl.Name == "dataGridAccounts")
			{
				mdg = dataGridAccounts;
			}
			else
			{
				mdg = dataGridTransHdr;
			}
			mdg.FirstRow();
		}

		private void toolStripBtnPgUp_Click(object sender, System.EventArgs e)
		{
			MyDataGrid mdg;
			if (this.ActiveControl.Name == "dataGridAccounts")
			{
				mdg = dataGridAccounts;
			}
			else
			{
				mdg = dataGridTransHdr;
			}
			mdg.PgUp();
		}

		private void toolStripBtnPrev_Click(object sender, System.EventArgs e)
		{
			MyDataGrid mdg;
			if (this.ActiveControl.Name == "dataGridAccounts")
			{
				mdg = dataGridAccounts;
			}
			else
			{
				mdg = dataGridTransHdr;
			}
			mdg.PrevRow();
		}

		private void toolStripBtnNext_Click(object sender, System.EventArgs e)
		{
			MyDataGrid mdg;
			if (this.ActiveControl.Name == "dataGridAccounts")
			{
				mdg = dataGridAccounts;
			}
			else
			{
				mdg = dataGridTransHdr;
			}
			mdg.NextRow();
		}

		private void toolStripBtnPgDn_Click(object sender, System.EventArgs e)
		{
			MyDataGrid mdg;
			if (this.ActiveControl.Name == "dataGridAccounts")
			{
				mdg = dataGridAccounts;
			}
			else
			{
				mdg = dataGridTransHdr;
			}
			mdg.PgDn();
		}

		private void toolStripBtnLast_Click(object sender, System.EventArgs e)
		{
			MyDataGrid mdg;
			if (this.ActiveControl.Name == "dataGridAccounts")
			{
				mdg = dataGridAccounts;
			}
			else
			{
				mdg = dataGridTransHdr;
			}
			mdg.LastRow();
		}

		private void toolStripBtnSummary_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Errors from the row refresh are ignored, as for the accounts view, but no total depends
		/// on this view.
		/// </summary>
		private void dataViewTransactions_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			try
			{
				dataGridTransHdr.dataModyfied(e.NewIndex);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Passes -1, like the other forms opened on demand.
		/// </summary>
		private void PeriodSummary()
		{
			new PrivEko.frmPeriodSummary(dsPrivEko, dsLog, -1);
		}

		private void GroupSummary()
		{
			new PrivEko.frmCategorySummary(dsPrivEko, dsLog, -1);
		}

		private void PeriodSummaryToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			PeriodSummary();
		}

		private void CategorySummaryToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			GroupSummary();
		}

		/// <summary>
		/// Clocks opened here pass -1. Only clocks restored in the constructor get a row index.
		/// </summary>
		private void toolStripBtnClock_Click(object sender, System.EventArgs e)
		{
			new PrivEko.frmClock(dsLog, -1);
		}

		/// <summary>
		/// Copies the layout tables from dsLog back into dsPrivEko, replacing the previous rows in
		/// table order so row 0 stays this form. It then saves the ledger and removes the journal.
		/// </summary>
		private void frmMain_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Clearing first drops any windows the ledger had that dsLog no longer lists, and
			// leaves the row order equal to dsLog's, with row 0 as this form.
			dsPrivEko.Tables["Windows"].Rows.Clear();
			for (int i = 0; i < dsLog.Tables["Windows"].Rows.Count; i++)
			{
				DataRow dr = dsPrivEko.Tables["Windows"].NewRow();
				dr["Name"] = dsLog.Tables["Windows"].Rows[i]["Name"];
				dr["Xpos"] = dsLog.Tables["Windows"].Rows[i]["Xpos"];
				dr["Ypos"] = dsLog.Tables["Windows"].Rows[i]["Ypos"];
				dr["Width"] = dsLog.Tables["Windows"].Rows[i]["Width"];
				dr["Height"] = dsLog.Tables["Windows"].Rows[i]["Height"];
				dr["Closed"] = dsLog.Tables["Windows"].Rows[i]["Closed"];
				// ExtraInfo is copied only for the two windows that are reopened with it.
				if (Convert.ToString(dsLog.Tables["Windows"].Rows[i]["Name"]) == "frmAccountTrans"
					|| Convert.ToString(dsLog.Tables["Windows"].Rows[i]["Name"]) == "frmExpenseIncome")
				{
					dr["ExtraInfo"] = Convert.ToString(dsLog.Tables["Windows"].Rows[i]["ExtraInfo"]);
				}
				dsPrivEko.Tables["Windows"].Rows.Add(dr);
			}

			dsPrivEko.Tables["FindWin"].Rows.Clear();
			for (int i = 0; i < dsLog.Tables["FindWin"].Rows.Count; i++)
			{
				DataRow dr = dsPrivEko.Tables["FindWin"].NewRow();
				dr["Title"] = dsLog.Tables["FindWin"].Rows[i]["Title"];
				dr["Xpos"] = dsLog.Tables["FindWin"].Rows[i]["Xpos"];
				dr["Ypos"] = dsLog.Tables["FindWin"].Rows[i]["Ypos"];
				dsPrivEko.Tables["FindWin"].Rows.Add(dr);
			}

			dsPrivEko.Tables["Dialogs"].Rows.Clear();
			for (int i = 0; i < dsLog.Tables["Dialogs"].Rows.Count; i++)
			{
				DataRow dr = dsPrivEko.Tables["Dialogs"].NewRow();
				dr["Name"] = dsLog.Tables["Dialogs"].Rows[i]["Name"];
				dr["Xpos"] = dsLog.Tables["Dialogs"].Rows[i]["Xpos"];
				dr["Ypos"] = dsLog.Tables["Dialogs"].Rows[i]["Ypos"];
				dsPrivEko.Tables["Dialogs"].Rows.Add(dr);
			}

			// Closed flags are copied as well, so a clock shut during the run stays shut at the
			// next start.
			dsPrivEko.Tables["Clocks"].Rows.Clear();
			for (int i = 0; i < dsLog.Tables["Clocks"].Rows.Count; i++)
			{
				DataRow dr = dsPrivEko.Tables["Clocks"].NewRow();
				dr["Xpos"] = dsLog.Tables["Clocks"].Rows[i]["Xpos"];
				dr["Ypos"] = dsLog.Tables["Clocks"].Rows[i]["Ypos"];
				dr["Width"] = dsLog.Tables["Clocks"].Rows[i]["Width"];
				dr["Height"] = dsLog.Tables["Clocks"].Rows[i]["Height"];
				dr["Closed"] = dsLog.Tables["Clocks"].Rows[i]["Closed"];
				dr["EUclock"] = dsLog.Tables["Clocks"].Rows[i]["EUclock"];
				dr["ShowSecondHand"] = dsLog.Tables["Clocks"].Rows[i]["ShowSecondHand"];
				dr["UpdatesPerSecond"] = dsLog.Tables["Clocks"].Rows[i]["UpdatesPerSecond"];
				dr["BackColor"] = dsLog.Tables["Clocks"].Rows[i]["BackColor"];
				dr["BorderColor"] = dsLog.Tables["Clocks"].Rows[i]["BorderColor"];
				dr["FaceColor"] = dsLog.Tables["Clocks"].Rows[i]["FaceColor"];
				dr["ScaleColor"] = dsLog.Tables["Clocks"].Rows[i]["ScaleColor"];
				dr["LabelsColor"] = dsLog.Tables["Clocks"].Rows[i]["LabelsColor"];
				dr["TextColor"] = dsLog.Tables["Clocks"].Rows[i]["TextColor"];
				dr["HourHandColor"] = dsLog.Tables["Clocks"].Rows[i]["HourHandColor"];
				dr["MinuteHandColor"] = dsLog.Tables["Clocks"].Rows[i]["MinuteHandColor"];
				dr["SecondHandColor"] = dsLog.Tables["Clocks"].Rows[i]["SecondHandColor"];
				dsPrivEko.Tables["Clocks"].Rows.Add(dr);
			}

			// The main file is written before the journal is deleted. If the write throws, the
			// journal stays on disk and is replayed at the next start.
			dsPrivEko.WriteXml(Application.StartupPath + "\\PrivEko.xml");

			// The existence check skips the delete when no journal file is present.
			if (System.IO.File.Exists(Application.StartupPath + "\\PrivEko.Log.xml"))
			{
				System.IO.File.Delete(Application.StartupPath + "\\PrivEko.Log.xml");
			}

			// Set last so logWindowStatus stops writing the journal that was just deleted.
			formClosed = true;
		}

		/// <summary>
		/// The menu opens the same period summary as the toolbar's drop-down item.
		/// </summary>
		private void mnuTransPeriod_Click(object sender, System.EventArgs e)
		{
			PeriodSummary();
		}

		/// <summary>
		/// The menu opens the same category summary as the toolbar's drop-down item.
		/// </summary>
		private void mnuTransGroup_Click(object sender, System.EventArgs e)
		{
			GroupSummary();
		}
		
	}
}
