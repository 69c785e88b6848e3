/*
 * Lists the Category table, sorted by text, in a read-only grid with buttons to add, change and
 * delete. Adding and changing open frmEditCategory and pass it this form's view and grid: a row
 * number of -1 means a new category, and the current grid row means an edit. Deleting journals the
 * removal to the log, removes the row, saves the log file and moves the selection back by one row.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace PrivEko
{
	public class frmGrupps : PrivEko.MyDataGridForm
	{
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.Button btnChange;
		private System.Windows.Forms.Button btnDelete;
		public System.Data.DataView dataViewCategory;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyleCategory;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxCategoryColumnDummy;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxCategoryColumnCategoryTxt;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxCategoryColumnCategoryTyp;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Opens itself: the constructor ends by calling Show, so creating the form is enough.
		/// </summary>
		public frmGrupps(DataSet DsPrivEko, DataSet DsLog, Int32 WinNr)
		{
			InitializeComponent();
			dsPrivEko                = DsPrivEko;
			dsLog                    = DsLog;
			dataViewCategory.Table   = dsPrivEko.Tables["Category"];
			// frmEditCategory searches the view with Find and FindRows, which need it sorted by
			// CategoryTxt.
			dataViewCategory.Sort    = "CategoryTxt";
			dataGrid.InitializeMyDataGrid(btnClose, btnNew, "Grupp");
			// No extra info is passed, because this list has no type to reopen with.
			MyDataGridFormInitialize("", WinNr);
			this.Show();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGrupps));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnNew = new System.Windows.Forms.Button();
			this.btnChange = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.dataViewCategory = new System.Data.DataView();
			this.dataGridTableStyleCategory = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxCategoryColumnDummy = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxCategoryColumnCategoryTxt = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxCategoryColumnCategoryTyp = new System.Windows.Forms.DataGridTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewCategory)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGrid
			// 
			this.dataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGrid.DataSource = this.dataViewCategory;
			this.dataGrid.Dock = System.Windows.Forms.DockStyle.None;
			this.dataGrid.Location = new System.Drawing.Point(0, 29);
			this.dataGrid.ReadOnly = true;
			this.dataGrid.RowHeadersVisible = false;
			this.dataGrid.Size = new System.Drawing.Size(321, 193);
			this.dataGrid.TabIndex = 10;
			this.dataGrid.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																								 this.dataGridTableStyleCategory});
			this.dataGrid.DoubleClick += new System.EventHandler(this.dataGrid_DoubleClick);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(359, 188);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 32);
			this.pictureBox1.TabIndex = 15;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
			// 
			// btnNew
			// 
			this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNew.Location = new System.Drawing.Point(328, 36);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(108, 28);
			this.btnNew.TabIndex = 11;
			this.btnNew.Text = "&Ny";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnChange
			// 
			this.btnChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnChange.Location = new System.Drawing.Point(328, 72);
			this.btnChange.Name = "btnChange";
			this.btnChange.Size = new System.Drawing.Size(108, 28);
			this.btnChange.TabIndex = 12;
			this.btnChange.Text = "&Ändra";
			this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDelete.Location = new System.Drawing.Point(328, 108);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(108, 28);
			this.btnDelete.TabIndex = 13;
			this.btnDelete.Text = "Ta &bort";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(328, 144);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(108, 28);
			this.btnClose.TabIndex = 14;
			this.btnClose.Text = "&Stäng";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// dataGridTableStyleCategory
			// 
			this.dataGridTableStyleCategory.DataGrid = this.dataGrid;
			this.dataGridTableStyleCategory.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																														   this.dataGridTextBoxCategoryColumnDummy,
																														   this.dataGridTextBoxCategoryColumnCategoryTxt,
																														   this.dataGridTextBoxCategoryColumnCategoryTyp});
			this.dataGridTableStyleCategory.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyleCategory.MappingName = "Category";
			this.dataGridTableStyleCategory.ReadOnly = true;
			this.dataGridTableStyleCategory.RowHeadersVisible = false;
			// 
			// dataGridTextBoxCategoryColumnDummy
			// 
			this.dataGridTextBoxCategoryColumnDummy.Format = "";
			this.dataGridTextBoxCategoryColumnDummy.FormatInfo = null;
			this.dataGridTextBoxCategoryColumnDummy.NullText = "";
			this.dataGridTextBoxCategoryColumnDummy.ReadOnly = true;
			this.dataGridTextBoxCategoryColumnDummy.Width = 0;
			// 
			// dataGridTextBoxCategoryColumnCategoryTxt
			// 
			this.dataGridTextBoxCategoryColumnCategoryTxt.Format = "";
			this.dataGridTextBoxCategoryColumnCategoryTxt.FormatInfo = null;
			this.dataGridTextBoxCategoryColumnCategoryTxt.HeaderText = "Grupp";
			this.dataGridTextBoxCategoryColumnCategoryTxt.MappingName = "CategoryTxt";
			this.dataGridTextBoxCategoryColumnCategoryTxt.NullText = "";
			this.dataGridTextBoxCategoryColumnCategoryTxt.ReadOnly = true;
			this.dataGridTextBoxCategoryColumnCategoryTxt.Width = 200;
			// 
			// dataGridTextBoxCategoryColumnCategoryTyp
			// 
			this.dataGridTextBoxCategoryColumnCategoryTyp.Format = "";
			this.dataGridTextBoxCategoryColumnCategoryTyp.FormatInfo = null;
			this.dataGridTextBoxCategoryColumnCategoryTyp.HeaderText = "Typ";
			this.dataGridTextBoxCategoryColumnCategoryTyp.MappingName = "CategoryTyp";
			this.dataGridTextBoxCategoryColumnCategoryTyp.NullText = "";
			this.dataGridTextBoxCategoryColumnCategoryTyp.ReadOnly = true;
			this.dataGridTextBoxCategoryColumnCategoryTyp.Width = 80;
			// 
			// frmGrupps
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(441, 247);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnChange);
			this.Controls.Add(this.btnNew);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(449, 259);
			this.Name = "frmGrupps";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Privat Ekonomi: Grupper";
			this.Controls.SetChildIndex(this.dataGrid, 0);
			this.Controls.SetChildIndex(this.btnNew, 0);
			this.Controls.SetChildIndex(this.btnChange, 0);
			this.Controls.SetChildIndex(this.btnDelete, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.pictureBox1, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewCategory)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void pictureBox1_Click(object sender, System.EventArgs e)
		{
			new frmAbout(dsLog);
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			// The dialog adds the new row to dataViewCategory and then selects it in dataGrid
			// through selectGridRow.
			new frmEditCategory(dsPrivEko, dsLog, dataViewCategory, -1, dataGrid);
		}

		private void btnChange_Click(object sender, System.EventArgs e)
		{
			ChangeCategory();
		}

		private void dataGrid_DoubleClick(object sender, System.EventArgs e)
		{
			ChangeCategory();
		}

		private void ChangeCategory()
		{
			// CurrentRowIndex is -1 when the list is empty, so nothing opens.
			if (dataGrid.CurrentRowIndex >= 0)
			{
				// The grid index counts rows of the sorted view, which is how frmEditCategory
				// indexes the view it receives.
				new frmEditCategory(dsPrivEko, dsLog, dataViewCategory, dataGrid.CurrentRowIndex, dataGrid);
			}
		}

		/// <summary>
		/// Removes the category row and journals Del_Category, which the replay at start removes
		/// again by its CategoryTxt.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if (dataGrid.CurrentRowIndex >= 0 && MessageBox.Show(this, "Vill Du ta bort denna Grupp", "Privat Ekonomi",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
				// The row is taken from the view by the grid index, and its text is read before it
				// is removed.
				DataRow cat = dataViewCategory[dataGrid.CurrentRowIndex].Row;
				DataRow dr = dsLog.Tables["Log"].NewRow();
				dr["Action"] = "Del_Category";
				dr["CategoryTxt"] = Convert.ToString(cat["CategoryTxt"]);
				dsLog.Tables["Log"].Rows.Add(dr);
				dsPrivEko.Tables["Category"].Rows.Remove(cat);
				// Only the log file is written here. The Category table is changed in memory only.
				dsLog.WriteXml(Application.StartupPath + "\\PrivEko.Log.xml");
				int pos = dataGrid.CurrentRowIndex;
				// For example, deleting row 3 selects row 2. Deleting row 0 keeps index 0, which
				// now holds the row that was second.
				if (pos > 0)
				{
					pos--;
				}
				dataGrid.selectGridRow(pos);
			}
		}
	}
}
