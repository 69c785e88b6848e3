/*
 * Shows an analogue clock in a window whose position, size and ClockCtrl settings persist in the
 * "Clocks" table of the shared DataSet and in the log XML file. The constructor uses the given row
 * number. If that is -1, it reuses the first row marked Closed, or adds a new row when none is
 * closed. It then restores the row's values into the form and the control, marks the row open,
 * saves, and shows the form modelessly. Move, Resize and the setup dialog save the current state
 * back. Closing marks the row Closed, so a later clock window can take it over.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ClockCtrl;


namespace PrivEko
{
	/// <summary>
	/// Description of frmClock.
	/// </summary>
	public class frmClock : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		protected System.Data.DataSet dsLog;

		private System.Windows.Forms.ToolTip toolTip;
		private ClockCtrl.ClockCtrl clockCtrl;

		/// <summary>
		/// Stays false while the constructor applies saved values. Move and Resize events raised by
		/// setting Left, Top, Width or Height therefore cannot save a half-restored row over the
		/// stored one.
		/// </summary>
		private bool formInitialized = false;

		/// <summary>
		/// Row index in "Clocks"; a caller passing -1 asks for a free row to be chosen.
		/// </summary>
		protected int windowNr = -1;
	
		public frmClock(System.Data.DataSet DsLog, int WinNr)
		{
			//
			// The InitializeComponent() method is required for Windows Forms designer support.
			//
			InitializeComponent();

			dsLog=DsLog;
			windowNr = WinNr;
			// Picks the first closed row. For example, with Closed values false, true, true,
			// windowNr becomes 1, and the next clock opened with -1 gets row 2.
			if (windowNr == -1)
			{
				for (int i=0; i<dsLog.Tables["Clocks"].Rows.Count;i++)
				{
					if (Convert.ToBoolean(dsLog.Tables["Clocks"].Rows[i]["Closed"]))
					{
					windowNr = i;
					break;
					}
				}
			}
			if (windowNr >= 0)
			{
				// Negative saved coordinates are clamped to 0, while width and height are used as
				// stored.
				Left=Math.Max(0,Convert.ToInt32(dsLog.Tables["Clocks"].Rows[windowNr]["Xpos"]));
				Top=Math.Max(0,Convert.ToInt32(dsLog.Tables["Clocks"].Rows[windowNr]["Ypos"]));
				Width = Convert.ToInt32(dsLog.Tables["Clocks"].Rows[windowNr]["Width"]);
				Height = Convert.ToInt32(dsLog.Tables["Clocks"].Rows[windowNr]["Height"]);
				// The saved size is already scaled to the font, so it is not scaled again at load.
				AutoScaleMode = AutoScaleMode.None;
				clockCtrl.clockEUclock = Convert.ToBoolean(dsLog.Tables["Clocks"].Rows[windowNr]["EUclock"]);
				clockCtrl.ClockShowSecondHand = Convert.ToBoolean(dsLog.Tables["Clocks"].Rows[windowNr]["ShowSecondHand"]);
				clockCtrl.ClockUpdatesPerSecond = Convert.ToInt32(dsLog.Tables["Clocks"].Rows[windowNr]["UpdatesPerSecond"]);
				// Colors are stored as ARGB integers by logWindowStatus and rebuilt with FromArgb,
				// so the alpha channel survives the round trip.
				clockCtrl.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(dsLog.Tables["Clocks"].Rows[windowNr]["BackColor"]));
				clockCtrl.ClockBorderColor = System.Drawing.Color.FromArgb(Convert.ToInt32(dsLog.Tables["Clocks"].Rows[windowNr]["BorderColor"]));
				clockCtrl.ClockFaceColor = System.Drawing.Color.FromArgb(Convert.ToInt32(dsLog.Tables["Clocks"].Rows[windowNr]["FaceColor"]));
				clockCtrl.ClockScaleColor = System.Drawing.Color.FromArgb(Convert.ToInt32(dsLog.Tables["Clocks"].Rows[windowNr]["ScaleColor"]));
				clockCtrl.ClockLabelsColor = System.Drawing.Color.FromArgb(Convert.ToInt32(dsLog.Tables["Clocks"].Rows[windowNr]["LabelsColor"]));
				clockCtrl.ClockTextColor = System.Drawing.Color.FromArgb(Convert.ToInt32(dsLog.Tables["Clocks"].Rows[windowNr]["TextColor"]));
				clockCtrl.ClockHourHandColor = System.Drawing.Color.FromArgb(Convert.ToInt32(dsLog.Tables["Clocks"].Rows[windowNr]["HourHandColor"]));
				clockCtrl.ClockMinuteHandColor = System.Drawing.Color.FromArgb(Convert.ToInt32(dsLog.Tables["Clocks"].Rows[windowNr]["MinuteHandColor"]));
				clockCtrl.ClockSecondHandColor = System.Drawing.Color.FromArgb(Convert.ToInt32(dsLog.Tables["Clocks"].Rows[windowNr]["SecondHandColor"]));
				// Marking the row open here keeps another frmClock created with -1 from choosing
				// the same row.
				dsLog.Tables["Clocks"].Rows[windowNr]["Closed"]=false;
				formInitialized=true;
			}
			else
			{
				// The new row has only Closed set. formInitialized is set first so that the
				// logWindowStatus call below fills every other column from the designer defaults.
				DataRow NewClock;
				NewClock = dsLog.Tables["Clocks"].NewRow();
				NewClock["Closed"]=false;
				dsLog.Tables["Clocks"].Rows.Add(NewClock);
				windowNr = dsLog.Tables["Clocks"].Rows.Count-1;
				formInitialized=true;
				StartPosition = FormStartPosition.WindowsDefaultLocation;
			}
			logWindowStatus();
			Show();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmClock));
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.clockCtrl = new ClockCtrl.ClockCtrl();
			this.SuspendLayout();
			// 
			// clockCtrl
			// 
			this.clockCtrl.ClockBorderColor = System.Drawing.Color.Black;
			this.clockCtrl.clockEUclock = true;
			this.clockCtrl.ClockFaceColor = System.Drawing.Color.Blue;
			this.clockCtrl.ClockHourHandColor = System.Drawing.Color.Black;
			this.clockCtrl.ClockLabelsColor = System.Drawing.Color.Black;
			this.clockCtrl.ClockMinuteHandColor = System.Drawing.Color.Black;
			this.clockCtrl.ClockScaleColor = System.Drawing.Color.Yellow;
			this.clockCtrl.ClockSecondHandColor = System.Drawing.Color.Red;
			this.clockCtrl.ClockShowSecondHand = true;
			this.clockCtrl.ClockTextColor = System.Drawing.Color.Black;
			this.clockCtrl.ClockUpdatesPerSecond = 25;
			this.clockCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.clockCtrl.Location = new System.Drawing.Point(0, 0);
			this.clockCtrl.Name = "clockCtrl";
			this.clockCtrl.Size = new System.Drawing.Size(344, 308);
			this.clockCtrl.TabIndex = 1;
			this.toolTip.SetToolTip(this.clockCtrl, "Dubbelklick för setup");
			this.clockCtrl.DoubleClick += new System.EventHandler(this.clockCtrl_DoubleClick);
			// 
			// frmClock
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(344, 308);
			this.Controls.Add(this.clockCtrl);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmClock";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Privat Ekonomi: Klocka";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MyForm_FormClosed);
			this.Resize += new System.EventHandler(this.MyForm_Resize);
			this.Move += new System.EventHandler(this.MyForm_Move);
			this.ResumeLayout(false);
		}
		#endregion
		protected void logWindowStatus()
		{
			try
			{ 
				if (windowNr >= 0 && formInitialized)
				{
					// Stores the outer window size, the same values the constructor assigns to
					// Width and Height.
					dsLog.Tables["Clocks"].Rows[windowNr]["Width"] = Size.Width;
					dsLog.Tables["Clocks"].Rows[windowNr]["Height"] = Size.Height;
					dsLog.Tables["Clocks"].Rows[windowNr]["Xpos"] = Location.X;
					dsLog.Tables["Clocks"].Rows[windowNr]["Ypos"] = Location.Y;
					dsLog.Tables["Clocks"].Rows[windowNr]["EUclock"] = clockCtrl.clockEUclock;
					dsLog.Tables["Clocks"].Rows[windowNr]["ShowSecondHand"] = clockCtrl.ClockShowSecondHand;
					dsLog.Tables["Clocks"].Rows[windowNr]["UpdatesPerSecond"] = clockCtrl.ClockUpdatesPerSecond;
					dsLog.Tables["Clocks"].Rows[windowNr]["BackColor"] = clockCtrl.BackColor.ToArgb();
					dsLog.Tables["Clocks"].Rows[windowNr]["BorderColor"] = clockCtrl.ClockBorderColor.ToArgb();
					dsLog.Tables["Clocks"].Rows[windowNr]["FaceColor"] = clockCtrl.ClockFaceColor.ToArgb();
					dsLog.Tables["Clocks"].Rows[windowNr]["ScaleColor"] = clockCtrl.ClockScaleColor.ToArgb();
					dsLog.Tables["Clocks"].Rows[windowNr]["LabelsColor"] = clockCtrl.ClockLabelsColor.ToArgb();
					dsLog.Tables["Clocks"].Rows[windowNr]["TextColor"] = clockCtrl.ClockTextColor.ToArgb();
					dsLog.Tables["Clocks"].Rows[windowNr]["HourHandColor"] = clockCtrl.ClockHourHandColor.ToArgb();
					dsLog.Tables["Clocks"].Rows[windowNr]["MinuteHandColor"] = clockCtrl.ClockMinuteHandColor.ToArgb();
					dsLog.Tables["Clocks"].Rows[windowNr]["SecondHandColor"] = clockCtrl.ClockSecondHandColor.ToArgb();
					// Rewrites the whole DataSet. Any exception, such as a failed write or a
					// missing column, is swallowed.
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

		protected virtual void MyForm_Resize(object sender, System.EventArgs e)
		{
			logWindowStatus();
		}
		
		private void MyForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// The row keeps its last settings, so a later frmClock created with -1 reopens this
			// clock as it was.
			dsLog.Tables["Clocks"].Rows[windowNr]["Closed"]=true;
			dsLog.WriteXml(Application.StartupPath + "\\PrivEko.Log.xml");
		}

		private void clockCtrl_DoubleClick(object sender, System.EventArgs e)
		{
			// The setup dialog receives the live control. Whatever settings it leaves on the
			// control are saved by logWindowStatus once the dialog is closed.
			ClockCtrl.frmClockSetup frm = new ClockCtrl.frmClockSetup(clockCtrl);
			frm.ShowDialog();
			frm.Dispose();
			logWindowStatus();			
		}
	}
}
