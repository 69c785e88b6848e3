/*
 * Remembers where each dialog was on screen between runs, using the "Dialogs" table of a shared
 * DataSet, with one row per form Name. A subclass passes the DataSet to MyDialogInitialize. That
 * method finds or adds the row, moves the form to the saved position, saves, and then shows the
 * form modally. From then on, every Move writes the position back to the row and rewrites the log
 * XML file.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace PrivEko
{
	/// <summary>
	/// Description of MyDialog.
	/// </summary>
	public class MyDialog : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		protected System.Data.DataSet dsLog;
		/// <summary>
		/// Holds off logWindowStatus until the row is found or added, so a Move raised while Left
		/// is being restored cannot overwrite the saved Ypos before it is read.
		/// </summary>
		private bool formInitialized = false;
			
		/// <summary>
		/// Index of this form's row in "Dialogs"; it stays -1 until MyDialogInitialize sets it.
		/// </summary>
		private int dialogNr = -1;

		public MyDialog()
		{
			//
			// The InitializeComponent() method is required for Windows Forms designer support.
			//
			InitializeComponent();

	
		}

		/// <summary>
		/// Must be called during construction
		/// </summary>
		public void MyDialogInitialize(DataSet DsLog)
		{
			dsLog=DsLog;
			dialogNr = -1;
			// Linear search; the first row with a matching Name wins, and any later duplicates are
			// never used.
			for (int i = 0; i < dsLog.Tables["Dialogs"].Rows.Count; i++)
			{
				if (Convert.ToString(dsLog.Tables["Dialogs"].Rows[i]["Name"]) == this.Name)
				{
					dialogNr = i;
					break;
				}
			}
			if (dialogNr >= 0)
			{
				// Manual start position makes Windows keep the Left and Top set below. Negative
				// saved values are clamped to 0, so an Xpos of -8 gives Left 0.
				StartPosition = FormStartPosition.Manual;
				this.Left = Math.Max(0,Convert.ToInt32(dsLog.Tables["Dialogs"].Rows[dialogNr]["Xpos"]));
				this.Top = Math.Max(0,Convert.ToInt32(dsLog.Tables["Dialogs"].Rows[dialogNr]["Ypos"]));
				formInitialized = true;
			}
			else
			{
				// There is no saved row yet, so one is added holding only Name. The
				// logWindowStatus call below fills in Xpos and Ypos.
				DataRow NewDialog;
				NewDialog = dsLog.Tables["Dialogs"].NewRow();
				NewDialog["Name"]=Name;
				dsLog.Tables["Dialogs"].Rows.Add(NewDialog);
				dialogNr = dsLog.Tables["Dialogs"].Rows.Count-1;
				formInitialized=true;
				StartPosition = FormStartPosition.WindowsDefaultLocation;
			}
			logWindowStatus();
			// ShowDialog blocks, so the calling constructor continues only after the dialog is
			// closed.
			ShowDialog();
		}
			
		protected void logWindowStatus()
		{
			try
			{
				if (dialogNr >= 0 && formInitialized)
				{
					dsLog.Tables["Dialogs"].Rows[dialogNr]["Xpos"] = Left;
					dsLog.Tables["Dialogs"].Rows[dialogNr]["Ypos"] = Top;
					// The whole DataSet is rewritten beside the executable. Any exception is
					// swallowed, so a failed save is silent.
					dsLog.WriteXml(Application.StartupPath + "\\PrivEko.Log.xml");
				}
			}
			catch
			{}
		}
		#region Windows Forms Designer generated code

		private void InitializeComponent()
		{ 
			this.SuspendLayout();
			// 
			// MyDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			// The dialogs set their sizes in pixels at run time, so the layout is not scaled to the font.
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Name = "MyDialog";
			this.Text = "frmDialog";
			this.Move += new System.EventHandler(this.MyDialog_Move);
			this.ResumeLayout(false);

		}
		#endregion
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void MyDialog_Move(object sender, System.EventArgs e)
		{
			logWindowStatus();
		}
	}
}
