using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Resources;
using System.Windows.Forms;




namespace PrivEko {
	/// <summary>
	/// Summary description for frmEditCategory.
	/// </summary>
	public class frmEditCategory : MyDialog {
		private System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label lblCategoryTxt;
		private System.Windows.Forms.Label lblCategoryTyp;
		private System.Windows.Forms.ComboBox cmbCategoryTyp;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private bool			recordChanged;

		private DataView		categoryView;
		private int				RowNr;
		private MyDataGrid		DataGrid;
		private DataSet			dsPrivEko;

		private System.Windows.Forms.TextBox txtCategoryTxt;

		public frmEditCategory(DataSet DsPrivEko, DataSet DsLog, DataView CategoryView, int rowNr, MyDataGrid dataGrid) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			dsPrivEko = DsPrivEko;
			categoryView = CategoryView;
			RowNr = rowNr;
			DataGrid = dataGrid;


			// A row number of zero or more edits that row of categoryView; a negative number
			// creates a new category.
			if (rowNr >= 0) {
				// edit
				txtCategoryTxt.Text = Convert.ToString(categoryView[RowNr]["CategoryTxt"]);
				cmbCategoryTyp.Text = Convert.ToString(categoryView[RowNr]["CategoryTyp"]);
			} else {
				txtCategoryTxt.Text = "";
				cmbCategoryTyp.SelectedIndex = 0;
			}

			// Setting the text boxes above raises TextChanged, so the flag is cleared only after
			// they are filled. Otherwise an untouched dialog would ask to save on close.
			recordChanged = false;

			MyDialogInitialize(DsLog);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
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
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmEditCategory));
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.txtCategoryTxt = new System.Windows.Forms.TextBox();
			this.lblCategoryTxt = new System.Windows.Forms.Label();
			this.lblCategoryTyp = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.cmbCategoryTyp = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// pictureBox
			// 
			this.pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox.Image")));
			this.pictureBox.Location = new System.Drawing.Point(336, 44);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(32, 32);
			this.pictureBox.TabIndex = 20;
			this.pictureBox.TabStop = false;
			this.pictureBox.Click += new System.EventHandler(this.pictureBox_Click);
			// 
			// txtCategoryTxt
			// 
			this.txtCategoryTxt.Location = new System.Drawing.Point(96, 8);
			this.txtCategoryTxt.Name = "txtCategoryTxt";
			this.txtCategoryTxt.Size = new System.Drawing.Size(328, 20);
			this.txtCategoryTxt.TabIndex = 15;
			this.txtCategoryTxt.Text = "";
			this.txtCategoryTxt.TextChanged += new System.EventHandler(this.RecordChanged);
			// 
			// lblCategoryTxt
			// 
			this.lblCategoryTxt.Location = new System.Drawing.Point(8, 8);
			this.lblCategoryTxt.Name = "lblCategoryTxt";
			this.lblCategoryTxt.Size = new System.Drawing.Size(64, 16);
			this.lblCategoryTxt.TabIndex = 19;
			this.lblCategoryTxt.Text = "Grupp";
			// 
			// lblCategoryTyp
			// 
			this.lblCategoryTyp.Location = new System.Drawing.Point(8, 40);
			this.lblCategoryTyp.Name = "lblCategoryTyp";
			this.lblCategoryTyp.Size = new System.Drawing.Size(64, 16);
			this.lblCategoryTyp.TabIndex = 18;
			this.lblCategoryTyp.Text = "Typ";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(216, 67);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 24);
			this.btnCancel.TabIndex = 17;
			this.btnCancel.Text = "Avbryt";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(96, 67);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 24);
			this.btnOK.TabIndex = 16;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// cmbCategoryTyp
			// 
			this.cmbCategoryTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCategoryTyp.Items.AddRange(new object[] {
															 "Utlägg",
															 "Inkomst",
															 "Överföring"});
			this.cmbCategoryTyp.Location = new System.Drawing.Point(96, 40);
			this.cmbCategoryTyp.Name = "cmbCategoryTyp";
			this.cmbCategoryTyp.Size = new System.Drawing.Size(120, 21);
			this.cmbCategoryTyp.TabIndex = 16;
			this.cmbCategoryTyp.SelectedIndexChanged += new System.EventHandler(this.RecordChanged);
			// 
			// frmEditCategory
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(432, 94);
			this.Controls.Add(this.cmbCategoryTyp);
			this.Controls.Add(this.pictureBox);
			this.Controls.Add(this.txtCategoryTxt);
			this.Controls.Add(this.lblCategoryTxt);
			this.Controls.Add(this.lblCategoryTyp);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmEditCategory";
			this.Text = "Privat Ekonomi: Grupp";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmEditCategory_Closing);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnCancel_Click(object sender, System.EventArgs e) {
			Close();
		}

		private void RecordChanged(object sender, System.EventArgs e) {
			recordChanged = true;
		}

		private void btnOK_Click(object sender, System.EventArgs e) {
			if (SaveChanges()) {
				Close();
			}
		}

		/// <summary>
		/// Yes saves, and keeps the dialog open if the save is refused. No closes without saving.
		/// Cancel keeps the dialog open.
		/// </summary>
		private void frmEditCategory_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			if (recordChanged) {
				DialogResult selected = MessageBox.Show(this, "Avsluta utan att spara, Vill Du spara information?", "Privat Ekonomi", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

				switch (selected) {
					case DialogResult.Yes:
						if (!SaveChanges()) {
							e.Cancel = true;
						}
						break;
					case DialogResult.No:
						break;
					case DialogResult.Cancel:
						e.Cancel = true;
						break;
				}
			}
		}

		/// <summary>
		/// Returns false only when the text is already in use. With no pending change it returns
		/// true and writes nothing.
		/// </summary>
		private bool SaveChanges () {

			if (recordChanged) {

				DataRow newLogRow;

				// A text already in use is refused, except the row's own text when it is kept.
				if ((RowNr < 0 || Convert.ToString(categoryView[RowNr]["CategoryTxt"]) != txtCategoryTxt.Text) && categoryView.FindRows(txtCategoryTxt.Text).Length > 0) {
					MessageBox.Show(this, "Grupp med samma beskrivning finns redan", "Privat Ekonomi", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}

				if (RowNr >= 0) {
					// edit
					// Taken before the row is overwritten, because the transaction filter and the
					// log entry need the old text.
					string OldCategoryTxt = Convert.ToString(categoryView[RowNr]["CategoryTxt"]);

					if (OldCategoryTxt != txtCategoryTxt.Text) {
						// Single quotes are doubled for the RowFilter string literal. Writing the
						// new text drops the row out of the filtered view, so index 0 is always
						// the next match.
						DataView transView = dsPrivEko.Tables["Transactions"].DefaultView;
						transView.RowFilter = "CategoryTxt = '" + OldCategoryTxt.Replace("'", "''") + "'";
						while (transView.Count > 0) {
							transView[0]["CategoryTxt"] = txtCategoryTxt.Text;
						}
					}

					categoryView[RowNr].BeginEdit();
					categoryView[RowNr]["CategoryTxt"] = txtCategoryTxt.Text;
					categoryView[RowNr]["CategoryTyp"] = cmbCategoryTyp.Text;
					categoryView[RowNr].EndEdit();

					newLogRow = dsLog.Tables["Log"].NewRow();
					newLogRow["Action"] = "Upd_Category";
					newLogRow["OldCategoryTxt"] = OldCategoryTxt;
				} else {
					// create new
					DataRowView newCategoryRow = categoryView.AddNew();
					newCategoryRow.BeginEdit();
					newCategoryRow["CategoryTxt"] = txtCategoryTxt.Text;
					newCategoryRow["CategoryTyp"] = cmbCategoryTyp.Text;
					newCategoryRow.EndEdit();

					newLogRow = dsLog.Tables["Log"].NewRow();
					newLogRow["Action"] = "Add_Category";
				}
				// The whole log DataSet is rewritten to disk after each change.
				newLogRow["CategoryTxt"] = txtCategoryTxt.Text;
				newLogRow["CategoryTyp"] = cmbCategoryTyp.Text;
				dsLog.Tables["Log"].Rows.Add(newLogRow);
				dsLog.WriteXml(Application.StartupPath + "\\PrivEko.Log.xml");

				// Find searches on the view's sort key, so categoryView must be sorted by
				// CategoryTxt. With -1, selectGridRow keeps the current row.
				DataGrid.selectGridRow(categoryView.Find(txtCategoryTxt.Text));

				recordChanged = false;
			}
			return true;
		}

		private void pictureBox_Click(object sender, System.EventArgs e) {
			new frmAbout(dsLog);
		}
	}
}
