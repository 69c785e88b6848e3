using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace PrivEko {
	public partial class frmRegTransaction {
		/// <summary>
		/// Disposes the designer container, which owns the tooltip.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRegTransaction));
			this.groupBoxTransTyp = new System.Windows.Forms.GroupBox();
			this.radioButtonTransfer = new System.Windows.Forms.RadioButton();
			this.radioButtonIncome = new System.Windows.Forms.RadioButton();
			this.radioButtonComplexExpense = new System.Windows.Forms.RadioButton();
			this.radioButtonSimpleExpense = new System.Windows.Forms.RadioButton();
			this.panelHdr = new System.Windows.Forms.Panel();
			this.dateTimePickerDate = new System.Windows.Forms.DateTimePicker();
			this.lblDescription = new System.Windows.Forms.Label();
			this.lbldate = new System.Windows.Forms.Label();
			this.txtAmount = new System.Windows.Forms.TextBox();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.lblAmount = new System.Windows.Forms.Label();
			this.panelSimpleExpenseIncome = new System.Windows.Forms.Panel();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.cmbToAccount = new System.Windows.Forms.ComboBox();
			this.lblToAccount = new System.Windows.Forms.Label();
			this.cmbFromAccount = new System.Windows.Forms.ComboBox();
			this.lblFromAccount = new System.Windows.Forms.Label();
			this.cmbCategoryTxt = new System.Windows.Forms.ComboBox();
			this.lblCategory = new System.Windows.Forms.Label();
			this.panelComplexExpense = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.txtDiff = new System.Windows.Forms.TextBox();
			this.lblTotalExpense = new System.Windows.Forms.Label();
			this.btnMoveDown = new System.Windows.Forms.Button();
			this.btnMoveUp = new System.Windows.Forms.Button();
			this.pictureBoxComplexExpense = new System.Windows.Forms.PictureBox();
			this.lblExpenseSpecification = new System.Windows.Forms.Label();
			this.txtTotalExpense = new System.Windows.Forms.TextBox();
			this.btnDeleteExpense = new System.Windows.Forms.Button();
			this.btnChangeShowExpense = new System.Windows.Forms.Button();
			this.btnNewExpense = new System.Windows.Forms.Button();
			this.dataGridExpenses = new PrivEko.MyDataGrid();
			this.dataViewExpenses = new System.Data.DataView();
			this.tmpExpenses = new System.Data.DataTable();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataGridTableStyleExpenses = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxExpensesColumnDummy = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxExpensesColumnCategoryDscr = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxExpenseColumnDescription = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxExpenseColumnAmount = new System.Windows.Forms.DataGridTextBoxColumn();
			this.cmbFromAccountComplexExpense = new System.Windows.Forms.ComboBox();
			this.lblExpFromAccount = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.dsExpenses2 = new System.Data.DataSet();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.groupBoxTransTyp.SuspendLayout();
			this.panelHdr.SuspendLayout();
			this.panelSimpleExpenseIncome.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.panelComplexExpense.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxComplexExpense)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridExpenses)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewExpenses)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tmpExpenses)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsExpenses2)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxTransTyp
			// 
			this.groupBoxTransTyp.Controls.Add(this.radioButtonTransfer);
			this.groupBoxTransTyp.Controls.Add(this.radioButtonIncome);
			this.groupBoxTransTyp.Controls.Add(this.radioButtonComplexExpense);
			this.groupBoxTransTyp.Controls.Add(this.radioButtonSimpleExpense);
			this.groupBoxTransTyp.Location = new System.Drawing.Point(8, 8);
			this.groupBoxTransTyp.Name = "groupBoxTransTyp";
			this.groupBoxTransTyp.Size = new System.Drawing.Size(120, 112);
			this.groupBoxTransTyp.TabIndex = 0;
			this.groupBoxTransTyp.TabStop = false;
			this.groupBoxTransTyp.Text = "Typ";
			// 
			// radioButtonTransfer
			// 
			this.radioButtonTransfer.Location = new System.Drawing.Point(8, 88);
			this.radioButtonTransfer.Name = "radioButtonTransfer";
			this.radioButtonTransfer.Size = new System.Drawing.Size(96, 20);
			this.radioButtonTransfer.TabIndex = 3;
			this.radioButtonTransfer.Text = "Överföring";
			this.radioButtonTransfer.CheckedChanged += new System.EventHandler(this.radioButtonTransfer_CheckedChanged);
			// 
			// radioButtonIncome
			// 
			this.radioButtonIncome.Location = new System.Drawing.Point(8, 64);
			this.radioButtonIncome.Name = "radioButtonIncome";
			this.radioButtonIncome.Size = new System.Drawing.Size(96, 20);
			this.radioButtonIncome.TabIndex = 2;
			this.radioButtonIncome.Text = "Inkomst";
			this.radioButtonIncome.CheckedChanged += new System.EventHandler(this.radioButtonIncome_CheckedChanged);
			// 
			// radioButtonComplexExpense
			// 
			this.radioButtonComplexExpense.Location = new System.Drawing.Point(8, 40);
			this.radioButtonComplexExpense.Name = "radioButtonComplexExpense";
			this.radioButtonComplexExpense.Size = new System.Drawing.Size(104, 20);
			this.radioButtonComplexExpense.TabIndex = 1;
			this.radioButtonComplexExpense.Text = "Komplex utlägg";
			this.radioButtonComplexExpense.CheckedChanged += new System.EventHandler(this.radioButtonComplexExpense_CheckedChanged);
			// 
			// radioButtonSimpleExpense
			// 
			this.radioButtonSimpleExpense.Checked = true;
			this.radioButtonSimpleExpense.Location = new System.Drawing.Point(8, 16);
			this.radioButtonSimpleExpense.Name = "radioButtonSimpleExpense";
			this.radioButtonSimpleExpense.Size = new System.Drawing.Size(96, 20);
			this.radioButtonSimpleExpense.TabIndex = 0;
			this.radioButtonSimpleExpense.TabStop = true;
			this.radioButtonSimpleExpense.Text = "Enkel utlägg";
			this.radioButtonSimpleExpense.CheckedChanged += new System.EventHandler(this.radioButtonSimpleExpense_CheckedChanged);
			// 
			// panelHdr
			// 
			this.panelHdr.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.panelHdr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelHdr.Controls.Add(this.dateTimePickerDate);
			this.panelHdr.Controls.Add(this.lblDescription);
			this.panelHdr.Controls.Add(this.lbldate);
			this.panelHdr.Controls.Add(this.txtAmount);
			this.panelHdr.Controls.Add(this.txtDescription);
			this.panelHdr.Controls.Add(this.groupBoxTransTyp);
			this.panelHdr.Controls.Add(this.lblAmount);
			this.panelHdr.Location = new System.Drawing.Point(8, 8);
			this.panelHdr.Name = "panelHdr";
			this.panelHdr.Size = new System.Drawing.Size(568, 128);
			this.panelHdr.TabIndex = 1;
			// 
			// dateTimePickerDate
			// 
			this.dateTimePickerDate.CustomFormat = "yyyy-mm-dd";
			this.dateTimePickerDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerDate.Location = new System.Drawing.Point(240, 16);
			this.dateTimePickerDate.Name = "dateTimePickerDate";
			this.dateTimePickerDate.Size = new System.Drawing.Size(88, 20);
			this.dateTimePickerDate.TabIndex = 1;
			this.dateTimePickerDate.ValueChanged += new System.EventHandler(this.RecordChanged);
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(144, 56);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(74, 16);
			this.lblDescription.TabIndex = 5;
			this.lblDescription.Text = "Beskrivning";
			// 
			// lbldate
			// 
			this.lbldate.Location = new System.Drawing.Point(144, 18);
			this.lbldate.Name = "lbldate";
			this.lbldate.Size = new System.Drawing.Size(56, 16);
			this.lbldate.TabIndex = 4;
			this.lbldate.Text = "Datum";
			// 
			// txtAmount
			// 
			this.txtAmount.Location = new System.Drawing.Point(240, 92);
			this.txtAmount.Name = "txtAmount";
			this.txtAmount.Size = new System.Drawing.Size(80, 20);
			this.txtAmount.TabIndex = 3;
			this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAmount.Enter += new System.EventHandler(this.txtAmount_Enter);
			this.txtAmount.Leave += new System.EventHandler(this.txtAmount_Leave);
			this.txtAmount.TextChanged += new System.EventHandler(this.RecordChanged);
			// 
			// txtDescription
			// 
			this.txtDescription.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.txtDescription.Location = new System.Drawing.Point(240, 54);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(320, 20);
			this.txtDescription.TabIndex = 2;
			this.txtDescription.TextChanged += new System.EventHandler(this.RecordChanged);
			// 
			// lblAmount
			// 
			this.lblAmount.Location = new System.Drawing.Point(144, 94);
			this.lblAmount.Name = "lblAmount";
			this.lblAmount.Size = new System.Drawing.Size(74, 16);
			this.lblAmount.TabIndex = 6;
			this.lblAmount.Text = "Belopp";
			// 
			// panelSimpleExpenseIncome
			// 
			this.panelSimpleExpenseIncome.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelSimpleExpenseIncome.Controls.Add(this.pictureBox);
			this.panelSimpleExpenseIncome.Controls.Add(this.cmbToAccount);
			this.panelSimpleExpenseIncome.Controls.Add(this.lblToAccount);
			this.panelSimpleExpenseIncome.Controls.Add(this.cmbFromAccount);
			this.panelSimpleExpenseIncome.Controls.Add(this.lblFromAccount);
			this.panelSimpleExpenseIncome.Controls.Add(this.cmbCategoryTxt);
			this.panelSimpleExpenseIncome.Controls.Add(this.lblCategory);
			this.panelSimpleExpenseIncome.Location = new System.Drawing.Point(8, 144);
			this.panelSimpleExpenseIncome.Name = "panelSimpleExpenseIncome";
			this.panelSimpleExpenseIncome.Size = new System.Drawing.Size(568, 98);
			this.panelSimpleExpenseIncome.TabIndex = 2;
			// 
			// pictureBox
			// 
			this.pictureBox.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox.Image")));
			this.pictureBox.Location = new System.Drawing.Point(48, 50);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(32, 32);
			this.pictureBox.TabIndex = 11;
			this.pictureBox.TabStop = false;
			this.pictureBox.Click += new System.EventHandler(this.pictureBox_Click);
			// 
			// cmbToAccount
			// 
			this.cmbToAccount.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.cmbToAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbToAccount.Location = new System.Drawing.Point(240, 37);
			this.cmbToAccount.Name = "cmbToAccount";
			this.cmbToAccount.Size = new System.Drawing.Size(320, 21);
			this.cmbToAccount.Sorted = true;
			this.cmbToAccount.TabIndex = 5;
			this.cmbToAccount.SelectedIndexChanged += new System.EventHandler(this.RecordChanged);
			// 
			// lblToAccount
			// 
			this.lblToAccount.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.lblToAccount.Location = new System.Drawing.Point(144, 39);
			this.lblToAccount.Name = "lblToAccount";
			this.lblToAccount.Size = new System.Drawing.Size(72, 16);
			this.lblToAccount.TabIndex = 10;
			this.lblToAccount.Text = "Till konto";
			// 
			// cmbFromAccount
			// 
			this.cmbFromAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFromAccount.Location = new System.Drawing.Point(240, 8);
			this.cmbFromAccount.Name = "cmbFromAccount";
			this.cmbFromAccount.Size = new System.Drawing.Size(320, 21);
			this.cmbFromAccount.Sorted = true;
			this.cmbFromAccount.TabIndex = 4;
			this.cmbFromAccount.SelectedIndexChanged += new System.EventHandler(this.RecordChanged);
			// 
			// lblFromAccount
			// 
			this.lblFromAccount.Location = new System.Drawing.Point(144, 10);
			this.lblFromAccount.Name = "lblFromAccount";
			this.lblFromAccount.Size = new System.Drawing.Size(72, 16);
			this.lblFromAccount.TabIndex = 8;
			this.lblFromAccount.Text = "Från konto";
			// 
			// cmbCategoryTxt
			// 
			this.cmbCategoryTxt.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.cmbCategoryTxt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCategoryTxt.Location = new System.Drawing.Point(240, 66);
			this.cmbCategoryTxt.Name = "cmbCategoryTxt";
			this.cmbCategoryTxt.Size = new System.Drawing.Size(320, 21);
			this.cmbCategoryTxt.Sorted = true;
			this.cmbCategoryTxt.TabIndex = 6;
			this.cmbCategoryTxt.SelectedIndexChanged += new System.EventHandler(this.RecordChanged);
			// 
			// lblCategory
			// 
			this.lblCategory.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.lblCategory.Location = new System.Drawing.Point(144, 68);
			this.lblCategory.Name = "lblCategory";
			this.lblCategory.Size = new System.Drawing.Size(56, 16);
			this.lblCategory.TabIndex = 6;
			this.lblCategory.Text = "Grupp";
			// 
			// panelComplexExpense
			// 
			this.panelComplexExpense.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.panelComplexExpense.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelComplexExpense.Controls.Add(this.label1);
			this.panelComplexExpense.Controls.Add(this.txtDiff);
			this.panelComplexExpense.Controls.Add(this.lblTotalExpense);
			this.panelComplexExpense.Controls.Add(this.btnMoveDown);
			this.panelComplexExpense.Controls.Add(this.btnMoveUp);
			this.panelComplexExpense.Controls.Add(this.pictureBoxComplexExpense);
			this.panelComplexExpense.Controls.Add(this.lblExpenseSpecification);
			this.panelComplexExpense.Controls.Add(this.txtTotalExpense);
			this.panelComplexExpense.Controls.Add(this.btnDeleteExpense);
			this.panelComplexExpense.Controls.Add(this.btnChangeShowExpense);
			this.panelComplexExpense.Controls.Add(this.btnNewExpense);
			this.panelComplexExpense.Controls.Add(this.dataGridExpenses);
			this.panelComplexExpense.Controls.Add(this.cmbFromAccountComplexExpense);
			this.panelComplexExpense.Controls.Add(this.lblExpFromAccount);
			this.panelComplexExpense.Location = new System.Drawing.Point(8, 272);
			this.panelComplexExpense.Name = "panelComplexExpense";
			this.panelComplexExpense.Size = new System.Drawing.Size(568, 232);
			this.panelComplexExpense.TabIndex = 3;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 208);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(26, 16);
			this.label1.TabIndex = 33;
			this.label1.Text = "Diff";
			// 
			// txtDiff
			// 
			this.txtDiff.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.txtDiff.Location = new System.Drawing.Point(40, 200);
			this.txtDiff.Name = "txtDiff";
			this.txtDiff.Size = new System.Drawing.Size(80, 20);
			this.txtDiff.TabIndex = 32;
			this.txtDiff.TabStop = false;
			this.txtDiff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblTotalExpense
			// 
			this.lblTotalExpense.Location = new System.Drawing.Point(224, 208);
			this.lblTotalExpense.Name = "lblTotalExpense";
			this.lblTotalExpense.Size = new System.Drawing.Size(144, 16);
			this.lblTotalExpense.TabIndex = 31;
			this.lblTotalExpense.Text = "Summa utläggspecifikation";
			// 
			// btnMoveDown
			// 
			this.btnMoveDown.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveDown.Image")));
			this.btnMoveDown.Location = new System.Drawing.Point(484, 176);
			this.btnMoveDown.Name = "btnMoveDown";
			this.btnMoveDown.Size = new System.Drawing.Size(24, 24);
			this.btnMoveDown.TabIndex = 30;
			this.toolTip.SetToolTip(this.btnMoveDown, "Flytta utläggsspecifikation när");
			this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
			// 
			// btnMoveUp
			// 
			this.btnMoveUp.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnMoveUp.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveUp.Image")));
			this.btnMoveUp.Location = new System.Drawing.Point(484, 144);
			this.btnMoveUp.Name = "btnMoveUp";
			this.btnMoveUp.Size = new System.Drawing.Size(24, 24);
			this.btnMoveUp.TabIndex = 29;
			this.toolTip.SetToolTip(this.btnMoveUp, "Flytta utläggsspecifikation up");
			this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
			// 
			// pictureBoxComplexExpense
			// 
			this.pictureBoxComplexExpense.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.pictureBoxComplexExpense.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxComplexExpense.Image")));
			this.pictureBoxComplexExpense.Location = new System.Drawing.Point(524, 190);
			this.pictureBoxComplexExpense.Name = "pictureBoxComplexExpense";
			this.pictureBoxComplexExpense.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxComplexExpense.TabIndex = 28;
			this.pictureBoxComplexExpense.TabStop = false;
			this.pictureBoxComplexExpense.Click += new System.EventHandler(this.pictureBoxComplexExpense_Click);
			// 
			// lblExpenseSpecification
			// 
			this.lblExpenseSpecification.Location = new System.Drawing.Point(8, 24);
			this.lblExpenseSpecification.Name = "lblExpenseSpecification";
			this.lblExpenseSpecification.Size = new System.Drawing.Size(100, 16);
			this.lblExpenseSpecification.TabIndex = 27;
			this.lblExpenseSpecification.Text = "Utläggspecifikation";
			// 
			// txtTotalExpense
			// 
			this.txtTotalExpense.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.txtTotalExpense.Location = new System.Drawing.Point(378, 200);
			this.txtTotalExpense.Name = "txtTotalExpense";
			this.txtTotalExpense.Size = new System.Drawing.Size(80, 20);
			this.txtTotalExpense.TabIndex = 24;
			this.txtTotalExpense.TabStop = false;
			this.txtTotalExpense.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// btnDeleteExpense
			// 
			this.btnDeleteExpense.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnDeleteExpense.Location = new System.Drawing.Point(484, 112);
			this.btnDeleteExpense.Name = "btnDeleteExpense";
			this.btnDeleteExpense.Size = new System.Drawing.Size(72, 24);
			this.btnDeleteExpense.TabIndex = 11;
			this.btnDeleteExpense.Text = "Ta &bort";
			this.btnDeleteExpense.Click += new System.EventHandler(this.btnDeleteExpense_Click);
			// 
			// btnChangeShowExpense
			// 
			this.btnChangeShowExpense.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnChangeShowExpense.Location = new System.Drawing.Point(484, 72);
			this.btnChangeShowExpense.Name = "btnChangeShowExpense";
			this.btnChangeShowExpense.Size = new System.Drawing.Size(72, 24);
			this.btnChangeShowExpense.TabIndex = 10;
			this.btnChangeShowExpense.Text = "&Ändra/visa";
			this.btnChangeShowExpense.Click += new System.EventHandler(this.btnChangeShowExpense_Click);
			// 
			// btnNewExpense
			// 
			this.btnNewExpense.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnNewExpense.Location = new System.Drawing.Point(484, 40);
			this.btnNewExpense.Name = "btnNewExpense";
			this.btnNewExpense.Size = new System.Drawing.Size(72, 24);
			this.btnNewExpense.TabIndex = 9;
			this.btnNewExpense.Text = "&Ny";
			this.btnNewExpense.Click += new System.EventHandler(this.btnNewExpense_Click);
			// 
			// dataGridExpenses
			// 
			this.dataGridExpenses.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.dataGridExpenses.CaptionVisible = false;
			this.dataGridExpenses.DataMember = "";
			this.dataGridExpenses.DataSource = this.dataViewExpenses;
			this.dataGridExpenses.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridExpenses.Location = new System.Drawing.Point(8, 40);
			this.dataGridExpenses.Name = "dataGridExpenses";
			this.dataGridExpenses.ReadOnly = true;
			this.dataGridExpenses.Size = new System.Drawing.Size(472, 159);
			this.dataGridExpenses.TabIndex = 8;
			this.dataGridExpenses.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																										  this.dataGridTableStyleExpenses});
			this.dataGridExpenses.Resize += new System.EventHandler(this.dataGridExpenses_Resize);
			this.dataGridExpenses.DoubleClick += new System.EventHandler(this.dataGridExpenses_DoubleClick);
			// 
			// dataViewExpenses
			// 
			this.dataViewExpenses.Sort = "TransPos asc";
			this.dataViewExpenses.Table = this.tmpExpenses;
			this.dataViewExpenses.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.dataViewExpense_ListChanged);
			// 
			// tmpExpenses
			// 
			this.tmpExpenses.Columns.AddRange(new System.Data.DataColumn[] {
																			   this.dataColumn3,
																			   this.dataColumn4,
																			   this.dataColumn5,
																			   this.dataColumn1});
			this.tmpExpenses.TableName = "tmpExpenses";
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "CategoryTxt";
			// 
			// dataColumn4
			// 
			this.dataColumn4.ColumnName = "Description";
			// 
			// dataColumn5
			// 
			this.dataColumn5.ColumnName = "Amount";
			this.dataColumn5.DataType = typeof(decimal);
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "TransPos";
			this.dataColumn1.DataType = typeof(int);
			// 
			// dataGridTableStyleExpenses
			// 
			this.dataGridTableStyleExpenses.AllowSorting = false;
			this.dataGridTableStyleExpenses.DataGrid = this.dataGridExpenses;
			this.dataGridTableStyleExpenses.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																														 this.dataGridTextBoxExpensesColumnDummy,
																														 this.dataGridTextBoxExpensesColumnCategoryDscr,
																														 this.dataGridTextBoxExpenseColumnDescription,
																														 this.dataGridTextBoxExpenseColumnAmount});
			this.dataGridTableStyleExpenses.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyleExpenses.MappingName = "tmpExpenses";
			this.dataGridTableStyleExpenses.ReadOnly = true;
			this.dataGridTableStyleExpenses.RowHeadersVisible = false;
			// 
			// dataGridTextBoxExpensesColumnDummy
			// 
			this.dataGridTextBoxExpensesColumnDummy.Format = "";
			this.dataGridTextBoxExpensesColumnDummy.FormatInfo = null;
			this.dataGridTextBoxExpensesColumnDummy.NullText = "";
			this.dataGridTextBoxExpensesColumnDummy.ReadOnly = true;
			this.dataGridTextBoxExpensesColumnDummy.Width = 0;
			// 
			// dataGridTextBoxExpensesColumnCategoryDscr
			// 
			this.dataGridTextBoxExpensesColumnCategoryDscr.Format = "";
			this.dataGridTextBoxExpensesColumnCategoryDscr.FormatInfo = null;
			this.dataGridTextBoxExpensesColumnCategoryDscr.HeaderText = "Grupp";
			this.dataGridTextBoxExpensesColumnCategoryDscr.MappingName = "CategoryTxt";
			this.dataGridTextBoxExpensesColumnCategoryDscr.NullText = "";
			this.dataGridTextBoxExpensesColumnCategoryDscr.ReadOnly = true;
			this.dataGridTextBoxExpensesColumnCategoryDscr.Width = 141;
			// 
			// dataGridTextBoxExpenseColumnDescription
			// 
			this.dataGridTextBoxExpenseColumnDescription.Format = "";
			this.dataGridTextBoxExpenseColumnDescription.FormatInfo = null;
			this.dataGridTextBoxExpenseColumnDescription.HeaderText = "Beskrivning";
			this.dataGridTextBoxExpenseColumnDescription.MappingName = "Description";
			this.dataGridTextBoxExpenseColumnDescription.NullText = "";
			this.dataGridTextBoxExpenseColumnDescription.ReadOnly = true;
			this.dataGridTextBoxExpenseColumnDescription.Width = 230;
			// 
			// dataGridTextBoxExpenseColumnAmount
			// 
			this.dataGridTextBoxExpenseColumnAmount.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridTextBoxExpenseColumnAmount.Format = "N";
			this.dataGridTextBoxExpenseColumnAmount.FormatInfo = null;
			this.dataGridTextBoxExpenseColumnAmount.HeaderText = "Belopp";
			this.dataGridTextBoxExpenseColumnAmount.MappingName = "Amount";
			this.dataGridTextBoxExpenseColumnAmount.NullText = "";
			this.dataGridTextBoxExpenseColumnAmount.ReadOnly = true;
			this.dataGridTextBoxExpenseColumnAmount.Width = 80;
			// 
			// cmbFromAccountComplexExpense
			// 
			this.cmbFromAccountComplexExpense.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.cmbFromAccountComplexExpense.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFromAccountComplexExpense.Location = new System.Drawing.Point(240, 8);
			this.cmbFromAccountComplexExpense.Name = "cmbFromAccountComplexExpense";
			this.cmbFromAccountComplexExpense.Size = new System.Drawing.Size(320, 21);
			this.cmbFromAccountComplexExpense.Sorted = true;
			this.cmbFromAccountComplexExpense.TabIndex = 7;
			this.cmbFromAccountComplexExpense.SelectedIndexChanged += new System.EventHandler(this.RecordChanged);
			// 
			// lblExpFromAccount
			// 
			this.lblExpFromAccount.Location = new System.Drawing.Point(144, 10);
			this.lblExpFromAccount.Name = "lblExpFromAccount";
			this.lblExpFromAccount.Size = new System.Drawing.Size(64, 16);
			this.lblExpFromAccount.TabIndex = 10;
			this.lblExpFromAccount.Text = "Från konto";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnOK.Location = new System.Drawing.Point(128, 512);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 26);
			this.btnOK.TabIndex = 12;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(320, 512);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 26);
			this.btnCancel.TabIndex = 13;
			this.btnCancel.Text = "Avbryt";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// dsExpenses2
			// 
			this.dsExpenses2.DataSetName = "ExpenseSpecification";
			this.dsExpenses2.Locale = new System.Globalization.CultureInfo("sv-SE");
			this.dsExpenses2.Tables.AddRange(new System.Data.DataTable[] {
																			 this.tmpExpenses});
			// 
			// frmRegTransaction
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(584, 550);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.panelComplexExpense);
			this.Controls.Add(this.panelSimpleExpenseIncome);
			this.Controls.Add(this.panelHdr);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmRegTransaction";
			this.Text = "Privat Ekonomi: Transaktionspost";
			this.Resize += new System.EventHandler(this.frmRegTransaction_Resize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmRegTransaction_Closing);
			this.Load += new System.EventHandler(this.frmRegTransaction_Load);
			this.groupBoxTransTyp.ResumeLayout(false);
			this.panelHdr.ResumeLayout(false);
			this.panelHdr.PerformLayout();
			this.panelSimpleExpenseIncome.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.panelComplexExpense.ResumeLayout(false);
			this.panelComplexExpense.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxComplexExpense)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridExpenses)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewExpenses)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tmpExpenses)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsExpenses2)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
