/*
 * Draws an analog clock as a WinForms user control that repaints itself on a timer. The timer
 * built in InitializeComponent is enabled from construction, and each tick only invalidates the
 * control, so all drawing happens in OnPaint. OnPaint recomputes the geometry fields from the
 * current size, reads the time once, and then calls drawFace and the hand drawers in order.
 * drawFace calls drawScale once per minute mark and drawLabels once per hour, and the EU flag
 * switches the marks between lines and stars. Most property setters also reset the timer interval
 * from the second-hand flag and the update rate.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ClockCtrl {
    /// <summary>Summary description for clockControl.</summary>
	public class ClockCtrl : System.Windows.Forms.UserControl {
		/// <summary>
		/// When true, minute marks are drawn as filled stars by drawScaleEU instead of lines.
		/// </summary>
		private Boolean p_EUclock;
		private Color p_ClockFaceColor;
		private Color p_ClockHourHandColor;
		private Color p_ClockMinuteHandColor;
		private Color p_ClockSecondHandColor;
		private Color p_ClockScaleColor;
		private Color p_ClockBorderColor;
		private Color p_ClockTextColor;
		private Color p_ClockLabelsColor;
		private Boolean p_ClockShowSecondHand;
		/// <summary>
		/// Kept within 1 to 25 by the ClockUpdatesPerSecond setter, so the divisions of 1000 by it
		/// never divide by zero.
		/// </summary>
		private int p_ClockUpdatesPerSecond;

		private const Double NAME_TEXT_LOCATION = 0.45;
		private const Double COPYRIGHT_TEXT_LOCATION = 0.40;

        private System.Windows.Forms.Timer timer;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Geometry fields are recomputed at the top of every OnPaint from the control size, and
        /// every draw helper reads them, so they are valid only during a paint.
        /// </summary>
        private int clockDiameter;
        private int clockRadius;
        private int clockCenterX;
        private int clockCenterY;
        private int labelDistance;
        private int scaleDistance;
        private int scaleWidth;
        private int scaleHeight;
        private int labelHeight;
        private int hourCenterSize;
        private int minuteCenterSize;
        private int secondCenterSize;
        private int textFontSize;
        private int secondHandLength;
        private int minuteHandLength;
        private int hourHandLength;
        private int secondHandWidth;
        private int minuteHandWidth;
        private int hourHandWidth;
        private int faceLineWidth;

        public ClockCtrl() {
            InitializeComponent();
            p_ClockHourHandColor = System.Drawing.Color.Black;
            p_ClockMinuteHandColor = System.Drawing.Color.Black;
            p_ClockSecondHandColor = System.Drawing.Color.Red;
            p_ClockScaleColor = System.Drawing.Color.Black;
            p_ClockBorderColor = System.Drawing.Color.Black;
            p_ClockTextColor = System.Drawing.Color.Black;
            p_ClockLabelsColor = System.Drawing.Color.Black;
            p_ClockUpdatesPerSecond = 1;
            // The flag still holds its bool default of false here, so this takes the else branch
            // and ticks every 1000 ms.
            if (p_ClockShowSecondHand) {
                timer.Interval = 1000 / p_ClockUpdatesPerSecond;
            } else {
                timer.Interval = 1000;
            }
        }

		/// <summary>
		/// The new value is drawn at the next tick's repaint.
		/// </summary>
		public Boolean clockEUclock
		{
			get { return p_EUclock;}
			set { p_EUclock = value;
				if (p_ClockShowSecondHand) {
					timer.Interval = 1000 / p_ClockUpdatesPerSecond; // Sets the updateinterval
				} else timer.Interval = 1000; // our timer is always set on seconds
			}
		}
		/// <summary>
		/// Colors are read when painting; the setter only stores the value and re-derives the
		/// interval.
		/// </summary>
		public Color ClockFaceColor
		{
			get { return p_ClockFaceColor;}
			set { p_ClockFaceColor = value;
				if (p_ClockShowSecondHand) {
					timer.Interval = 1000 / p_ClockUpdatesPerSecond; // Sets the updateinterval
				} else timer.Interval = 1000; // our timer is always set on seconds
			}
		}
		public Color ClockHourHandColor
		{
			get { return p_ClockHourHandColor;}
			set { p_ClockHourHandColor = value;
				if (p_ClockShowSecondHand) {
					timer.Interval = 1000 / p_ClockUpdatesPerSecond; // Sets the updateinterval
				} else timer.Interval = 1000; // our timer is always set on seconds
			}
		}
		public Color ClockMinuteHandColor
		{
			get { return p_ClockMinuteHandColor;}
			set { p_ClockMinuteHandColor = value;
				if (p_ClockShowSecondHand) {
					timer.Interval = 1000 / p_ClockUpdatesPerSecond; // Sets the updateinterval
				} else timer.Interval = 1000; // our timer is always set on seconds
			}
		}
		public Color ClockSecondHandColor
		{
			get { return p_ClockSecondHandColor;}
			set { p_ClockSecondHandColor = value;
				if (p_ClockShowSecondHand) {
					timer.Interval = 1000 / p_ClockUpdatesPerSecond; // Sets the updateinterval
				} else timer.Interval = 1000; // our timer is always set on seconds
		}
		}
		public Color ClockScaleColor
		{
			get { return p_ClockScaleColor;}
			set { p_ClockScaleColor = value;
				if (p_ClockShowSecondHand) {
					timer.Interval = 1000 / p_ClockUpdatesPerSecond; // Sets the updateinterval
				} else timer.Interval = 1000; // our timer is always set on seconds
		}
		}
		public Color ClockBorderColor
		{
			get { return p_ClockBorderColor;}
			set { p_ClockBorderColor = value;
				if (p_ClockShowSecondHand) {
					timer.Interval = 1000 / p_ClockUpdatesPerSecond; // Sets the updateinterval
				} else timer.Interval = 1000; // our timer is always set on seconds
		}
		}
		public Color ClockTextColor
		{
			get { return p_ClockTextColor;}
			set { p_ClockTextColor = value;
				if (p_ClockShowSecondHand) {
					timer.Interval = 1000 / p_ClockUpdatesPerSecond; // Sets the updateinterval
				} else timer.Interval = 1000; // our timer is always set on seconds
		}
		}
		public Color ClockLabelsColor
		{
			get { return p_ClockLabelsColor;}
			set { p_ClockLabelsColor = value;
				if (p_ClockShowSecondHand) {
					timer.Interval = 1000 / p_ClockUpdatesPerSecond; // Sets the updateinterval
				} else timer.Interval = 1000; // our timer is always set on seconds
		}
		}
		/// <summary>
		/// Turning it on switches to 1000/rate ms; turning it off sets 1000 ms until the next
		/// OnPaint reschedules to the minute boundary.
		/// </summary>
		public Boolean ClockShowSecondHand
		{
			get { return p_ClockShowSecondHand;}
			set { p_ClockShowSecondHand = value;
				if (p_ClockShowSecondHand) {
					timer.Interval = 1000 / p_ClockUpdatesPerSecond; // Sets the updateinterval
				} else timer.Interval = 1000; // our timer is always set on seconds
		}
		}
		public int ClockUpdatesPerSecond
		{
			get { return p_ClockUpdatesPerSecond; }
			// Clamps the rate, e.g. 10 gives 100 ms, 30 becomes 25 and gives 40 ms, 0 becomes 1
			// and gives 1000 ms.
			set { if (value > 25) {
					p_ClockUpdatesPerSecond = 25;
				} else if (value < 1) {
					p_ClockUpdatesPerSecond = 1;
				} else {
					p_ClockUpdatesPerSecond = value;
				}
				// With the second hand hidden the interval is left alone, keeping OnPaint's
				// minute-boundary schedule.
				if (p_ClockShowSecondHand) {
					timer.Interval = 1000 / p_ClockUpdatesPerSecond; // Sets the updateinterval
				}
		}
		}

        /// <summary>
        /// The timer was created inside components, so disposing the container also disposes the
        /// timer and ends its ticks.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // ClockControl
            // 

            this.DoubleBuffered = true;
            this.Name = "ClockCtrl";
            this.Size = new System.Drawing.Size(300, 300);
            this.Resize += new System.EventHandler(this.ClockControl_Resize);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// A Forms timer raises Tick on the UI thread, and the invalidation queues an OnPaint
        /// there.
        /// </summary>
        private void timer_Tick(object sender, System.EventArgs e) {
            this.Invalidate();
        }

		protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            int w = this.Width;
            int h = this.Height;

            // A 10 px margin; e.g. 300x300 gives diameter 290, radius 145, scaleHeight 5,
            // scaleDistance 133, labelHeight 24, labelDistance 103.
            clockDiameter = Math.Min(w, h) - 10;
            clockRadius = clockDiameter / 2;
            scaleHeight = clockRadius / 25;
            scaleWidth = clockRadius / 50;
            scaleDistance = clockRadius * 23 / 25;
            labelHeight = clockRadius / 6;
            labelDistance = clockRadius * 5 / 7;
            hourCenterSize = clockRadius / 9;
            minuteCenterSize = clockRadius / 14;
            secondCenterSize = clockRadius / 24;
            hourHandWidth = clockRadius / 16;
            // With radius 145, hour, minute and second widths are 9, 6 and 3.
            minuteHandWidth = hourHandWidth * 2 / 3;
            secondHandWidth = hourHandWidth / 3;
            // For radii below 48 the integer divisions make secondHandWidth 0, so the floor keeps
            // the border visible.
            faceLineWidth = Math.Max(1, secondHandWidth);
            textFontSize = clockRadius / 24;
            secondHandLength = clockRadius * 5 / 6;
            // Each shorter hand loses radius/6; with radius 145 the lengths are 120, 96 and 72.
            minuteHandLength = secondHandLength - clockRadius/6;
            hourHandLength = minuteHandLength - clockRadius/6;
            clockCenterX = w / 2;
            clockCenterY = h / 2;

            int hour, minute;
            double second;
            // The time is read once, so a paint as the minute or hour rolls over gets one time.
            DateTime now = DateTime.Now;
            // Folds 24-hour time to the dial, e.g. 15 becomes 3.
            hour = now.Hour % 12;
            minute = now.Minute;
            // Keeps the milliseconds, e.g. 42 s 700 ms gives 42.7, so the second hand moves
            // smoothly at higher update rates.
            second = now.Second + now.Millisecond / 1000.0;
            drawFace(e);
            // Hour position in minute units 0 to 60: at 3:30:00 it is 3*5 + 30/12.0 = 17.5, which
            // drawHour turns into 17.5*π/30, or 105 degrees.
            drawHour(e, hour*5 + minute/12.0 + second/720.0);
            // Fractional minute, e.g. 30 min 45 s gives 30.75, so the minute hand creeps between
            // marks.
            drawMinute(e, minute + second/60.0);
            if (p_ClockShowSecondHand) {
                drawSecond(e, second);
            }
            // With no second hand, the next tick waits until the minute changes, e.g. second 42.7
            // gives (60-42)*1000 = 18000 ms, and exactly 0 gives 60000.
            if (!p_ClockShowSecondHand) {
                if (second == 0) {
                    timer.Interval = 60000;
                } else {
                    timer.Interval = (60 - (int)second) * 1000;
                }
            }
		}

		private void drawFace(PaintEventArgs e) {
			int m, s;
			string cstr;

			Pen p = new Pen(p_ClockBorderColor, faceLineWidth);
			SolidBrush faceBrush = new SolidBrush(p_ClockFaceColor);

			// Paint the face background
            e.Graphics.FillEllipse(faceBrush,
				clockCenterX - clockRadius, 
				clockCenterY - clockRadius, 
				clockDiameter, 
				clockDiameter);

			// Draw a circle around the clock face
			e.Graphics.DrawEllipse(p,
				clockCenterX - clockRadius, 
                clockCenterY - clockRadius, 
				clockDiameter, 
				clockDiameter);

			// Draw the tick marks
			for(m = 0; m < 60; m++)
				drawScale(e, m);

			// Draw the labels
			for(s = 0; s < 12; s++)
				drawLabels(e, s);

			// Draw the author info
			Font f = new Font("Arial", textFontSize, FontStyle.Bold);
			// Both text lines are centered horizontally by subtracting half their measured width;
			// with radius 145 they sit about 65 px above and 58 px below the center.
			SizeF fSize;
			SolidBrush b = new SolidBrush(p_ClockTextColor);
			cstr = "C# Analog Clock, version 2.0";
			fSize = e.Graphics.MeasureString(cstr, f);
			s = (int)fSize.Width;
			e.Graphics.DrawString(cstr, f, b,
				clockCenterX - s/2, 
				(float)(clockCenterY - clockRadius * NAME_TEXT_LOCATION));
			cstr = "Copyright © 2001-2005 Example Software";
			s = (int)e.Graphics.MeasureString(cstr, f).Width;
			e.Graphics.DrawString(cstr, f, b,
				clockCenterX - s/2, 
				(float)(clockCenterY + clockRadius * COPYRIGHT_TEXT_LOCATION));
			p.Dispose();
			faceBrush.Dispose();
			f.Dispose();
			b.Dispose();
		}

		private void drawScale(PaintEventArgs e, int minute) {
			if (p_EUclock) {
				drawScaleEU(e, minute);
			} else {
				drawScaleStandard(e, minute);
			}
		}

		private void drawScaleStandard(PaintEventArgs e, int minute) {
			double radFactor = Math.PI/30.0;
			int x1, y1, x2, y2;
			// Sin for x and minus Cos for y put angle 0 at twelve o'clock and turn clockwise in
			// screen coordinates; mark m is at m*6 degrees and spans scaleDistance plus or minus
			// scaleHeight/2, e.g. 131 to 135 px.
			x1 = clockCenterX + (int)((scaleDistance - scaleHeight / 2) * Math.Sin(radFactor * minute));
			y1 = clockCenterY - (int)((scaleDistance - scaleHeight / 2) * Math.Cos(radFactor * minute));
			x2 = clockCenterX + (int)((scaleDistance + scaleHeight / 2) * Math.Sin(radFactor * minute));
			y2 = clockCenterY - (int)((scaleDistance + scaleHeight / 2) * Math.Cos(radFactor * minute));

			int lineWidth = scaleWidth;
			// Every fifth mark is an hour position and gets a double-width line.
			if (minute % 5 == 0) {
				lineWidth *= 2;
			}
			Pen p = new Pen(p_ClockScaleColor, lineWidth);

			e.Graphics.DrawLine(p, x1, y1, x2, y2);
			p.Dispose();
		}

		private void drawScaleEU(PaintEventArgs e, int minute) {
			double radFactor = Math.PI/30.0;
			int xCenter, yCenter, diameter;
			xCenter = clockCenterX + (int)(scaleDistance * Math.Sin(radFactor * minute));
			yCenter = clockCenterY - (int)(scaleDistance * Math.Cos(radFactor * minute));
			// With scaleHeight 5, minute stars are 7 px wide and hour stars 20 px.
			diameter = (int)(scaleHeight * 1.5);
			if (minute % 5 == 0) {
				diameter = (int)(scaleHeight * 4);
			}
			drawStar(e, xCenter, yCenter, diameter);
		}

		private void drawStar(PaintEventArgs e, int x, int y, int diameter) {
			double radFactor = Math.PI*2/5.0;
			int radius = diameter / 2;
			// Ten vertices alternate between an outer tip at i*72 degrees and an inner point at
			// 0.385 of the radius turned a further 36 degrees, so FillPolygon fills a five-pointed
			// star.
			Point[] pList = new Point[10];
			for (int i = 0; i < 5; i++) {
				pList[i*2].X = x+(int)(radius * Math.Sin(radFactor*i));
				pList[i*2].Y = y-(int)(radius * Math.Cos(radFactor*i));
				pList[i*2+1].X = x+(int)(radius * 0.385 * Math.Sin(radFactor*i+Math.PI*2.0/10));
				pList[i*2+1].Y = y-(int)(radius * 0.385 * Math.Cos(radFactor*i+Math.PI*2.0/10));
				
			}
			SolidBrush b = new SolidBrush(p_ClockScaleColor);
			e.Graphics.FillPolygon(b, pList);
			b.Dispose();
		}

		private void drawLabels(PaintEventArgs e, int hour) {
			// Draw the hour labels around the face
			double radFactor = Math.PI/6.0;

			int x, y;
			int labelWidth, labelHeight;
			string s;
			// The font size comes from the field this.labelHeight, while the local labelHeight
			// declared above later holds the measured text height.
			Font f = new Font("Arial", this.labelHeight, FontStyle.Bold);
			SizeF fSize;
			SolidBrush b = new SolidBrush(p_ClockLabelsColor);

			x = clockCenterX + (int)(labelDistance * Math.Sin(radFactor * hour));
			y = clockCenterY - (int)(labelDistance * Math.Cos(radFactor * hour));

			// Hour 0 is labeled 12, and each label sits at hour*30 degrees.
			s = "12";
			if(hour > 0)
				s = hour.ToString();

			fSize = e.Graphics.MeasureString(s, f);
			labelWidth = (int)fSize.Width;
			labelHeight = (int)e.Graphics.MeasureString(s, f).Height;

			// Subtracting half the measured size centers the text on the label point.
			e.Graphics.DrawString(s, f, b, x - labelWidth/2, y - labelHeight/2);
			f.Dispose();
			b.Dispose();
		}

		private void drawHour(PaintEventArgs e, double hour) {
			// Draw the hour hand
			Pen p = new Pen(p_ClockHourHandColor, hourHandWidth);
			int x, y;
			double hourRad = Math.PI/30.0;
			// The hour arrives in minute units, so the same π/30 factor as the other hands
			// applies.
			x = clockCenterX + (int)(hourHandLength*Math.Sin(hourRad * hour));
			y = clockCenterY - (int)(hourHandLength*Math.Cos(hourRad * hour));
			e.Graphics.DrawLine(p, clockCenterX, clockCenterY, x, y);

			// Draw the hour hand center
			SolidBrush b = new SolidBrush(p_ClockHourHandColor);
			// The hub is drawn after the hand line, so it covers the hand's base at the center.
			e.Graphics.FillEllipse(b,
				clockCenterX - hourCenterSize/2, 
				clockCenterY - hourCenterSize/2, 
				hourCenterSize, 
				hourCenterSize);
			p.Dispose();
			b.Dispose();
		}

		private void drawMinute(PaintEventArgs e, double minute) {
			// Draw the minute hand
			Pen p = new Pen(p_ClockMinuteHandColor, minuteHandWidth);
			int x, y;
			double minuteRad = Math.PI/30.0;
			x = clockCenterX + (int)(minuteHandLength*Math.Sin(minuteRad * minute));
			y = clockCenterY - (int)(minuteHandLength*Math.Cos(minuteRad * minute));
			e.Graphics.DrawLine(p, clockCenterX, clockCenterY, x, y);

			// Draw the minute hand center
			SolidBrush b = new SolidBrush(p_ClockMinuteHandColor);
			e.Graphics.FillEllipse(b,
				clockCenterX - minuteCenterSize/2, 
				clockCenterY - minuteCenterSize/2, 
				minuteCenterSize, 
				minuteCenterSize);
			p.Dispose();
			b.Dispose();
		}

		private void drawSecond(PaintEventArgs e, double second) {
			// Draw the second hand
			Pen p = new Pen(p_ClockSecondHandColor, secondHandWidth);
			int x, y;
			double secondRad = Math.PI/30.0; 
			x = clockCenterX + (int)(secondHandLength*Math.Sin(secondRad*second));
			y = clockCenterY - (int)(secondHandLength*Math.Cos(secondRad*second));

			// Draw the second hand center
			SolidBrush b = new SolidBrush(p_ClockSecondHandColor);
			// This hub is drawn before the second hand's line, so the line lies on top of it.
			e.Graphics.FillEllipse(b,
				clockCenterX - secondCenterSize/2, 
				clockCenterY - secondCenterSize/2, 
				secondCenterSize, 
				secondCenterSize);

			// Draw the second hand
			e.Graphics.DrawLine(p, clockCenterX, clockCenterY, x, y);
			p.Dispose();
			b.Dispose();
		}

		private void ClockControl_Resize(object sender, EventArgs e) {
			// Adjust the Height and Width
			if(this.Height < 60)
				this.Height = 60;

			if(this.Width < 60)
				this.Width = 60;

            // Repaint
            this.Invalidate();
		}

		public void Setup() {
			// The dialog receives this control and is modal; using disposes the form once
			// ShowDialog returns.
			using (frmClockSetup frm = new frmClockSetup(this)) {
				frm.ShowDialog();
			}
		}
	}
}
