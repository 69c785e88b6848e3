/*
 * A dialog for editing one account row of accountsView, or creating one when the row number is
 * negative. Typing in the account box sets recordChanged. OK, or answering Yes to the prompt on
 * closing, runs SaveChanges. SaveChanges refuses a name already in the view and carries a rename
 * over to the Transactions table. It then writes the account row, appends a Log entry, rewrites
 * the log file and selects the saved row in the shared grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Resources;
using System.Windows.Forms;




namespace PrivEko {
	/// <summary>
	/// Summary description for frmEditAccount.
	/// </summary>
	public class frmEditAccount : MyDialog {
		private System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label lblAccount;
		private System.Windows.Forms.Label lblAmount;
		private System.Windows.Forms.TextBox txtAmount;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private bool			recordChanged;

		private DataView		accountsView;
		private int				RowNr;
		private MyDataGrid		DataGrid;
		private DataSet			dsPrivEko;

		private System.Windows.Forms.TextBox txtAccount;

		public frmEditAccount(DataSet DsPrivEko, DataSet DsLog, DataView AccountsView, int rowNr, MyDataGrid dataGrid) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			dsPrivEko = DsPrivEko;
			accountsView = AccountsView;
			RowNr = rowNr;
			DataGrid = dataGrid;


			// A non-negative rowNr loads that view row; otherwise the form starts with an empty
			// name and a zero amount in "N" format.
			if (rowNr >= 0) {
				// edit
				txtAccount.Text = Convert.ToString(accountsView[RowNr]["Account"]);
				txtAmount.Text = Convert.ToDecimal(accountsView[RowNr]["Amount"]).ToString("N");
			} else {
				txtAccount.Text = "";
				txtAmount.Text = (0.0).ToString("N");
			}

			// Filling txtAccount above fires TextChanged, so the flag is cleared here; an
			// untouched dialog then closes without a prompt.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmEditAccount));
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.txtAccount = new System.Windows.Forms.TextBox();
			this.lblAccount = new System.Windows.Forms.Label();
			this.lblAmount = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.txtAmount = new System.Windows.Forms.TextBox();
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
			// txtAccount
			// 
			this.txtAccount.Location = new System.Drawing.Point(96, 8);
			this.txtAccount.Name = "txtAccount";
			this.txtAccount.Size = new System.Drawing.Size(328, 20);
			this.txtAccount.TabIndex = 15;
			this.txtAccount.Text = "";
			this.txtAccount.TextChanged += new System.EventHandler(this.RecordChanged);
			// 
			// lblAccount
			// 
			this.lblAccount.Location = new System.Drawing.Point(8, 8);
			this.lblAccount.Name = "lblAccount";
			this.lblAccount.Size = new System.Drawing.Size(64, 16);
			this.lblAccount.TabIndex = 19;
			this.lblAccount.Text = "Konto";
			// 
			// lblAmount
			// 
			this.lblAmount.Location = new System.Drawing.Point(8, 40);
			this.lblAmount.Name = "lblAmount";
			this.lblAmount.Size = new System.Drawing.Size(64, 16);
			this.lblAmount.TabIndex = 18;
			this.lblAmount.Text = "Saldo";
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
			// txtAmount
			// 
			this.txtAmount.Location = new System.Drawing.Point(96, 40);
			this.txtAmount.Name = "txtAmount";
			this.txtAmount.ReadOnly = true;
			this.txtAmount.Size = new System.Drawing.Size(80, 20);
			this.txtAmount.TabIndex = 21;
			this.txtAmount.Text = "";
			// 
			// frmEditAccount
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(432, 94);
			this.Controls.Add(this.txtAmount);
			this.Controls.Add(this.pictureBox);
			this.Controls.Add(this.txtAccount);
			this.Controls.Add(this.lblAccount);
			this.Controls.Add(this.lblAmount);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmEditAccount";
			this.Text = "frmEditAccount";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmEditAccount_Closing);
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
		/// Yes saves and keeps the form open when the save is refused; No discards the edit; Cancel
		/// keeps the form open.
		/// </summary>
		private void frmEditAccount_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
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
		/// Returns false only when the name clashes, and true otherwise, including when nothing
		/// changed.
		/// </summary>
		private bool SaveChanges () {

			if (recordChanged) {

				DataRow newLogRow;

				if (RowNr >= 0) {
					// edit
					if (Convert.ToString(accountsView[RowNr]["Account"]) != txtAccount.Text && accountsView.FindRows(txtAccount.Text).Length > 0) {
						MessageBox.Show(this, "Account finns redan", "Privat Ekonomi", MessageBoxButtons.OK, MessageBoxIcon.Information);
						return false;
					}

					string OldAccount = Convert.ToString(accountsView[RowNr]["Account"]);

					if (OldAccount != txtAccount.Text) {
						// Single quotes are doubled to fit inside the RowFilter string literal, so
						// Car's becomes 'Car''s'.
						string filterAccount = OldAccount.Replace("'", "''");

						DataView transView = dsPrivEko.Tables["Transactions"].DefaultView;
						transView.RowFilter = "Account = '" + filterAccount + "'";
						while (transView.Count > 0) {
							transView[0]["Account"] = txtAccount.Text;
						}

						transView.RowFilter = "AccountFrom = '" + filterAccount + "'";
						while (transView.Count > 0) {
							transView[0]["AccountFrom"] = txtAccount.Text;
						}

						transView.RowFilter = "AccountTo = '" + filterAccount + "'";
						while (transView.Count > 0) {
							transView[0]["AccountTo"] = txtAccount.Text;
						}
					}

					accountsView[RowNr].BeginEdit();
					accountsView[RowNr]["Account"] = txtAccount.Text;
					// txtAmount is read-only and holds the "N" text set in the constructor, which
					// is parsed back to a decimal here.
					accountsView[RowNr]["Amount"] = Convert.ToDecimal(txtAmount.Text);
					accountsView[RowNr].EndEdit();

					newLogRow = dsLog.Tables["Log"].NewRow();
					newLogRow["Action"] = "Upd_Account";
					newLogRow["OldAccount"] = OldAccount;
					newLogRow["Account"] = txtAccount.Text;
					newLogRow["Amount"] = Convert.ToDecimal(txtAmount.Text);
					dsLog.Tables["Log"].Rows.Add(newLogRow);
					// The whole log DataSet is rewritten to PrivEko.Log.xml in the startup folder
					// after every saved change.
					dsLog.WriteXml(Application.StartupPath + "\\PrivEko.Log.xml");

				} else {
					// create new
					if (accountsView.FindRows(txtAccount.Text).Length > 0) {
						MessageBox.Show(this, "Grupp med samma beskrivning finns redan", "Privat Ekonomi", MessageBoxButtons.OK, MessageBoxIcon.Information);
						return false;
					}
					DataRowView newAccountRow = accountsView.AddNew();
					newAccountRow.BeginEdit();
					newAccountRow["Account"] = txtAccount.Text;
					newAccountRow["Amount"] = Convert.ToDecimal(txtAmount.Text);
					newAccountRow.EndEdit();

					newLogRow = dsLog.Tables["Log"].NewRow();
					newLogRow["Action"] = "Add_Account";
					newLogRow["Account"] = Convert.ToString(newAccountRow["Account"]);
					newLogRow["Amount"] = Convert.ToString(newAccountRow["Amount"]);
					dsLog.Tables["Log"].Rows.Add(newLogRow);
					dsLog.WriteXml(Application.StartupPath + "\\PrivEko.Log.xml");
				}

				// Find gives the saved row's index in the view, or -1 when no match is found;
				// selectGridRow then keeps the current row.
				DataGrid.selectGridRow(accountsView.Find(txtAccount.Text));

				// Clearing the flag stops the Closing handler from prompting again after OK.
				recordChanged = false;
			}
			return true;
		}

		private void pictureBox_Click(object sender, System.EventArgs e) {
			new frmAbout(dsLog);
		}
	}
}
