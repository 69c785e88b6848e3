using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace PrivEko
{
	/// <summary>
	/// Base of the list windows: one MyDataGrid, the two data sets, and the window's row in the
	/// journal's "Windows" table.
	/// </summary>
	public class MyDataGridForm : System.Windows.Forms.Form
	{
		protected PrivEko.MyDataGrid dataGrid;
		protected System.Data.DataSet dsPrivEko;
		protected System.Data.DataSet dsLog;

		private bool formInitialized = false;

		protected int windowNr = -1;

		public MyDataGridForm()
		{
			//
			// The InitializeComponent() method is required for Windows Forms designer support.
			//
			InitializeComponent();
		}

		/// <summary>
		/// Must be called during construction, after dsLog is set. A WinNr of -1 reuses the first
		/// Closed row with this form's Name; row 0 belongs to the main window. If none is marked,
		/// a new row is created.
		/// </summary>
		public void MyDataGridFormInitialize(string ExtraInfo, int WinNr)
		{
			windowNr = WinNr;
			if (windowNr == -1)
			{
				for (int i = 1; i < dsLog.Tables["Windows"].Rows.Count; i++)
				{
					if (Convert.ToString(dsLog.Tables["Windows"].Rows[i]["Name"]) == this.Name
						&& Convert.ToBoolean(dsLog.Tables["Windows"].Rows[i]["Closed"]))
					{
						windowNr = i;
						break;
					}
				}
			}
			if (windowNr >= 0)
			{
				// The saved position is clamped at 0 so the window never opens past the top or
				// left screen edge.
				StartPosition = FormStartPosition.Manual;
				Left = Math.Max(0, Convert.ToInt32(dsLog.Tables["Windows"].Rows[windowNr]["Xpos"]));
				Top = Math.Max(0, Convert.ToInt32(dsLog.Tables["Windows"].Rows[windowNr]["Ypos"]));
				Width = Convert.ToInt32(dsLog.Tables["Windows"].Rows[windowNr]["Width"]);
				Height = Convert.ToInt32(dsLog.Tables["Windows"].Rows[windowNr]["Height"]);
				// The saved size is already scaled to the font, so it is not scaled again at load.
				AutoScaleMode = AutoScaleMode.None;
			}
			else
			{
				DataRow NewWindow;
				NewWindow = dsLog.Tables["Windows"].NewRow();
				NewWindow["Name"] = this.Name;
				dsLog.Tables["Windows"].Rows.Add(NewWindow);
				windowNr = dsLog.Tables["Windows"].Rows.Count - 1;
				StartPosition = FormStartPosition.WindowsDefaultLocation;
			}
			dsLog.Tables["Windows"].Rows[windowNr]["ExtraInfo"] = ExtraInfo;
			dsLog.Tables["Windows"].Rows[windowNr]["Closed"] = false;
			// Set only after the size and position are restored. Move and Resize events raised
			// during the restore then cannot save a half-applied state.
			formInitialized = true;
			logWindowStatus();
		}

		#region Windows Forms Designer generated code
		private void InitializeComponent()
		{
			this.dataGrid = new PrivEko.MyDataGrid();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGrid
			// 
			this.dataGrid.DataMember = "";
			this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid.Name = "dataGrid";
			this.dataGrid.TabIndex = 0;
			// 
			// MyDataGridForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Controls.Add(this.dataGrid);
			this.Name = "MyDataGridForm";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MyForm_FormClosed);
			this.Resize += new System.EventHandler(this.MyForm_Resize);
			this.Move += new System.EventHandler(this.MyForm_Move);
			this.Shown += new System.EventHandler(this.MyForm_Shown);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Runs on every move and resize, and each time rewrites the whole journal. Write failures
		/// are swallowed.
		/// </summary>
		protected void logWindowStatus()
		{
			try
			{
				if (windowNr >= 0 && formInitialized)
				{
					dsLog.Tables["Windows"].Rows[windowNr]["Width"] = Size.Width;
					dsLog.Tables["Windows"].Rows[windowNr]["Height"] = Size.Height;
					dsLog.Tables["Windows"].Rows[windowNr]["Xpos"] = Location.X;
					dsLog.Tables["Windows"].Rows[windowNr]["Ypos"] = Location.Y;
					dsLog.WriteXml(Application.StartupPath + "\\PrivEko.Log.xml");
				}
			}
			catch
			{}
		}

		private void MyForm_Move(object sender, System.EventArgs e)
		{
			logWindowStatus();
		}

		private void MyForm_Resize(object sender, System.EventArgs e)
		{
			logWindowStatus();
		}

		/// <summary>
		/// The grid is bound again once it is on screen. Under Mono a grid that is already in the
		/// form when its view is filtered fails on each change until it has a handle, and keeps
		/// showing the rows it had before.
		/// </summary>
		private void MyForm_Shown(object sender, System.EventArgs e)
		{
			dataGrid.Rebind();
		}

		private void MyForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Marking the row Closed lets the next window of this kind opened with -1 reuse its
			// position, and keeps it from being reopened at the next start.
			dsLog.Tables["Windows"].Rows[windowNr]["Closed"] = true;
			dsLog.WriteXml(Application.StartupPath + "\\PrivEko.Log.xml");
		}
	}
}
