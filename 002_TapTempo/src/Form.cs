/*
 * Turns key presses into a tempo readout. With KeyPreview set, any key pressed while the window
 * has focus reaches the form's KeyDown handler, which calls Tap. The first tap only records a
 * timestamp; each later tap converts the gap since the previous one into BPM, adds it to a running
 * sum and averages over the intervals so far. Clicking the Reset label clears the shared counters
 * so the next key starts a new series.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TapTempo
{
	/// <summary>
	/// Description résumée de Form.
	/// </summary>
	public class Form : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label labelAverageBPMValue;
		private System.Windows.Forms.Label labelLastTapBPMValue;
		private System.Windows.Forms.Label labelAverageBPM;
		private System.Windows.Forms.Label labelLastTapBPM;
		private System.Windows.Forms.Label labelTapCount;
		private System.Windows.Forms.Label labelTapCountValue;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label labelButtonReset;
		/// <summary>
		/// Time of the previous tap; read only once count is above zero.
		/// </summary>
		private DateTime lastDateTime;
		
		/// <summary>
		/// Counts taps, not intervals, so intervals number count - 1.
		/// </summary>
		private int count = 0;
		private double allBPM = 0;
		private double averageBPM = 0;
		private double currentBPM = 0;
		
		/// <summary>
		/// Constructeur de la classe Form
		/// </summary>
		public Form()
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();
		}
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
				components.Dispose();
			
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.labelAverageBPMValue = new System.Windows.Forms.Label();
			this.labelLastTapBPMValue = new System.Windows.Forms.Label();
			this.labelAverageBPM = new System.Windows.Forms.Label();
			this.labelLastTapBPM = new System.Windows.Forms.Label();
			this.labelTapCount = new System.Windows.Forms.Label();
			this.labelTapCountValue = new System.Windows.Forms.Label();
			this.labelButtonReset = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			//
			// labelAverageBPMValue
			//
			this.labelAverageBPMValue.Location = new System.Drawing.Point(108, 24);
			this.labelAverageBPMValue.Name = "labelAverageBPMValue";
			this.labelAverageBPMValue.Size = new System.Drawing.Size(60, 23);
			this.labelAverageBPMValue.TabIndex = 0;
			this.labelAverageBPMValue.Text = "0";
			this.labelAverageBPMValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// labelLastTapBPMValue
			//
			this.labelLastTapBPMValue.Location = new System.Drawing.Point(108, 42);
			this.labelLastTapBPMValue.Name = "labelLastTapBPMValue";
			this.labelLastTapBPMValue.Size = new System.Drawing.Size(60, 23);
			this.labelLastTapBPMValue.TabIndex = 0;
			this.labelLastTapBPMValue.Text = "0";
			this.labelLastTapBPMValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// labelAverageBPM
			//
			this.labelAverageBPM.Location = new System.Drawing.Point(18, 24);
			this.labelAverageBPM.Name = "labelAverageBPM";
			this.labelAverageBPM.Size = new System.Drawing.Size(84, 23);
			this.labelAverageBPM.TabIndex = 1;
			this.labelAverageBPM.Text = "Average BPM:";
			this.labelAverageBPM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// labelLastTapBPM
			//
			this.labelLastTapBPM.Location = new System.Drawing.Point(18, 42);
			this.labelLastTapBPM.Name = "labelLastTapBPM";
			this.labelLastTapBPM.Size = new System.Drawing.Size(84, 23);
			this.labelLastTapBPM.TabIndex = 1;
			this.labelLastTapBPM.Text = "Last tap BPM:";
			this.labelLastTapBPM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// labelTapCount
			//
			this.labelTapCount.Location = new System.Drawing.Point(39, 60);
			this.labelTapCount.Name = "labelTapCount";
			this.labelTapCount.Size = new System.Drawing.Size(60, 23);
			this.labelTapCount.TabIndex = 1;
			this.labelTapCount.Text = "Tap count:";
			this.labelTapCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// labelTapCountValue
			//
			this.labelTapCountValue.Location = new System.Drawing.Point(108, 60);
			this.labelTapCountValue.Name = "labelTapCountValue";
			this.labelTapCountValue.Size = new System.Drawing.Size(60, 23);
			this.labelTapCountValue.TabIndex = 0;
			this.labelTapCountValue.Text = "0";
			this.labelTapCountValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// labelButtonReset
			//
			this.labelButtonReset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelButtonReset.Location = new System.Drawing.Point(55, 115);
			this.labelButtonReset.Name = "labelButtonReset";
			this.labelButtonReset.Size = new System.Drawing.Size(75, 23);
			this.labelButtonReset.TabIndex = 3;
			this.labelButtonReset.Text = "Reset";
			this.labelButtonReset.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.labelButtonReset.Click += new System.EventHandler(this.labelButtonReset_Click);
			//
			// groupBox1
			//
			this.groupBox1.Controls.Add(this.labelTapCountValue);
			this.groupBox1.Controls.Add(this.labelTapCount);
			this.groupBox1.Controls.Add(this.labelLastTapBPM);
			this.groupBox1.Controls.Add(this.labelAverageBPM);
			this.groupBox1.Controls.Add(this.labelLastTapBPMValue);
			this.groupBox1.Controls.Add(this.labelAverageBPMValue);
			this.groupBox1.Location = new System.Drawing.Point(6, 6);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(174, 102);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Info";
			//
			// Form
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(185, 145);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.labelButtonReset);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "TapTempo";
			this.TopMost = true;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		private void Form1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Tap();
		}
		
		private void Tap()
		{
			DateTime nowDateTime = DateTime.Now;
			if (count == 0) {
				lastDateTime = nowDateTime;
				++count;
				labelAverageBPMValue.Text = "waiting";
				labelLastTapBPMValue.Text = "waiting";
			}
			else {
				TimeSpan ts = nowDateTime - lastDateTime;
				// Two key presses within the same clock tick count as one tap.
				if (ts == TimeSpan.Zero)
					return;
				// Interval in seconds turned into beats per minute: taps 0.5 s apart give (1 /
				// 0.5) * 60 = 120.
				currentBPM = ((1.0/(ts.TotalMilliseconds/1000.0))*60);
				++count;
				allBPM += currentBPM;
				// Example: intervals of 120 and 100 BPM leave count at 3, giving (120 + 100) / 2 =
				// 110.
				averageBPM = (allBPM / (double)(count - 1));
				lastDateTime = nowDateTime;
				labelAverageBPMValue.Text = Math.Round(averageBPM, 2).ToString();
				labelLastTapBPMValue.Text = Math.Round(currentBPM, 2).ToString();
			}
			labelTapCountValue.Text = count.ToString();
		}
		
		private void labelButtonReset_Click(object sender, EventArgs e)
		{
			// With count back at 0 the next Tap overwrites lastDateTime, so it needs no clearing
			// here.
			count = 0;
			allBPM = 0;
			averageBPM = 0;
			currentBPM = 0;
			labelAverageBPMValue.Text = "0";
			labelLastTapBPMValue.Text = "0";
			labelTapCountValue.Text = "0";
		}
	}
}
