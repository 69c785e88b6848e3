/*
 * Shows one period's income, expense and transfer rows from the shared Transactions table in three
 * grids, each fed by its own DataView that differs only in row filter. The constructor binds the
 * views, applies a first filter, links the grids to their buttons, then sets the date pickers,
 * whose ValueChanged events call DateChanged to filter again. Each view change raises ListChanged,
 * whose handler recomputes that list's total over all visible rows. The income and expense
 * handlers also rebuild the period balance by parsing both totals back from their text boxes.
 * Toolbar buttons act on the income or transfer grid when it has focus and on the expense grid
 * otherwise, and opening a row passes its TransId and TransPos to frmRegTransaction.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Resources;


namespace PrivEko
{
	public class frmPeriodSummary : System.Windows.Forms.Form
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
		/// MyDataGrid is the project's grid type; this form calls its row navigation, search,
		/// dataModyfied and selectGridRow methods, and each of the three instances is bound to one
		/// view.
		/// </summary>
		private PrivEko.MyDataGrid dataGridIncome;
		private PrivEko.MyDataGrid dataGridExpenses;
		/// <summary>
		/// Both pickers share the DateChanged handler, and their values act as inclusive day bounds
		/// in SetFilter.
		/// </summary>
		private System.Windows.Forms.DateTimePicker dateFrom;
		private System.Windows.Forms.Label lblFrom;
		private System.Windows.Forms.DateTimePicker dateTo;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Read back with Convert.ToDecimal to build the balance, so its text has to stay in the
		/// "N" format the handlers write.
		/// </summary>
		private System.Windows.Forms.TextBox txtTotalIncome;
		/// <summary>
		/// Written by both the income and the expense handler and never by the transfer handler.
		/// </summary>
		private System.Windows.Forms.TextBox txtSaldo;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnShowExpenses;
		private System.Windows.Forms.Button btnShowIncome;
		private System.Windows.Forms.PictureBox pictureBox1;
		/// <summary>
		/// Created empty in InitializeComponent, with their ListChanged handlers attached there;
		/// the constructor assigns their Table.
		/// </summary>
		public System.Data.DataView dataViewTransfers;
        public System.Data.DataView dataViewIncome;
        public System.Data.DataView dataViewExpenses;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.IContainer components;

		protected int windowNr;

        /// <summary>
        /// Supplies the Transactions table for all three views and is handed on to each
        /// frmRegTransaction opened from this form.
        /// </summary>
        private System.Data.DataSet dsPrivEko;
        /// <summary>
        /// Only passed on: to the grids' FindText, to frmRegTransaction and to frmAbout.
        /// </summary>
        private System.Data.DataSet dsLog;

        private System.Windows.Forms.DataGridTableStyle dataGridTableStyleExpenses;

        private System.Windows.Forms.DataGridTableStyle dataGridTableStyleIncome;

        /// <summary>
        /// Each table style begins with a column like this one whose width is set to 0 in
        /// InitializeComponent, so it takes no visible space.
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn dataGridIncomeTextBoxColumnDummy;

        private System.Windows.Forms.DataGridTextBoxColumn dataGridIncomeTextBoxColumnDate;

        private System.Windows.Forms.DataGridTextBoxColumn dataGridIncomeTextBoxColumnCategoryTxt;

        private System.Windows.Forms.DataGridTextBoxColumn dataGridIncomeTextBoxColumnDescription;

        private System.Windows.Forms.DataGridTextBoxColumn dataGridIncomeTextBoxColumnAmount;

        private System.Windows.Forms.DataGridTextBoxColumn dataGridExpensesTextBoxColumnDummy;

        private System.Windows.Forms.DataGridTextBoxColumn dataGridExpensesTextBoxColumnTransDate;

        private System.Windows.Forms.DataGridTextBoxColumn dataGridExpensesTextBoxColumnCategoryTxt;

        private System.Windows.Forms.DataGridTextBoxColumn dataGridExpensesTextBoxColumnDescription;

        private System.Windows.Forms.DataGridTextBoxColumn dataGridExpensesTextBoxColumnAmount;

        private System.Windows.Forms.TextBox txtTotalTransfers;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnShowTransfers;
        private System.Windows.Forms.TextBox txtTotalExpenses;
        private System.Windows.Forms.Label lblTransfers;
        private PrivEko.MyDataGrid dataGridTransfers;

        private System.Windows.Forms.DataGridTableStyle dataGridTableStyleTransfers;

        private System.Windows.Forms.DataGridTextBoxColumn dataGridTransfersTextBoxColumnDummy;

        private System.Windows.Forms.DataGridTextBoxColumn dataGridTransfersTextBoxColumnTransDate;

        private System.Windows.Forms.DataGridTextBoxColumn dataGridTransfersTextBoxColumnCategoryTxt;

        private System.Windows.Forms.DataGridTextBoxColumn dataGridTransfersTextBoxColumnDescription;

        private System.Windows.Forms.DataGridTextBoxColumn dataGridTransfersTextBoxColumnAccountFrom;

        private System.Windows.Forms.DataGridTextBoxColumn dataGridTransfersTextBoxColumnAccountTo;

        private System.Windows.Forms.DataGridTextBoxColumn dataGridTransfersTextBoxColumnTransferAmount;
        

		/// <summary>
		/// DsPrivEko must hold a table named Transactions with the columns that the filters and the
		/// column styles name.
		/// </summary>
		public frmPeriodSummary(DataSet DsPrivEko, DataSet DsLog, int WinNr)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//Bind datagrid to DataViews
            dsPrivEko = DsPrivEko;
            dsLog = DsLog;

            // All three views wrap the same table instance, so a row changed in that table appears
            // in whichever views' filters it matches.
            dataViewIncome.Table = dsPrivEko.Tables["Transactions"];
            // Newest first, which is the order that the grids' CurrentRowIndex indexes into when a
            // row is opened.
            dataViewIncome.Sort = "TransDate desc";

            dataViewExpenses.Table = dsPrivEko.Tables["Transactions"];
            dataViewExpenses.Sort = "TransDate desc";

            dataViewTransfers.Table = dsPrivEko.Tables["Transactions"];
            dataViewTransfers.Sort = "TransDate desc";

            // The views need their Table set before any filter can be applied. The date pickers
            // are set after this, and each change fires DateChanged, which filters again with the
            // final period.
            SetFilter();

            //Bind datagrid to applikation
            dataGridIncome.InitializeMyDataGrid(btnClose, btnShowIncome, "Inkomst");
            // The label strings given to the grids are the same values that SetFilter matches
            // against TransTyp.
            dataGridExpenses.InitializeMyDataGrid(btnShowIncome, btnShowExpenses, "Utlägg");
            dataGridTransfers.InitializeMyDataGrid(btnShowExpenses, btnShowTransfers, "Överföring");

			//kolla vilken period som är ifylld
			if (System.DateTime.Now.Day < 25)
			{
				// Subtracting today's day number lands on the last day of the previous month,
				// whatever its length.
				dateFrom.Value = System.DateTime.Now.AddDays(-System.DateTime.Now.Day);
			}
			else
			{
				// From day 25 on, the current month is chosen instead of the previous one.
				dateFrom.Value = System.DateTime.Now;
			}
			// Step back to the first day of the chosen month, then run to its last day. On 10
			// March: 10 < 25, so AddDays(-10) gives 28 or 29 February, and the period becomes 1
			// February to the last day of February. On 27 March the period is 1 March to 31 March.
			dateFrom.Value = dateFrom.Value.AddDays( (-dateFrom.Value.Day) + 1);
			// DaysInMonth - 1 days after the first gives the last day, e.g. 1 February + 27 = 28
			// February in a non-leap year.
			dateTo.Value = dateFrom.Value.AddDays(System.DateTime.DaysInMonth(dateFrom.Value.Year, dateFrom.Value.Month) - 1);
			
			// The form shows itself, so callers only construct it.
			this.Show();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPeriodSummary));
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTotalIncome = new System.Windows.Forms.TextBox();
            this.txtSaldo = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnShowExpenses = new System.Windows.Forms.Button();
            this.btnShowIncome = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.dataViewTransfers = new System.Data.DataView();
            this.dataViewIncome = new System.Data.DataView();
            this.dataViewExpenses = new System.Data.DataView();
            this.txtTotalTransfers = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnShowTransfers = new System.Windows.Forms.Button();
            this.txtTotalExpenses = new System.Windows.Forms.TextBox();
            this.lblTransfers = new System.Windows.Forms.Label();
            this.dataGridTransfers = new PrivEko.MyDataGrid();
            this.dataGridTableStyleTransfers = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTransfersTextBoxColumnDummy = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTransfersTextBoxColumnTransDate = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTransfersTextBoxColumnCategoryTxt = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTransfersTextBoxColumnDescription = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTransfersTextBoxColumnAccountFrom = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTransfersTextBoxColumnAccountTo = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTransfersTextBoxColumnTransferAmount = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridExpenses = new PrivEko.MyDataGrid();
            this.dataGridTableStyleExpenses = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridExpensesTextBoxColumnDummy = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridExpensesTextBoxColumnTransDate = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridExpensesTextBoxColumnCategoryTxt = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridExpensesTextBoxColumnDescription = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridExpensesTextBoxColumnAmount = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridIncome = new PrivEko.MyDataGrid();
            this.dataGridTableStyleIncome = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridIncomeTextBoxColumnDummy = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridIncomeTextBoxColumnDate = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridIncomeTextBoxColumnCategoryTxt = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridIncomeTextBoxColumnDescription = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridIncomeTextBoxColumnAmount = new System.Windows.Forms.DataGridTextBoxColumn();
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataViewTransfers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataViewIncome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataViewExpenses)).BeginInit();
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(8, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 23;
            this.label1.Text = "Intäkter";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(8, 196);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 24;
            this.label2.Text = "Utlägg";
            // 
            // txtTotalIncome
            // 
            this.txtTotalIncome.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTotalIncome.Location = new System.Drawing.Point(573, 189);
            this.txtTotalIncome.Name = "txtTotalIncome";
            this.txtTotalIncome.Size = new System.Drawing.Size(80, 20);
            this.txtTotalIncome.TabIndex = 26;
            this.txtTotalIncome.TabStop = false;
            this.txtTotalIncome.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotalIncome.WordWrap = false;
            // 
            // txtSaldo
            // 
            this.txtSaldo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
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
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(498, 39);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 13);
            this.label4.TabIndex = 29;
            this.label4.Text = "Periodsaldo";
            // 
            // btnShowExpenses
            // 
            this.btnShowExpenses.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowExpenses.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnShowExpenses.Location = new System.Drawing.Point(676, 211);
            this.btnShowExpenses.Name = "btnShowExpenses";
            this.btnShowExpenses.Size = new System.Drawing.Size(108, 28);
            this.btnShowExpenses.TabIndex = 5;
            this.btnShowExpenses.Text = "Visa &utlägg";
            this.btnShowExpenses.Click += new System.EventHandler(this.btnShowExpenses_Click);
            // 
            // btnShowIncome
            // 
            this.btnShowIncome.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowIncome.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnShowIncome.Location = new System.Drawing.Point(676, 64);
            this.btnShowIncome.Name = "btnShowIncome";
            this.btnShowIncome.Size = new System.Drawing.Size(108, 28);
            this.btnShowIncome.TabIndex = 3;
            this.btnShowIncome.Text = "Visa &intäkt";
            this.btnShowIncome.Click += new System.EventHandler(this.btnShowIncome_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(710, 128);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 34;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // dataViewTransfers
            // 
            this.dataViewTransfers.ListChanged += new ListChangedEventHandler(this.dataViewTransfers_ListChanged);
            // 
            // dataViewIncome
            // 
            this.dataViewIncome.ListChanged += new ListChangedEventHandler(this.dataViewIncome_ListChanged);
            // 
            // dataViewExpenses
            // 
            this.dataViewExpenses.ListChanged += new ListChangedEventHandler(this.dataViewExpenses_ListChanged);
            // 
            // txtTotalTransfers
            // 
            this.txtTotalTransfers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTotalTransfers.Location = new System.Drawing.Point(573, 459);
            this.txtTotalTransfers.Name = "txtTotalTransfers";
            this.txtTotalTransfers.Size = new System.Drawing.Size(80, 20);
            this.txtTotalTransfers.TabIndex = 46;
            this.txtTotalTransfers.TabStop = false;
            this.txtTotalTransfers.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotalTransfers.WordWrap = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClose.Location = new System.Drawing.Point(676, 420);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(108, 28);
            this.btnClose.TabIndex = 43;
            this.btnClose.Text = "&Stäng";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnShowTransfers
            // 
            this.btnShowTransfers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowTransfers.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnShowTransfers.Location = new System.Drawing.Point(676, 366);
            this.btnShowTransfers.Name = "btnShowTransfers";
            this.btnShowTransfers.Size = new System.Drawing.Size(108, 28);
            this.btnShowTransfers.TabIndex = 42;
            this.btnShowTransfers.Text = "Visa &överföring";
            this.btnShowTransfers.Click += new System.EventHandler(this.btnShowTransfers_Click_1);
            // 
            // txtTotalExpenses
            // 
            this.txtTotalExpenses.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTotalExpenses.Location = new System.Drawing.Point(573, 340);
            this.txtTotalExpenses.Name = "txtTotalExpenses";
            this.txtTotalExpenses.Size = new System.Drawing.Size(80, 20);
            this.txtTotalExpenses.TabIndex = 45;
            this.txtTotalExpenses.TabStop = false;
            this.txtTotalExpenses.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotalExpenses.WordWrap = false;
            // 
            // lblTransfers
            // 
            this.lblTransfers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTransfers.AutoSize = true;
            this.lblTransfers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTransfers.Location = new System.Drawing.Point(8, 349);
            this.lblTransfers.Name = "lblTransfers";
            this.lblTransfers.Size = new System.Drawing.Size(65, 13);
            this.lblTransfers.TabIndex = 44;
            this.lblTransfers.Text = "Överföringar";
            // 
            // dataGridTransfers
            // 
            this.dataGridTransfers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridTransfers.CaptionVisible = false;
            this.dataGridTransfers.DataMember = "";
            this.dataGridTransfers.DataSource = this.dataViewTransfers;
            this.dataGridTransfers.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTransfers.Location = new System.Drawing.Point(0, 366);
            this.dataGridTransfers.Name = "dataGridTransfers";
            this.dataGridTransfers.ReadOnly = true;
            this.dataGridTransfers.RowHeadersVisible = false;
            this.dataGridTransfers.Size = new System.Drawing.Size(671, 92);
            this.dataGridTransfers.TabIndex = 41;
            this.dataGridTransfers.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyleTransfers});
            this.dataGridTransfers.DoubleClick += new System.EventHandler(this.dataGridTransfers_DoubleClick_1);
            // 
            // dataGridTableStyleTransfers
            // 
            this.dataGridTableStyleTransfers.DataGrid = this.dataGridTransfers;
            this.dataGridTableStyleTransfers.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTransfersTextBoxColumnDummy,
            this.dataGridTransfersTextBoxColumnTransDate,
            this.dataGridTransfersTextBoxColumnCategoryTxt,
            this.dataGridTransfersTextBoxColumnDescription,
            this.dataGridTransfersTextBoxColumnAccountFrom,
            this.dataGridTransfersTextBoxColumnAccountTo,
            this.dataGridTransfersTextBoxColumnTransferAmount});
            this.dataGridTableStyleTransfers.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyleTransfers.MappingName = "Transactions";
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
            // dataGridTransfersTextBoxColumnTransDate
            // 
            this.dataGridTransfersTextBoxColumnTransDate.Format = "";
            this.dataGridTransfersTextBoxColumnTransDate.FormatInfo = null;
            this.dataGridTransfersTextBoxColumnTransDate.HeaderText = "Datum";
            this.dataGridTransfersTextBoxColumnTransDate.MappingName = "Transdate";
            this.dataGridTransfersTextBoxColumnTransDate.ReadOnly = true;
            this.dataGridTransfersTextBoxColumnTransDate.Width = 70;
            // 
            // dataGridTransfersTextBoxColumnCategoryTxt
            // 
            this.dataGridTransfersTextBoxColumnCategoryTxt.Format = "";
            this.dataGridTransfersTextBoxColumnCategoryTxt.FormatInfo = null;
            this.dataGridTransfersTextBoxColumnCategoryTxt.HeaderText = "Grupp";
            this.dataGridTransfersTextBoxColumnCategoryTxt.MappingName = "CategoryTxt";
            this.dataGridTransfersTextBoxColumnCategoryTxt.NullText = "";
            this.dataGridTransfersTextBoxColumnCategoryTxt.ReadOnly = true;
            this.dataGridTransfersTextBoxColumnCategoryTxt.Width = 110;
            // 
            // dataGridTransfersTextBoxColumnDescription
            // 
            this.dataGridTransfersTextBoxColumnDescription.Format = "";
            this.dataGridTransfersTextBoxColumnDescription.FormatInfo = null;
            this.dataGridTransfersTextBoxColumnDescription.HeaderText = "Beskrivning";
            this.dataGridTransfersTextBoxColumnDescription.MappingName = "Description";
            this.dataGridTransfersTextBoxColumnDescription.NullText = "";
            this.dataGridTransfersTextBoxColumnDescription.ReadOnly = true;
            this.dataGridTransfersTextBoxColumnDescription.Width = 110;
            // 
            // dataGridTransfersTextBoxColumnAccountFrom
            // 
            this.dataGridTransfersTextBoxColumnAccountFrom.Format = "";
            this.dataGridTransfersTextBoxColumnAccountFrom.FormatInfo = null;
            this.dataGridTransfersTextBoxColumnAccountFrom.HeaderText = "Från konto";
            this.dataGridTransfersTextBoxColumnAccountFrom.MappingName = "AccountFrom";
            this.dataGridTransfersTextBoxColumnAccountFrom.ReadOnly = true;
            this.dataGridTransfersTextBoxColumnAccountFrom.Width = 140;
            // 
            // dataGridTransfersTextBoxColumnAccountTo
            // 
            this.dataGridTransfersTextBoxColumnAccountTo.Format = "";
            this.dataGridTransfersTextBoxColumnAccountTo.FormatInfo = null;
            this.dataGridTransfersTextBoxColumnAccountTo.HeaderText = "Till konto";
            this.dataGridTransfersTextBoxColumnAccountTo.MappingName = "AccountTo";
            this.dataGridTransfersTextBoxColumnAccountTo.ReadOnly = true;
            this.dataGridTransfersTextBoxColumnAccountTo.Width = 140;
            // 
            // dataGridTransfersTextBoxColumnTransferAmount
            // 
            this.dataGridTransfersTextBoxColumnTransferAmount.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.dataGridTransfersTextBoxColumnTransferAmount.Format = "N";
            this.dataGridTransfersTextBoxColumnTransferAmount.FormatInfo = null;
            this.dataGridTransfersTextBoxColumnTransferAmount.HeaderText = "Belopp";
            this.dataGridTransfersTextBoxColumnTransferAmount.MappingName = "TransferAmount";
            this.dataGridTransfersTextBoxColumnTransferAmount.NullText = "";
            this.dataGridTransfersTextBoxColumnTransferAmount.ReadOnly = true;
            this.dataGridTransfersTextBoxColumnTransferAmount.Width = 80;
            // 
            // dataGridExpenses
            // 
            this.dataGridExpenses.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridExpenses.CaptionVisible = false;
            this.dataGridExpenses.DataMember = "";
            this.dataGridExpenses.DataSource = this.dataViewExpenses;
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
            this.dataGridExpensesTextBoxColumnTransDate,
            this.dataGridExpensesTextBoxColumnCategoryTxt,
            this.dataGridExpensesTextBoxColumnDescription,
            this.dataGridExpensesTextBoxColumnAmount});
            this.dataGridTableStyleExpenses.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyleExpenses.MappingName = "Transactions";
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
            // dataGridExpensesTextBoxColumnTransDate
            // 
            this.dataGridExpensesTextBoxColumnTransDate.Format = "";
            this.dataGridExpensesTextBoxColumnTransDate.FormatInfo = null;
            this.dataGridExpensesTextBoxColumnTransDate.HeaderText = "Datum";
            this.dataGridExpensesTextBoxColumnTransDate.MappingName = "TransDate";
            this.dataGridExpensesTextBoxColumnTransDate.NullText = "";
            this.dataGridExpensesTextBoxColumnTransDate.ReadOnly = true;
            this.dataGridExpensesTextBoxColumnTransDate.Width = 70;
            // 
            // dataGridExpensesTextBoxColumnCategoryTxt
            // 
            this.dataGridExpensesTextBoxColumnCategoryTxt.Format = "";
            this.dataGridExpensesTextBoxColumnCategoryTxt.FormatInfo = null;
            this.dataGridExpensesTextBoxColumnCategoryTxt.HeaderText = "Grupp";
            this.dataGridExpensesTextBoxColumnCategoryTxt.MappingName = "CategoryTxt";
            this.dataGridExpensesTextBoxColumnCategoryTxt.NullText = "";
            this.dataGridExpensesTextBoxColumnCategoryTxt.ReadOnly = true;
            this.dataGridExpensesTextBoxColumnCategoryTxt.Width = 160;
            // 
            // dataGridExpensesTextBoxColumnDescription
            // 
            this.dataGridExpensesTextBoxColumnDescription.Format = "";
            this.dataGridExpensesTextBoxColumnDescription.FormatInfo = null;
            this.dataGridExpensesTextBoxColumnDescription.HeaderText = "Beskrivning";
            this.dataGridExpensesTextBoxColumnDescription.MappingName = "Description";
            this.dataGridExpensesTextBoxColumnDescription.NullText = "";
            this.dataGridExpensesTextBoxColumnDescription.ReadOnly = true;
            this.dataGridExpensesTextBoxColumnDescription.Width = 340;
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
            this.dataGridIncome.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridIncome.CaptionVisible = false;
            this.dataGridIncome.DataMember = "";
            this.dataGridIncome.DataSource = this.dataViewIncome;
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
            this.dataGridIncomeTextBoxColumnDate,
            this.dataGridIncomeTextBoxColumnCategoryTxt,
            this.dataGridIncomeTextBoxColumnDescription,
            this.dataGridIncomeTextBoxColumnAmount});
            this.dataGridTableStyleIncome.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyleIncome.MappingName = "Transactions";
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
            // dataGridIncomeTextBoxColumnDate
            // 
            this.dataGridIncomeTextBoxColumnDate.Format = "";
            this.dataGridIncomeTextBoxColumnDate.FormatInfo = null;
            this.dataGridIncomeTextBoxColumnDate.HeaderText = "Datum";
            this.dataGridIncomeTextBoxColumnDate.MappingName = "TransDate";
            this.dataGridIncomeTextBoxColumnDate.NullText = "";
            this.dataGridIncomeTextBoxColumnDate.ReadOnly = true;
            this.dataGridIncomeTextBoxColumnDate.Width = 70;
            // 
            // dataGridIncomeTextBoxColumnCategoryTxt
            // 
            this.dataGridIncomeTextBoxColumnCategoryTxt.Format = "";
            this.dataGridIncomeTextBoxColumnCategoryTxt.FormatInfo = null;
            this.dataGridIncomeTextBoxColumnCategoryTxt.HeaderText = "Grupp";
            this.dataGridIncomeTextBoxColumnCategoryTxt.MappingName = "CategoryTxt";
            this.dataGridIncomeTextBoxColumnCategoryTxt.NullText = "";
            this.dataGridIncomeTextBoxColumnCategoryTxt.ReadOnly = true;
            this.dataGridIncomeTextBoxColumnCategoryTxt.Width = 160;
            // 
            // dataGridIncomeTextBoxColumnDescription
            // 
            this.dataGridIncomeTextBoxColumnDescription.Format = "";
            this.dataGridIncomeTextBoxColumnDescription.FormatInfo = null;
            this.dataGridIncomeTextBoxColumnDescription.HeaderText = "Beskrivning";
            this.dataGridIncomeTextBoxColumnDescription.MappingName = "Description";
            this.dataGridIncomeTextBoxColumnDescription.NullText = "";
            this.dataGridIncomeTextBoxColumnDescription.ReadOnly = true;
            this.dataGridIncomeTextBoxColumnDescription.Width = 340;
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
            // frmPeriodSummary
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(789, 481);
            this.Controls.Add(this.txtTotalTransfers);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnShowTransfers);
            this.Controls.Add(this.txtTotalExpenses);
            this.Controls.Add(this.lblTransfers);
            this.Controls.Add(this.dataGridTransfers);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnShowExpenses);
            this.Controls.Add(this.btnShowIncome);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtSaldo);
            this.Controls.Add(this.txtTotalIncome);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateTo);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.dateFrom);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.dataGridExpenses);
            this.Controls.Add(this.dataGridIncome);
            this.Controls.Add(this.toolStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(797, 515);
            this.Name = "frmPeriodSummary";
            this.Text = "Privat Ekonomi: Transaktioner per period";
            this.Resize += new System.EventHandler(this.frmPeriodSummary_Resize);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataViewTransfers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataViewIncome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataViewExpenses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridTransfers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridExpenses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridIncome)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		/// <summary>
		/// All three lists share the Transactions table and differ only in TransTyp and the date
		/// window.
		/// </summary>
		private void SetFilter()
		{
            // The upper bound is the day after dateTo and is exclusive, so rows with any time of
            // day on dateTo are still included. With dateTo 31 March the test is TransDate < 1
            // April. The dates are written with the current culture's short date format and read
            // back by the DataView expression parser.
            dataViewIncome.RowFilter = "TransTyp = 'Inkomst' and '" + dateFrom.Value.ToShortDateString() + "' <= TransDate and TransDate < '" + dateTo.Value.AddDays(1).ToShortDateString() + "'";
            // Rows in the category 'Komplex Utlägg' are left out of the expense list and so also
            // out of its total.
            dataViewExpenses.RowFilter = "TransTyp = 'Utlägg' and CategoryTxt <> 'Komplex Utlägg' and '" + dateFrom.Value.ToShortDateString() + "' <= TransDate and TransDate < '" + dateTo.Value.AddDays(1).ToShortDateString() + "'";
            // Only rows with TransPos = 0 are listed, so each transfer is shown once.
            dataViewTransfers.RowFilter = "TransTyp = 'Överföring' and TransPos = 0 and '" + dateFrom.Value.ToShortDateString() + "' <= TransDate and TransDate < '" + dateTo.Value.AddDays(1).ToShortDateString() + "'";
		}

		/// <summary>
		/// After a period change the grids' selection is reset, since the earlier row positions no
		/// longer match the filtered views.
		/// </summary>
		private void DateChanged(object sender, System.EventArgs e)
		{
			// Setting RowFilter resets each view and raises its ListChanged, which refreshes every
			// total. If dateFrom is later than dateTo, no row meets both bounds, so all three
			// lists come out empty.
			SetFilter();
			dataGridIncome.selectGridRow(-1);
			dataGridExpenses.selectGridRow(-1);
            dataGridTransfers.selectGridRow(-1);
		}

		private void toolStripBtnExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// All toolbar navigation handlers use the same rule to choose the target grid.
		/// </summary>
		private void toolStripBtnFirst_Click(object sender, System.EventArgs e)
		{
			MyDataGrid dataGrid;

			// Picks the grid by the focused control's name. Any control other than the income or
			// transfer grid falls through to the expense grid.
			if(this.ActiveControl.Name == "dataGridIncome")
			{
				dataGrid = dataGridIncome;
			}
			else if (this.ActiveControl.Name == "dataGridTransfers")
			{
				dataGrid = dataGridTransfers;
			}
			else
			{
				dataGrid = dataGridExpenses;
			}

			dataGrid.FirstRow();
		}

		/// <summary>
		/// Uses the same grid choice as toolStripBtnFirst_Click; the later navigation and find
		/// handlers repeat it as well.
		/// </summary>
		private void toolStripBtnPgUp_Click(object sender, System.EventArgs e)
		{
			MyDataGrid dataGrid;

			if(this.ActiveControl.Name == "dataGridIncome")
			{
				dataGrid = dataGridIncome;
			}
			else if (this.ActiveControl.Name == "dataGridTransfers")
			{
				dataGrid = dataGridTransfers;
			}
			else
			{
				dataGrid = dataGridExpenses;
			}

			dataGrid.PgUp();
		}

		private void toolStripBtnPrev_Click(object sender, System.EventArgs e)
		{
			MyDataGrid dataGrid;

			if(this.ActiveControl.Name == "dataGridIncome")
			{
				dataGrid = dataGridIncome;
			}
			else if (this.ActiveControl.Name == "dataGridTransfers")
			{
				dataGrid = dataGridTransfers;
			}
			else
			{
				dataGrid = dataGridExpenses;
			}

			dataGrid.PrevRow();
		}

		private void toolStripBtnNext_Click(object sender, System.EventArgs e)
		{
			MyDataGrid dataGrid;

			if(this.ActiveControl.Name == "dataGridIncome")
			{
				dataGrid = dataGridIncome;
			}
			else if (this.ActiveControl.Name == "dataGridTransfers")
			{
				dataGrid = dataGridTransfers;
			}
			else
			{
				dataGrid = dataGridExpenses;
			}

			dataGrid.NextRow();
		}

		private void toolStripBtnPgDn_Click(object sender, System.EventArgs e)
		{
			MyDataGrid dataGrid;

			if(this.ActiveControl.Name == "dataGridIncome")
			{
				dataGrid = dataGridIncome;
			}
			else if (this.ActiveControl.Name == "dataGridTransfers")
			{
				dataGrid = dataGridTransfers;
			}
			else
			{
				dataGrid = dataGridExpenses;
			}

			dataGrid.PgDn();
		}

		private void toolStripBtnLast_Click(object sender, System.EventArgs e)
		{
			MyDataGrid dataGrid;

			if(this.ActiveControl.Name == "dataGridIncome")
			{
				dataGrid = dataGridIncome;
			}
			else if (this.ActiveControl.Name == "dataGridTransfers")
			{
				dataGrid = dataGridTransfers;
			}
			else
			{
				dataGrid = dataGridExpenses;
			}

			dataGrid.LastRow();
		}

		private void toolStripBtnFind_Click(object sender, System.EventArgs e)
		{
			MyDataGrid dataGrid;

			if(this.ActiveControl.Name == "dataGridIncome")
			{
				dataGrid = dataGridIncome;
			}
			else if (this.ActiveControl.Name == "dataGridTransfers")
			{
				dataGrid = dataGridTransfers;
			}
			else
			{
				dataGrid = dataGridExpenses;
			}

			// The search is handed the log data set.
			dataGrid.FindText(dsLog);
		}

		/// <summary>
		/// Runs on every change to the income view, including refiltering. The total is recomputed
		/// over all visible rows rather than adjusted by the changed row.
		/// </summary>
		private void dataViewIncome_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			try
			{
				// e.NewIndex is the changed row's position, which is -1 on a reset such as a new
				// filter.
				dataGridIncome.dataModyfied(e.NewIndex);

				//beräkna totalen inkomster
				decimal total = 0;
				// Each visible row adds its Amount as stored; for rows of 1000 and 250 the total
				// is 1250, shown with group separators and two decimals.
				for (int i = 0; i < dataViewIncome.Count; i++)
				{
					total += System.Convert.ToDecimal(dataViewIncome[i]["Amount"]);
				}
				// The balance step below parses this text back, so the total and the balance rely
				// on the same culture's number format.
				txtTotalIncome.Text = total.ToString("N");

				//Beräkna saldo
				txtSaldo.Text = (System.Convert.ToDecimal(txtTotalIncome.Text) + System.Convert.ToDecimal(txtTotalExpenses.Text)).ToString("N");
			}
			catch
			{
			}
		}
		

		/// <summary>
		/// Mirrors the income handler. Either handler can be the one that completes the balance,
		/// depending on which list changes last.
		/// </summary>
		private void dataViewExpenses_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			// Any failure leaves the later text boxes as they were. If only the balance step
			// fails, for instance while txtTotalIncome is still empty, the expense total is
			// already shown and txtSaldo keeps its old text. A null Amount stops the sum, and that
			// total is not updated.
			try
			{
				dataGridExpenses.dataModyfied(e.NewIndex);

				//beräkna totalen utlägg
				decimal total = 0;
				for (int i = 0; i < dataViewExpenses.Count; i++)
				{
					// Sums Amount, the same column as the income list, so the two totals can be
					// added into one balance; for totals 1000 and -400 the balance is 600.
					total += System.Convert.ToDecimal(dataViewExpenses[i]["Amount"]);
				}
				txtTotalExpenses.Text = total.ToString("N");

				//Beräkna saldo
				txtSaldo.Text = (System.Convert.ToDecimal(txtTotalIncome.Text) + System.Convert.ToDecimal(txtTotalExpenses.Text)).ToString("N");
			}
			catch
			{
			}
		}

		private void btnShowIncome_Click(object sender, System.EventArgs e)
		{
			ShowChangeTransactionIncome();
		}

		private void btnShowExpenses_Click(object sender, System.EventArgs e)
		{
			ShowChangeTransactionExpenses();
		}

        private void btnShowTransfers_Click(object sender, System.EventArgs e)
        {
            ShowChangeTransactionTransfers();
        }

		private void dataGridIncome_DoubleClick(object sender, System.EventArgs e)
		{
			ShowChangeTransactionIncome();
		}

		private void dataGridExpenses_DoubleClick(object sender, System.EventArgs e)
		{
			ShowChangeTransactionExpenses();
		}

        private void dataGridTransfers_DoubleClick(object sender, System.EventArgs e)
        {
            ShowChangeTransactionTransfers();
        }


		/// <summary>
		/// CurrentRowIndex is used as an index into the view, which relies on the grid showing the
		/// view's rows in the view's own sort order; it is -1 when the list is empty. TransId and
		/// TransPos together identify the transaction to open.
		/// </summary>
		private void ShowChangeTransactionIncome()
		{
			// Nothing happens when no row is current, so the button and the double-click are both
			// harmless on an empty list.
			if (dataGridIncome.CurrentRowIndex >= 0)
			{
				// The new form receives the grid as well as both data sets, and the form object
				// itself is not kept here.
				new frmRegTransaction(System.Convert.ToInt32(dataViewIncome[dataGridIncome.CurrentRowIndex]["TransId"]), System.Convert.ToInt32(dataViewIncome[dataGridIncome.CurrentRowIndex]["TransPos"]), dataGridIncome, dsPrivEko, dsLog);
			}
		}
        
		/// <summary>
		/// Same lookup as for income, against the expense view and grid.
		/// </summary>
		private void ShowChangeTransactionExpenses()
		{
			if (dataGridExpenses.CurrentRowIndex >= 0)
			{
				new frmRegTransaction(System.Convert.ToInt32(dataViewExpenses[dataGridExpenses.CurrentRowIndex]["TransId"]), System.Convert.ToInt32(dataViewExpenses[dataGridExpenses.CurrentRowIndex]["TransPos"]), dataGridExpenses, dsPrivEko, dsLog);
			}
		}
  
        /// <summary>
        /// Same lookup against the transfer view and grid.
        /// </summary>
        private void ShowChangeTransactionTransfers()
        {
            if (dataGridTransfers.CurrentRowIndex >= 0)
            {
                new frmRegTransaction(System.Convert.ToInt32(dataViewTransfers[dataGridTransfers.CurrentRowIndex]["TransId"]), System.Convert.ToInt32(dataViewTransfers[dataGridTransfers.CurrentRowIndex]["TransPos"]), dataGridTransfers, dsPrivEko, dsLog);
            }
        }

        private void pictureBox1_Click(object sender, System.EventArgs e)
        {
            // Clicking the picture opens frmAbout, passing it the log data set.
            new frmAbout(dsLog);
        }

        /// <summary>
        /// The transfer total is shown on its own and is not part of the period balance.
        /// </summary>
        private void dataViewTransfers_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            try
            {
                // The grid is told of the change first, before the total is recomputed, just as in
                // the income and expense handlers.
                dataGridTransfers.dataModyfied(e.NewIndex);

                //beräkna totalen transfers
                decimal total = 0;
                for (int i = 0; i < dataViewTransfers.Count; i++)
                {
                    // Transfers are summed from TransferAmount, not Amount.
                    total += System.Convert.ToDecimal(dataViewTransfers[i]["TransferAmount"]);
                }
                txtTotalTransfers.Text = total.ToString("N");
            }
            catch
            {
            }
        }

        private void frmPeriodSummary_Resize(object sender, System.EventArgs e)
        {
            // The description columns take the width left over after the fixed columns. At the
            // minimum form width of 797 the income and expense description is 338 and the transfer
            // description is 108.
            dataGridIncomeTextBoxColumnDescription.Width = this.Width - 459;
            dataGridExpensesTextBoxColumnDescription.Width = this.Width - 459;
            dataGridTransfersTextBoxColumnDescription.Width = this.Width - 689;
            // The expense grid takes the spare height. At the minimum height of 515 it is 120.
            dataGridExpenses.Height = this.Height - 395;
        }

        /// <summary>
        /// btnClose is also the form's CancelButton, so pressing Esc runs this handler and closes
        /// the form.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// This is the handler that InitializeComponent attaches to btnShowTransfers.
        /// </summary>
        private void btnShowTransfers_Click_1(object sender, System.EventArgs e)
        {
            ShowChangeTransactionTransfers();
        }

        /// <summary>
        /// This is the handler that InitializeComponent attaches to the transfer grid's DoubleClick
        /// event.
        /// </summary>
        private void dataGridTransfers_DoubleClick_1(object sender, System.EventArgs e)
        {
            ShowChangeTransactionTransfers();
        }
    }
}
