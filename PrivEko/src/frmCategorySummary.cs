/*
 * Shows income, expenses and transfers for a chosen period, summed per category in three read-only
 * grids, with a total under each grid and a period balance. Three DataViews filter the shared
 * Transactions table by type and date. Whenever SetFilter changes their RowFilter, or the
 * underlying rows change, each view's ListChanged handler empties its table in the temporary
 * dataset and refills it with one row per category; the grid shows that table through a second
 * view. Both date pickers call DateChanged, so picking a new period rebuilds all three summaries.
 * A button or a double-click on a grid opens a detail form limited to the selected category and
 * the same date filter, and the toolbar moves through or searches whichever grid has focus.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
namespace PrivEko
{
	/// <summary>
	/// Class: frmCategorySummary.
	///
	/// </summary>
	public class frmCategorySummary : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ToolStrip toolStrip;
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
		/// <summary>
		/// The three grids show the per-category tables in dsTmp, not the raw transactions.
		/// </summary>
		private PrivEko.MyDataGrid dataGridIncome;
		private PrivEko.MyDataGrid dataGridExpenses;
		private System.Windows.Forms.DateTimePicker dateFrom;
		private System.Windows.Forms.Label lblFrom;
		private System.Windows.Forms.DateTimePicker dateTo;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.Label lblIncomst;
		private System.Windows.Forms.Label lblExpenses;
		private System.Windows.Forms.Label lblTransfers;
		private System.Windows.Forms.TextBox txtTotalIncome;
		private System.Windows.Forms.TextBox txtTotalExpenses;
		private System.Windows.Forms.TextBox txtSaldo;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnShowTransfers;
		private System.Windows.Forms.Button btnShowExpenses;
		private System.Windows.Forms.Button btnShowIncome;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button btnClose;
		private PrivEko.MyDataGrid dataGridTransfers;
		/// <summary>
		/// These three views all read the Transactions table of dsPrivEko and differ only in the
		/// row filter that SetFilter gives them; their ListChanged handlers do the summing.
		/// </summary>
		public System.Data.DataView dataViewTransfers;
		public System.Data.DataView dataViewIncome;
		public System.Data.DataView dataViewExpenses;
		/// <summary>
		/// Holds the designer-created components so that Dispose can release them together.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Data.DataSet dsPrivEko;
		private System.Data.DataSet dsLog;
		protected int windowNr;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyleTransfers;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyleExpenses;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyleIncome;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridIncomeTextBoxColumnDummy;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridIncomeTextBoxColumnCategoryTxt;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridIncomeTextBoxColumnAmount;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTransfersTextBoxColumnDummy;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTransfersTextBoxColumnCategoryTxt;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTransfersTextBoxColumnTransferAmount;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridExpensesTextBoxColumnDummy;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridExpensesTextBoxColumnCategoryTxt;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridExpensesTextBoxColumnAmount;
		/// <summary>
		/// Date condition shared by the three views and by the detail forms. Only SetFilter
		/// rebuilds it, so it always matches the current pickers.
		/// </summary>
		private string DateFilter;
		/// <summary>
		/// Views over the temporary summary tables, one per grid. Row indexes in the grids refer to
		/// these views.
		/// </summary>
		public System.Data.DataView dataViewIncomeCategories;
		public System.Data.DataView dataViewExpensesCategories;
		public System.Data.DataView dataViewTransfersCategories;
		/// <summary>
		/// Holds the Income, Expenses and Transfers summary tables. Each has CategoryTxt as its
		/// primary key and a decimal Amount column.
		/// </summary>
		private System.Data.DataSet dsTmp;
		private System.Data.DataTable dtExpenses;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataTable dtIncome;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataTable dataTable1;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn6;
		private System.Windows.Forms.TextBox txtTotalTransfers;
		/// <summary>
		/// Readable form of the period, appended to the captions of the detail forms.
		/// </summary>
		private string DateCaption;
		/// <summary>
		/// Creat an instance of this class and show the form.
		/// </summary>
		/// <param name="DsPrivEko">The "Privat Ekonomi" dataset.</param>
		/// <param name="DsLog">The "Privat Ekonomi log" dataset.</param>
		/// <param name="WinNr">The window number.</param>
		public frmCategorySummary(System.Data.DataSet DsPrivEko, System.Data.DataSet DsLog, int WinNr)
		{
			// Required for Windows Form Designer support
			InitializeComponent();

			// Both datasets are kept so that they can be passed on to the detail and about forms.
			dsPrivEko = DsPrivEko;
			dsLog = DsLog;
			// The Table is set before SetFilter runs, so the first row filter applies to real
			// transaction data.
			dataViewIncome.Table = dsPrivEko.Tables["Transactions"];
			dataViewExpenses.Table = dsPrivEko.Tables["Transactions"];
			dataViewTransfers.Table = dsPrivEko.Tables["Transactions"];
			// The first filter is built from the picker defaults. The date assignments further
			// down raise DateChanged, which rebuilds it for the real period.
			SetFilter();

			// Initiate my datagrid
			this.dataGridIncome.InitializeMyDataGrid(btnClose, btnShowIncome, "Inkomst");
			// Each grid receives the button before it and the button after it in the tab order,
			// which MyDataGrid uses for navigation.
			this.dataGridExpenses.InitializeMyDataGrid(btnShowIncome, btnShowExpenses, "Utlägg");
			// The transfers grid comes last, with the close button following it in tab order.
			this.dataGridTransfers.InitializeMyDataGrid(btnShowExpenses, btnShowTransfers, "Överföring");
			// From date
			if(DateTime.Now.Day < 25)
				dateFrom.Value = DateTime.Now.AddDays(-DateTime.Now.Day);
			else
				dateFrom.Value = DateTime.Now;
			// Moves to the first day of the month: day d minus (d-1) days.
			dateFrom.Value = dateFrom.Value.AddDays(-dateFrom.Value.Day+1);
			// To date
			dateTo.Value = dateFrom.Value.AddDays(DateTime.DaysInMonth(dateFrom.Value.Year, dateFrom.Value.Month)-1);
			// Open the window
			this.Show();
		}

		/// <summary>
		/// Release the resources used by the class.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Releases the views, tables and dataset registered in components.
				if(components != null) components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCategorySummary));
			this.toolStrip = new System.Windows.Forms.ToolStrip();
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
			this.dateFrom = new System.Windows.Forms.DateTimePicker();
			this.lblFrom = new System.Windows.Forms.Label();
			this.dateTo = new System.Windows.Forms.DateTimePicker();
			this.lblTo = new System.Windows.Forms.Label();
			this.lblIncomst = new System.Windows.Forms.Label();
			this.lblExpenses = new System.Windows.Forms.Label();
			this.lblTransfers = new System.Windows.Forms.Label();
			this.txtTotalIncome = new System.Windows.Forms.TextBox();
			this.txtTotalExpenses = new System.Windows.Forms.TextBox();
			this.txtSaldo = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.btnShowTransfers = new System.Windows.Forms.Button();
			this.btnShowExpenses = new System.Windows.Forms.Button();
			this.btnShowIncome = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.dataViewTransfers = new System.Data.DataView();
			this.dataViewIncome = new System.Data.DataView();
			this.dataViewExpenses = new System.Data.DataView();
			this.dataViewTransfersCategories = new System.Data.DataView();
			this.dataTable1 = new System.Data.DataTable();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.dataViewExpensesCategories = new System.Data.DataView();
			this.dtExpenses = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataViewIncomeCategories = new System.Data.DataView();
			this.dtIncome = new System.Data.DataTable();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dsTmp = new System.Data.DataSet();
			this.dataGridTransfers = new PrivEko.MyDataGrid();
			this.dataGridTableStyleTransfers = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTransfersTextBoxColumnDummy = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTransfersTextBoxColumnCategoryTxt = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTransfersTextBoxColumnTransferAmount = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridExpenses = new PrivEko.MyDataGrid();
			this.dataGridTableStyleExpenses = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridExpensesTextBoxColumnDummy = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridExpensesTextBoxColumnCategoryTxt = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridExpensesTextBoxColumnAmount = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridIncome = new PrivEko.MyDataGrid();
			this.dataGridTableStyleIncome = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridIncomeTextBoxColumnDummy = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridIncomeTextBoxColumnCategoryTxt = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridIncomeTextBoxColumnAmount = new System.Windows.Forms.DataGridTextBoxColumn();
			this.txtTotalTransfers = new System.Windows.Forms.TextBox();
			this.toolStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewTransfers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewIncome)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewExpenses)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewTransfersCategories)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewExpensesCategories)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtExpenses)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewIncomeCategories)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtIncome)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsTmp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridTransfers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridExpenses)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridIncome)).BeginInit();
			this.SuspendLayout();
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
            this.toolStripBtnFind});
			this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.toolStrip.Location = new System.Drawing.Point(0, 0);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Padding = new System.Windows.Forms.Padding(0);
			this.toolStrip.Size = new System.Drawing.Size(789, 29);
			this.toolStrip.TabIndex = 15;
			// 
			// toolStripBtnExit
			// 
			this.toolStripBtnExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnExit.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnExit.Image")));
			this.toolStripBtnExit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnExit.Name = "toolStripBtnExit";
			this.toolStripBtnExit.Size = new System.Drawing.Size(23, 22);
			this.toolStripBtnExit.Text = "toolStripBtnExit";
			this.toolStripBtnExit.ToolTipText = "Avsluta/Säng";
			this.toolStripBtnExit.Click += new System.EventHandler(this.toolStripBtnExit_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.AutoSize = false;
			this.toolStripSeparator1.ForeColor = System.Drawing.SystemColors.Control;
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(16, 29);
			// 
			// toolStripBtnFirst
			// 
			this.toolStripBtnFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnFirst.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnFirst.Image")));
			this.toolStripBtnFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnFirst.Name = "toolStripBtnFirst";
			this.toolStripBtnFirst.Size = new System.Drawing.Size(23, 22);
			this.toolStripBtnFirst.ToolTipText = "Första post";
			this.toolStripBtnFirst.Click += new System.EventHandler(this.toolStripBtnFirst_Click);
			// 
			// toolStripBtnPgUp
			// 
			this.toolStripBtnPgUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnPgUp.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnPgUp.Image")));
			this.toolStripBtnPgUp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnPgUp.Name = "toolStripBtnPgUp";
			this.toolStripBtnPgUp.Size = new System.Drawing.Size(23, 22);
			this.toolStripBtnPgUp.ToolTipText = "Föregående sida";
			this.toolStripBtnPgUp.Click += new System.EventHandler(this.toolStripBtnPgUp_Click);
			// 
			// toolStripBtnPrev
			// 
			this.toolStripBtnPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnPrev.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnPrev.Image")));
			this.toolStripBtnPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnPrev.Name = "toolStripBtnPrev";
			this.toolStripBtnPrev.Size = new System.Drawing.Size(23, 22);
			this.toolStripBtnPrev.ToolTipText = "Föregående post";
			this.toolStripBtnPrev.Click += new System.EventHandler(this.toolStripBtnPrev_Click);
			// 
			// toolStripBtnNext
			// 
			this.toolStripBtnNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnNext.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnNext.Image")));
			this.toolStripBtnNext.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnNext.Name = "toolStripBtnNext";
			this.toolStripBtnNext.Size = new System.Drawing.Size(23, 22);
			this.toolStripBtnNext.ToolTipText = "Nästa post";
			this.toolStripBtnNext.Click += new System.EventHandler(this.toolStripBtnNext_Click);
			// 
			// toolStripBtnPgDn
			// 
			this.toolStripBtnPgDn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnPgDn.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnPgDn.Image")));
			this.toolStripBtnPgDn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnPgDn.Name = "toolStripBtnPgDn";
			this.toolStripBtnPgDn.Size = new System.Drawing.Size(23, 22);
			this.toolStripBtnPgDn.ToolTipText = "Nästa sida";
			this.toolStripBtnPgDn.Click += new System.EventHandler(this.toolStripBtnPgDn_Click);
			// 
			// toolStripBtnLast
			// 
			this.toolStripBtnLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnLast.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnLast.Image")));
			this.toolStripBtnLast.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnLast.Name = "toolStripBtnLast";
			this.toolStripBtnLast.Size = new System.Drawing.Size(23, 22);
			this.toolStripBtnLast.ToolTipText = "Sista post";
			this.toolStripBtnLast.Click += new System.EventHandler(this.toolStripBtnLast_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.toolStripSeparator2.AutoSize = false;
			this.toolStripSeparator2.ForeColor = System.Drawing.SystemColors.Control;
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(18, 29);
			// 
			// toolStripBtnFind
			// 
			this.toolStripBtnFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnFind.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnFind.Image")));
			this.toolStripBtnFind.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnFind.Name = "toolStripBtnFind";
			this.toolStripBtnFind.Size = new System.Drawing.Size(23, 22);
			this.toolStripBtnFind.ToolTipText = "Sök text";
			this.toolStripBtnFind.Click += new System.EventHandler(this.toolStripBtnFind_Click);
			// 
			// dateFrom
			// 
			this.dateFrom.CustomFormat = "yyyy-mm-dd";
			this.dateFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateFrom.Location = new System.Drawing.Point(166, 38);
			this.dateFrom.Name = "dateFrom";
			this.dateFrom.Size = new System.Drawing.Size(88, 20);
			this.dateFrom.TabIndex = 0;
			this.dateFrom.ValueChanged += new System.EventHandler(this.DateChanged);
			// 
			// lblFrom
			// 
			this.lblFrom.Location = new System.Drawing.Point(84, 40);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(90, 16);
			this.lblFrom.TabIndex = 20;
			this.lblFrom.Text = "From och med";
			// 
			// dateTo
			// 
			this.dateTo.CustomFormat = "yyyy-mm-dd";
			this.dateTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTo.Location = new System.Drawing.Point(361, 38);
			this.dateTo.Name = "dateTo";
			this.dateTo.Size = new System.Drawing.Size(88, 20);
			this.dateTo.TabIndex = 1;
			this.dateTo.ValueChanged += new System.EventHandler(this.DateChanged);
			// 
			// lblTo
			// 
			this.lblTo.Location = new System.Drawing.Point(286, 40);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(70, 16);
			this.lblTo.TabIndex = 22;
			this.lblTo.Text = "Till och med";
			// 
			// lblIncomst
			// 
			this.lblIncomst.AutoSize = true;
			this.lblIncomst.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblIncomst.Location = new System.Drawing.Point(8, 46);
			this.lblIncomst.Name = "lblIncomst";
			this.lblIncomst.Size = new System.Drawing.Size(43, 13);
			this.lblIncomst.TabIndex = 23;
			this.lblIncomst.Text = "Intäkter";
			// 
			// lblExpenses
			// 
			this.lblExpenses.AutoSize = true;
			this.lblExpenses.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblExpenses.Location = new System.Drawing.Point(8, 196);
			this.lblExpenses.Name = "lblExpenses";
			this.lblExpenses.Size = new System.Drawing.Size(38, 13);
			this.lblExpenses.TabIndex = 24;
			this.lblExpenses.Text = "Utlägg";
			// 
			// lblTransfers
			// 
			this.lblTransfers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblTransfers.AutoSize = true;
			this.lblTransfers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTransfers.Location = new System.Drawing.Point(8, 348);
			this.lblTransfers.Name = "lblTransfers";
			this.lblTransfers.Size = new System.Drawing.Size(65, 13);
			this.lblTransfers.TabIndex = 25;
			this.lblTransfers.Text = "Överföringar";
			// 
			// txtTotalIncome
			// 
			this.txtTotalIncome.Location = new System.Drawing.Point(573, 189);
			this.txtTotalIncome.Name = "txtTotalIncome";
			this.txtTotalIncome.Size = new System.Drawing.Size(80, 20);
			this.txtTotalIncome.TabIndex = 26;
			this.txtTotalIncome.TabStop = false;
			this.txtTotalIncome.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTotalIncome.WordWrap = false;
			// 
			// txtTotalExpenses
			// 
			this.txtTotalExpenses.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txtTotalExpenses.Location = new System.Drawing.Point(573, 339);
			this.txtTotalExpenses.Name = "txtTotalExpenses";
			this.txtTotalExpenses.Size = new System.Drawing.Size(80, 20);
			this.txtTotalExpenses.TabIndex = 27;
			this.txtTotalExpenses.TabStop = false;
			this.txtTotalExpenses.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTotalExpenses.WordWrap = false;
			// 
			// txtSaldo
			// 
			this.txtSaldo.Location = new System.Drawing.Point(573, 37);
			this.txtSaldo.Name = "txtSaldo";
			this.txtSaldo.Size = new System.Drawing.Size(80, 20);
			this.txtSaldo.TabIndex = 28;
			this.txtSaldo.TabStop = false;
			this.txtSaldo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtSaldo.WordWrap = false;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(499, 39);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(62, 13);
			this.label4.TabIndex = 29;
			this.label4.Text = "Periodsaldo";
			// 
			// btnShowTransfers
			// 
			this.btnShowTransfers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnShowTransfers.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnShowTransfers.Location = new System.Drawing.Point(676, 376);
			this.btnShowTransfers.Name = "btnShowTransfers";
			this.btnShowTransfers.Size = new System.Drawing.Size(108, 28);
			this.btnShowTransfers.TabIndex = 7;
			this.btnShowTransfers.Text = "Visa &överföring";
			this.btnShowTransfers.Click += new System.EventHandler(this.btnShowTransfers_Click);
			// 
			// btnShowExpenses
			// 
			this.btnShowExpenses.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnShowExpenses.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnShowExpenses.Location = new System.Drawing.Point(676, 222);
			this.btnShowExpenses.Name = "btnShowExpenses";
			this.btnShowExpenses.Size = new System.Drawing.Size(108, 28);
			this.btnShowExpenses.TabIndex = 5;
			this.btnShowExpenses.Text = "Visa &utlägg";
			this.btnShowExpenses.Click += new System.EventHandler(this.btnShowExpenses_Click);
			// 
			// btnShowIncome
			// 
			this.btnShowIncome.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnShowIncome.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnShowIncome.Location = new System.Drawing.Point(676, 75);
			this.btnShowIncome.Name = "btnShowIncome";
			this.btnShowIncome.Size = new System.Drawing.Size(108, 28);
			this.btnShowIncome.TabIndex = 3;
			this.btnShowIncome.Text = "Visa &intäkt";
			this.btnShowIncome.Click += new System.EventHandler(this.btnShowIncome_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(710, 139);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 32);
			this.pictureBox1.TabIndex = 34;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnClose.Location = new System.Drawing.Point(676, 430);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(108, 28);
			this.btnClose.TabIndex = 8;
			this.btnClose.Text = "&Stäng";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// dataViewTransfers
			// 
			this.dataViewTransfers.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.dataViewTransfers_ListChanged);
			// 
			// dataViewIncome
			// 
			this.dataViewIncome.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.dataViewIncome_ListChanged);
			// 
			// dataViewExpenses
			// 
			this.dataViewExpenses.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.dataViewExpenses_ListChanged);
			// 
			// dataViewTransfersCategories
			// 
			this.dataViewTransfersCategories.Table = this.dataTable1;
			// 
			// dataTable1
			// 
			this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn5,
            this.dataColumn6});
			this.dataTable1.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "CategoryTxt"}, true)});
			this.dataTable1.PrimaryKey = new System.Data.DataColumn[] {
        this.dataColumn5};
			this.dataTable1.TableName = "Transfers";
			// 
			// dataColumn5
			// 
			this.dataColumn5.AllowDBNull = false;
			this.dataColumn5.ColumnName = "CategoryTxt";
			// 
			// dataColumn6
			// 
			this.dataColumn6.ColumnName = "Amount";
			this.dataColumn6.DataType = typeof(decimal);
			// 
			// dataViewExpensesCategories
			// 
			this.dataViewExpensesCategories.Table = this.dtExpenses;
			// 
			// dtExpenses
			// 
			this.dtExpenses.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2});
			this.dtExpenses.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "CategoryTxt"}, true)});
			this.dtExpenses.PrimaryKey = new System.Data.DataColumn[] {
        this.dataColumn1};
			this.dtExpenses.TableName = "Expenses";
			// 
			// dataColumn1
			// 
			this.dataColumn1.AllowDBNull = false;
			this.dataColumn1.ColumnName = "CategoryTxt";
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "Amount";
			this.dataColumn2.DataType = typeof(decimal);
			// 
			// dataViewIncomeCategories
			// 
			this.dataViewIncomeCategories.Table = this.dtIncome;
			// 
			// dtIncome
			// 
			this.dtIncome.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn3,
            this.dataColumn4});
			this.dtIncome.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "CategoryTxt"}, true)});
			this.dtIncome.PrimaryKey = new System.Data.DataColumn[] {
        this.dataColumn3};
			this.dtIncome.TableName = "Income";
			// 
			// dataColumn3
			// 
			this.dataColumn3.AllowDBNull = false;
			this.dataColumn3.ColumnName = "CategoryTxt";
			// 
			// dataColumn4
			// 
			this.dataColumn4.ColumnName = "Amount";
			this.dataColumn4.DataType = typeof(decimal);
			// 
			// dsTmp
			// 
			this.dsTmp.DataSetName = "TmpDataSet";
			this.dsTmp.Tables.AddRange(new System.Data.DataTable[] {
            this.dtExpenses,
            this.dtIncome,
            this.dataTable1});
			// 
			// dataGridTransfers
			// 
			this.dataGridTransfers.CaptionVisible = false;
			this.dataGridTransfers.DataMember = "";
			this.dataGridTransfers.DataSource = this.dataViewTransfersCategories;
			this.dataGridTransfers.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTransfers.Location = new System.Drawing.Point(0, 365);
			this.dataGridTransfers.Name = "dataGridTransfers";
			this.dataGridTransfers.ReadOnly = true;
			this.dataGridTransfers.RowHeadersVisible = false;
			this.dataGridTransfers.Size = new System.Drawing.Size(671, 92);
			this.dataGridTransfers.TabIndex = 6;
			this.dataGridTransfers.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyleTransfers});
			this.dataGridTransfers.DoubleClick += new System.EventHandler(this.dataGridTransfers_DoubleClick);
			// 
			// dataGridTableStyleTransfers
			// 
			this.dataGridTableStyleTransfers.DataGrid = this.dataGridTransfers;
			this.dataGridTableStyleTransfers.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTransfersTextBoxColumnDummy,
            this.dataGridTransfersTextBoxColumnCategoryTxt,
            this.dataGridTransfersTextBoxColumnTransferAmount});
			this.dataGridTableStyleTransfers.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyleTransfers.MappingName = "Transfers";
			this.dataGridTableStyleTransfers.ReadOnly = true;
			this.dataGridTableStyleTransfers.RowHeadersVisible = false;
			// 
			// dataGridTransfersTextBoxColumnDummy
			// 
			this.dataGridTransfersTextBoxColumnDummy.Format = "";
			this.dataGridTransfersTextBoxColumnDummy.FormatInfo = null;
			this.dataGridTransfersTextBoxColumnDummy.NullText = "";
			this.dataGridTransfersTextBoxColumnDummy.ReadOnly = true;
			this.dataGridTransfersTextBoxColumnDummy.Width = 0;
			// 
			// dataGridTransfersTextBoxColumnCategoryTxt
			// 
			this.dataGridTransfersTextBoxColumnCategoryTxt.Format = "";
			this.dataGridTransfersTextBoxColumnCategoryTxt.FormatInfo = null;
			this.dataGridTransfersTextBoxColumnCategoryTxt.HeaderText = "Grupp";
			this.dataGridTransfersTextBoxColumnCategoryTxt.MappingName = "CategoryTxt";
			this.dataGridTransfersTextBoxColumnCategoryTxt.NullText = "";
			this.dataGridTransfersTextBoxColumnCategoryTxt.ReadOnly = true;
			this.dataGridTransfersTextBoxColumnCategoryTxt.Width = 570;
			// 
			// dataGridTransfersTextBoxColumnTransferAmount
			// 
			this.dataGridTransfersTextBoxColumnTransferAmount.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridTransfersTextBoxColumnTransferAmount.Format = "N";
			this.dataGridTransfersTextBoxColumnTransferAmount.FormatInfo = null;
			this.dataGridTransfersTextBoxColumnTransferAmount.HeaderText = "Belopp";
			this.dataGridTransfersTextBoxColumnTransferAmount.MappingName = "Amount";
			this.dataGridTransfersTextBoxColumnTransferAmount.NullText = "";
			this.dataGridTransfersTextBoxColumnTransferAmount.ReadOnly = true;
			this.dataGridTransfersTextBoxColumnTransferAmount.Width = 80;
			// 
			// dataGridExpenses
			// 
			this.dataGridExpenses.CaptionVisible = false;
			this.dataGridExpenses.DataMember = "";
			this.dataGridExpenses.DataSource = this.dataViewExpensesCategories;
			this.dataGridExpenses.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridExpenses.Location = new System.Drawing.Point(0, 214);
			this.dataGridExpenses.Name = "dataGridExpenses";
			this.dataGridExpenses.ReadOnly = true;
			this.dataGridExpenses.RowHeadersVisible = false;
			this.dataGridExpenses.Size = new System.Drawing.Size(671, 125);
			this.dataGridExpenses.TabIndex = 4;
			this.dataGridExpenses.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyleExpenses});
			this.dataGridExpenses.DoubleClick += new System.EventHandler(this.dataGridExpenses_DoubleClick);
			// 
			// dataGridTableStyleExpenses
			// 
			this.dataGridTableStyleExpenses.DataGrid = this.dataGridExpenses;
			this.dataGridTableStyleExpenses.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridExpensesTextBoxColumnDummy,
            this.dataGridExpensesTextBoxColumnCategoryTxt,
            this.dataGridExpensesTextBoxColumnAmount});
			this.dataGridTableStyleExpenses.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyleExpenses.MappingName = "Expenses";
			this.dataGridTableStyleExpenses.ReadOnly = true;
			this.dataGridTableStyleExpenses.RowHeadersVisible = false;
			// 
			// dataGridExpensesTextBoxColumnDummy
			// 
			this.dataGridExpensesTextBoxColumnDummy.Format = "";
			this.dataGridExpensesTextBoxColumnDummy.FormatInfo = null;
			this.dataGridExpensesTextBoxColumnDummy.NullText = "";
			this.dataGridExpensesTextBoxColumnDummy.ReadOnly = true;
			this.dataGridExpensesTextBoxColumnDummy.Width = 0;
			// 
			// dataGridExpensesTextBoxColumnCategoryTxt
			// 
			this.dataGridExpensesTextBoxColumnCategoryTxt.Format = "";
			this.dataGridExpensesTextBoxColumnCategoryTxt.FormatInfo = null;
			this.dataGridExpensesTextBoxColumnCategoryTxt.HeaderText = "Grupp";
			this.dataGridExpensesTextBoxColumnCategoryTxt.MappingName = "CategoryTxt";
			this.dataGridExpensesTextBoxColumnCategoryTxt.NullText = "";
			this.dataGridExpensesTextBoxColumnCategoryTxt.ReadOnly = true;
			this.dataGridExpensesTextBoxColumnCategoryTxt.Width = 570;
			// 
			// dataGridExpensesTextBoxColumnAmount
			// 
			this.dataGridExpensesTextBoxColumnAmount.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridExpensesTextBoxColumnAmount.Format = "N";
			this.dataGridExpensesTextBoxColumnAmount.FormatInfo = null;
			this.dataGridExpensesTextBoxColumnAmount.HeaderText = "Belopp";
			this.dataGridExpensesTextBoxColumnAmount.MappingName = "Amount";
			this.dataGridExpensesTextBoxColumnAmount.NullText = "";
			this.dataGridExpensesTextBoxColumnAmount.ReadOnly = true;
			this.dataGridExpensesTextBoxColumnAmount.Width = 80;
			// 
			// dataGridIncome
			// 
			this.dataGridIncome.CaptionVisible = false;
			this.dataGridIncome.DataMember = "";
			this.dataGridIncome.DataSource = this.dataViewIncomeCategories;
			this.dataGridIncome.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridIncome.Location = new System.Drawing.Point(0, 64);
			this.dataGridIncome.Name = "dataGridIncome";
			this.dataGridIncome.ReadOnly = true;
			this.dataGridIncome.RowHeadersVisible = false;
			this.dataGridIncome.Size = new System.Drawing.Size(671, 125);
			this.dataGridIncome.TabIndex = 2;
			this.dataGridIncome.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyleIncome});
			this.dataGridIncome.DoubleClick += new System.EventHandler(this.dataGridIncome_DoubleClick);
			// 
			// dataGridTableStyleIncome
			// 
			this.dataGridTableStyleIncome.DataGrid = this.dataGridIncome;
			this.dataGridTableStyleIncome.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridIncomeTextBoxColumnDummy,
            this.dataGridIncomeTextBoxColumnCategoryTxt,
            this.dataGridIncomeTextBoxColumnAmount});
			this.dataGridTableStyleIncome.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyleIncome.MappingName = "Income";
			this.dataGridTableStyleIncome.ReadOnly = true;
			this.dataGridTableStyleIncome.RowHeadersVisible = false;
			// 
			// dataGridIncomeTextBoxColumnDummy
			// 
			this.dataGridIncomeTextBoxColumnDummy.Format = "";
			this.dataGridIncomeTextBoxColumnDummy.FormatInfo = null;
			this.dataGridIncomeTextBoxColumnDummy.NullText = "";
			this.dataGridIncomeTextBoxColumnDummy.ReadOnly = true;
			this.dataGridIncomeTextBoxColumnDummy.Width = 0;
			// 
			// dataGridIncomeTextBoxColumnCategoryTxt
			// 
			this.dataGridIncomeTextBoxColumnCategoryTxt.Format = "";
			this.dataGridIncomeTextBoxColumnCategoryTxt.FormatInfo = null;
			this.dataGridIncomeTextBoxColumnCategoryTxt.HeaderText = "Grupp";
			this.dataGridIncomeTextBoxColumnCategoryTxt.MappingName = "CategoryTxt";
			this.dataGridIncomeTextBoxColumnCategoryTxt.NullText = "";
			this.dataGridIncomeTextBoxColumnCategoryTxt.ReadOnly = true;
			this.dataGridIncomeTextBoxColumnCategoryTxt.Width = 570;
			// 
			// dataGridIncomeTextBoxColumnAmount
			// 
			this.dataGridIncomeTextBoxColumnAmount.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridIncomeTextBoxColumnAmount.Format = "N";
			this.dataGridIncomeTextBoxColumnAmount.FormatInfo = null;
			this.dataGridIncomeTextBoxColumnAmount.HeaderText = "Belopp";
			this.dataGridIncomeTextBoxColumnAmount.MappingName = "Amount";
			this.dataGridIncomeTextBoxColumnAmount.NullText = "";
			this.dataGridIncomeTextBoxColumnAmount.ReadOnly = true;
			this.dataGridIncomeTextBoxColumnAmount.Width = 80;
			// 
			// txtTotalTransfers
			// 
			this.txtTotalTransfers.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtTotalTransfers.Location = new System.Drawing.Point(573, 459);
			this.txtTotalTransfers.Name = "txtTotalTransfers";
			this.txtTotalTransfers.Size = new System.Drawing.Size(80, 20);
			this.txtTotalTransfers.TabIndex = 47;
			this.txtTotalTransfers.TabStop = false;
			this.txtTotalTransfers.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTotalTransfers.WordWrap = false;
			// 
			// frmCategorySummary
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(789, 481);
			this.Controls.Add(this.txtTotalTransfers);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnShowTransfers);
			this.Controls.Add(this.btnShowExpenses);
			this.Controls.Add(this.btnShowIncome);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txtSaldo);
			this.Controls.Add(this.txtTotalExpenses);
			this.Controls.Add(this.txtTotalIncome);
			this.Controls.Add(this.lblTransfers);
			this.Controls.Add(this.lblExpenses);
			this.Controls.Add(this.lblIncomst);
			this.Controls.Add(this.dateTo);
			this.Controls.Add(this.lblTo);
			this.Controls.Add(this.dateFrom);
			this.Controls.Add(this.lblFrom);
			this.Controls.Add(this.dataGridTransfers);
			this.Controls.Add(this.dataGridExpenses);
			this.Controls.Add(this.dataGridIncome);
			this.Controls.Add(this.toolStrip);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(797, 515);
			this.Name = "frmCategorySummary";
			this.Text = "Privat Ekonomi: Transaktioner per grupp";
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewTransfers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewIncome)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewExpenses)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewTransfersCategories)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewExpensesCategories)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtExpenses)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewIncomeCategories)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtIncome)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsTmp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridTransfers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridExpenses)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridIncome)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		/// <summary>
		/// Sätter filter till valda  transaktioner
		/// </summary>
		private void SetFilter()
		{
			// The upper bound is the day after dateTo with a strict "<", so every transaction on
			// the last chosen day is included whatever its time of day. Both dates are written in
			// the current culture's short date format and compared as strings inside the filter
			// expression.
			this.DateFilter = "'" + this.dateFrom.Value.ToShortDateString() + "' <= TransDate and TransDate < '" + this.dateTo.Value.AddDays(1).ToShortDateString() + "'";
			// Example: "from" followed by the start date, then "till" followed by the end date,
			// each in the short date format.
			this.DateCaption = "from " + this.dateFrom.Value.ToShortDateString() + " till " + this.dateTo.Value.ToShortDateString();
			// Assigning RowFilter raises ListChanged on the view, which runs the matching handler
			// below and rebuilds that summary.
			dataViewIncome.RowFilter = "TransTyp = 'Inkomst' and " + this.DateFilter;
			// 'Komplex Utlägg' rows are left out of the expense sum.
			dataViewExpenses.RowFilter = "TransTyp = 'Utlägg' and CategoryTxt <> 'Komplex Utlägg' and " + this.DateFilter;
			// Only rows with TransPos = 0 are counted, so each transfer is summed once and not
			// once per position.
			dataViewTransfers.RowFilter = "TransTyp = 'Överföring' and TransPos = 0 and " + this.DateFilter;
		}
		/// <summary>
		/// Datum förändrat
		/// </summary>
		private void DateChanged(object sender, System.EventArgs e)
		{
			// The three RowFilter assignments inside SetFilter refresh the three summaries and
			// totals before the grid selections are cleared.
			this.SetFilter();
			// The category tables have been rebuilt by this point, so any old selection is dropped
			// in each grid.
			this.dataGridIncome.selectGridRow(-1);
			this.dataGridExpenses.selectGridRow(-1);
			this.dataGridTransfers.selectGridRow(-1);
		}
		/// <summary>
		/// Hantering av toolstrip-händelser
		/// </summary>
		#region ToolstripEvents
		private void toolStripBtnExit_Click(object sender, System.EventArgs e)
		{
			// Same effect as the close button.
			this.Close();
		}
		private void toolStripBtnFirst_Click(object sender, System.EventArgs e)
		{
			MyDataGrid dataGrid;
			// The toolbar acts on whichever grid has focus. If none of the grids has focus, the
			// expense grid is used.
			if(this.ActiveControl.Name == "dataGridIncome")
				dataGrid = dataGridIncome;
			else if(this.ActiveControl.Name == "dataGridTransfers")
				dataGrid = dataGridTransfers;
			else
				dataGrid = dataGridExpenses;
			dataGrid.FirstRow();
		}
		/// <summary>
		/// Same grid choice as the first-row button; moves one page up in that grid.
		/// </summary>
		private void toolStripBtnPgUp_Click(object sender, System.EventArgs e)
		{
			MyDataGrid dataGrid;
			if(this.ActiveControl.Name == "dataGridIncome")
				dataGrid = dataGridIncome;
			else if(this.ActiveControl.Name == "dataGridTransfers")
				dataGrid = dataGridTransfers;
			else
				dataGrid = dataGridExpenses;
			dataGrid.PgUp();
		}
		/// <summary>
		/// Moves one row back in the focused grid, or in the expense grid if no grid has focus.
		/// </summary>
		private void toolStripBtnPrev_Click(object sender, System.EventArgs e)
		{
			MyDataGrid dataGrid;
			if(this.ActiveControl.Name == "dataGridIncome")
				dataGrid = dataGridIncome;
			else if(this.ActiveControl.Name == "dataGridTransfers")
				dataGrid = dataGridTransfers;
			else
				dataGrid = dataGridExpenses;
			dataGrid.PrevRow();
		}
		/// <summary>
		/// Moves one row forward in the grid chosen the same way.
		/// </summary>
		private void toolStripBtnNext_Click(object sender, System.EventArgs e)
		{
			MyDataGrid dataGrid;
			if(this.ActiveControl.Name == "dataGridIncome")
				dataGrid = dataGridIncome;
			else if(this.ActiveControl.Name == "dataGridTransfers")
				dataGrid = dataGridTransfers;
			else
				dataGrid = dataGridExpenses;
			dataGrid.NextRow();
		}
		/// <summary>
		/// Moves one page down in the grid chosen the same way.
		/// </summary>
		private void toolStripBtnPgDn_Click(object sender, System.EventArgs e)
		{
			MyDataGrid dataGrid;
			if(this.ActiveControl.Name == "dataGridIncome")
				dataGrid = dataGridIncome;
			else if(this.ActiveControl.Name == "dataGridTransfers")
				dataGrid = dataGridTransfers;
			else
				dataGrid = dataGridExpenses;
			dataGrid.PgDn();
		}
		/// <summary>
		/// Jumps to the last row of the grid chosen the same way.
		/// </summary>
		private void toolStripBtnLast_Click(object sender, System.EventArgs e)
		{
			MyDataGrid dataGrid;
			if(this.ActiveControl.Name == "dataGridIncome")
				dataGrid = dataGridIncome;
			else if(this.ActiveControl.Name == "dataGridTransfers")
				dataGrid = dataGridTransfers;
			else
				dataGrid = dataGridExpenses;
			dataGrid.LastRow();
		}
		/// <summary>
		/// Text search in the grid chosen the same way. The log dataset is handed to the grid's
		/// search.
		/// </summary>
		private void toolStripBtnFind_Click(object sender, System.EventArgs e)
		{
			MyDataGrid dataGrid;
			if(this.ActiveControl.Name == "dataGridIncome")
				dataGrid = dataGridIncome;
			else if(this.ActiveControl.Name == "dataGridTransfers")
				dataGrid = dataGridTransfers;
			else
				dataGrid = dataGridExpenses;
			dataGrid.FindText(this.dsLog);
		}
		#endregion EventToolstrip
		/// <summary>
		/// Event i vyn
		/// </summary>
		#region EventView
		private void dataViewIncome_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			// The summary table is cleared before the try, so if summing fails partway the grid
			// shows only the categories added up to that point.
			this.dsTmp.Tables["Income"].Clear();
			try
			{
				// Tells the grid which row index the change concerns before the summary table is
				// refilled.
				this.dataGridIncome.dataModyfied(e.NewIndex);
				// The grand total covers every filtered row, whatever its category.
				decimal totalIncome = 0;
				for(int i=0; i<dataViewIncome.Count; i++)
				{
					totalIncome += Convert.ToDecimal(dataViewIncome[i]["Amount"]);
					// Rows.Find works here because CategoryTxt is the primary key of the temporary
					// table. Each category therefore gets exactly one row, and amounts for the
					// same category add into it.
					DataRow row = dsTmp.Tables["Income"].Rows.Find(Convert.ToString(dataViewIncome[i]["CategoryTxt"]));
					if(row == null)
					{
						row = dsTmp.Tables["Income"].NewRow();
						row["CategoryTxt"] = Convert.ToString(dataViewIncome[i]["CategoryTxt"]);
						row["Amount"] = 0;
						dsTmp.Tables["Income"].Rows.Add(row);
					}
					// Example: two rows in category A with 100 and 50 give one summary row, A =
					// 150.
					row["Amount"] = Convert.ToDecimal(row["Amount"]) + Convert.ToDecimal(dataViewIncome[i]["Amount"]);
				}
				// "N" adds group separators and two decimals, e.g. 1234.5 gives "1,234.50" under
				// an English culture. The balance line below parses this text back under the same
				// culture.
				this.txtTotalIncome.Text = totalIncome.ToString("N"); 
				// The balance is read back from the formatted total text boxes. Before the other
				// view has filled its box the conversion throws, and the empty catch then leaves
				// the balance unchanged.
				this.txtSaldo.Text = (Convert.ToDecimal(this.txtTotalIncome.Text)+Convert.ToDecimal(this.txtTotalExpenses.Text)).ToString("N");
			}
			catch
			{}
		}
		/// <summary>
		/// Rebuilds the per-category expense table from scratch on every change to the filtered
		/// view. The period balance is income plus expenses, so expense amounts are expected to be
		/// stored as negative numbers.
		/// </summary>
		private void dataViewExpenses_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			// Same rebuild as for income, but against the Expenses summary table.
			this.dsTmp.Tables["Expenses"].Clear();
			try
			{
				// As for income, the changed row index goes to the grid first.
				this.dataGridExpenses.dataModyfied(e.NewIndex);
				decimal totalExpenses = 0;
				for(int i=0; i<dataViewExpenses.Count; i++)
				{
					// Expense amounts are summed as stored. With negative amounts the total is
					// negative.
					totalExpenses += Convert.ToDecimal(dataViewExpenses[i]["Amount"]);
					DataRow row = dsTmp.Tables["Expenses"].Rows.Find(Convert.ToString(dataViewExpenses[i]["CategoryTxt"]));
					if(row == null)
					{
						row = dsTmp.Tables["Expenses"].NewRow();
						row["CategoryTxt"] = Convert.ToString(dataViewExpenses[i]["CategoryTxt"]);
						row["Amount"] = 0;
						dsTmp.Tables["Expenses"].Rows.Add(row);
					}
					// Adds this row's amount to its category's running sum, which starts at 0 when
					// the category is first seen.
					row["Amount"] = Convert.ToDecimal(row["Amount"]) + Convert.ToDecimal(dataViewExpenses[i]["Amount"]);
				}
				// This box is the second input to the balance on the next line.
				this.txtTotalExpenses.Text = totalExpenses.ToString("N"); 
				// Example: income 10,000.00 and expenses -7,500.00 give a balance of 2,500.00.
				this.txtSaldo.Text =  (Convert.ToDecimal(this.txtTotalIncome.Text)+Convert.ToDecimal(this.txtTotalExpenses.Text)).ToString("N");
			}
			catch
			{}
		}
		#endregion EventView
		/// <summary>
		/// Händelser
		/// </summary>
		#region Event
		private void btnShowIncome_Click(object sender, System.EventArgs e)
		{
			// The button and the double-click on the income grid lead to the same method, so both
			// open the same detail view.
			this.ShowChangeTransactionIncome();
		}
		private void btnShowExpenses_Click(object sender, System.EventArgs e)
		{
			// Same as a double-click on the expense grid.
			this.ShowChangeTransactionExpenses();
		}
		private void btnShowTransfers_Click(object sender, System.EventArgs e)
		{
			// Same as a double-click on the transfer grid.
			this.ShowChangeTransactionTransfers();
		}
		private void dataGridIncome_DoubleClick(object sender, System.EventArgs e)
		{
			// Opens the income detail for the row the grid currently selects.
			this.ShowChangeTransactionIncome();
		}
		private void dataGridExpenses_DoubleClick(object sender, System.EventArgs e)
		{
			this.ShowChangeTransactionExpenses();
		}
		private void dataGridTransfers_DoubleClick(object sender, System.EventArgs e)
		{
			this.ShowChangeTransactionTransfers();
		}
		#endregion Event
		/// <summary>
		/// Visa aktuell rad på formuläret för intäkt
		/// </summary>
		#region ShowTransactionIncome
		private void ShowChangeTransactionIncome()
		{
			// Single quotes in the category text are doubled so the filter expression still
			// parses. The caption below uses the raw text. CurrentRowIndex is -1 when the list is
			// empty, and then nothing opens.
			if (this.dataGridIncome.CurrentRowIndex >= 0)
			{
				// The filter starts with " and ", so it is built to be added after another
				// condition. Example: the category Bil's becomes CategoryTxt = 'Bil''s'.
				string filter = " and " + this.DateFilter + " and CategoryTxt = '" + Convert.ToString(this.dataViewIncomeCategories[this.dataGridIncome.CurrentRowIndex]["CategoryTxt"]).Replace("'", "''") + "'";
				// Example: ", A, " followed by the date caption from SetFilter.
				string caption = ", " + Convert.ToString(this.dataViewIncomeCategories[this.dataGridIncome.CurrentRowIndex]["CategoryTxt"]) + ", " + this.DateCaption;
				// The form shows itself when it is created.
				new frmExpenseIncome(this.dsPrivEko, this.dsLog, "Inkomst", filter, caption, -1);
			}
		}
		#endregion ShowTransactionIncome
		/// <summary>
		/// Visa aktuell rad på formuläret för utlägg
		/// </summary>
		#region ShowTransactionExpenses
		private void ShowChangeTransactionExpenses()
		{
			// Nothing opens when the expense grid has no current row.
			if (this.dataGridExpenses.CurrentRowIndex >= 0)
			{
				// Built the same way as for income, from the expense summary view at the grid's
				// current row.
				string filter = " and " + this.DateFilter + " and CategoryTxt = '" + Convert.ToString(this.dataViewExpensesCategories[this.dataGridExpenses.CurrentRowIndex]["CategoryTxt"]).Replace("'", "''") + "'";
				string caption = ", " + Convert.ToString(this.dataViewExpensesCategories[this.dataGridExpenses.CurrentRowIndex]["CategoryTxt"]) + ", " + this.DateCaption;
				// Uses the same detail form as income, but with the type "Utlägg".
				new frmExpenseIncome(this.dsPrivEko, this.dsLog, "Utlägg", filter, caption, -1);
			}
		}
		#endregion ShowTransactionExpenses
		/// <summary>
		/// Visa aktuell rad på formuläret för överföringar
		/// </summary>
		#region ShowTransactionTransfers
		private void ShowChangeTransactionTransfers()
		{
			// Nothing opens when the transfer grid has no current row.
			if (this.dataGridTransfers.CurrentRowIndex >= 0)
			{
				// Combines the same date filter with the selected transfer category, quotes
				// doubled.
				string filter = " and " + this.DateFilter + " and CategoryTxt = '" + Convert.ToString(this.dataViewTransfersCategories[this.dataGridTransfers.CurrentRowIndex]["CategoryTxt"]).Replace("'", "''") + "'";
				string caption = ", " + Convert.ToString(this.dataViewTransfersCategories[this.dataGridTransfers.CurrentRowIndex]["CategoryTxt"]) + ", " + this.DateCaption;
				// Transfers have their own detail form, which takes no transaction type argument.
				new frmTransfers(this.dsPrivEko, this.dsLog, filter, caption, -1);
			}
		}
		#endregion ShowTransactionTransfers
		/// <summary>
		/// Visa om-formuläret
		/// </summary>
		#region OpenAbout
		private void pictureBox1_Click(object sender, System.EventArgs e)
		{
			// Constructing the about form is enough to open it.
			new frmAbout(this.dsLog);
		}
		#endregion OpenAbout

		/// <summary>
		/// Sums TransferAmount rather than Amount. Transfers are kept out of the period balance and
		/// have their own total only.
		/// </summary>
		private void dataViewTransfers_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			// The same rebuild as for income, against the "Transfers" table in dsTmp.
			this.dsTmp.Tables["Transfers"].Clear();
			// As in the other handlers, a failed conversion ends the rebuild and leaves the total
			// box unchanged.
			try
			{
				// The changed row index goes to the transfer grid before summing.
				this.dataGridTransfers.dataModyfied(e.NewIndex);
				decimal totalTransfers = 0;
				for(int i=0; i<dataViewTransfers.Count; i++)
				{
					// TransferAmount is read here, while the summary column it adds into is still
					// named Amount.
					totalTransfers += Convert.ToDecimal(dataViewTransfers[i]["TransferAmount"]);
					DataRow row = dsTmp.Tables["Transfers"].Rows.Find(Convert.ToString(dataViewTransfers[i]["CategoryTxt"]));
					if(row == null)
					{
						row = dsTmp.Tables["Transfers"].NewRow();
						row["CategoryTxt"] = Convert.ToString(dataViewTransfers[i]["CategoryTxt"]);
						row["Amount"] = 0;
						dsTmp.Tables["Transfers"].Rows.Add(row);
					}
					// Adds to the category's running sum, just as in the income handler.
					row["Amount"] = Convert.ToDecimal(row["Amount"]) + Convert.ToDecimal(dataViewTransfers[i]["TransferAmount"]);
				}
				// Only the transfer total is updated; txtSaldo is not touched here.
				this.txtTotalTransfers.Text = totalTransfers.ToString("N"); 
			}
			catch
			{}
		}
		/// <summary>
		/// Close click.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// btnClose is also the form's CancelButton, so pressing Escape reaches this handler
			// too.
			this.Close();
		}
	}
}
