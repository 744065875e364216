/*
 * Dialog that builds a volume or pan envelope across the current Vegas timeline selection, with
 * separate in-point and out-point levels, lead-in and lead-out times, and three curve types.
 * Values are read from and written to QuickEnvelope.Options as strings: LoadSettings fills the
 * sliders, combo boxes and check boxes, the Update* helpers turn slider positions into label text,
 * and SaveSettings writes everything back. The selected tab decides which envelope is built.
 * ApplyQuickEnvelope converts that tab's sliders into the arguments for
 * QuickEnvelope.ApplyEnvelope. With settingsOnly the dialog only stores settings, and
 * ApplyWithDefaultValues applies the stored settings without showing the form.
 */
using System;
using Sony.Vegas;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace QuickEnvelope
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		/// <summary>
		/// Level sliders (VolumeVolume*, PanPan*) and lead-time sliders (*Lead*) come in in/out
		/// pairs; checkBoxSyncInOut keeps each pair equal, and each lead slider step is shown as
		/// 100 ms.
		/// </summary>
		private System.Windows.Forms.TrackBar trackBarVolumeVolumeOut;
		private System.Windows.Forms.TrackBar trackBarVolumeLeadOut;
		private System.Windows.Forms.TrackBar trackBarVolumeLeadIn;
		private System.Windows.Forms.TrackBar trackBarVolumeVolumeIn;
		private System.Windows.Forms.GroupBox groupBoxVolumeOut;
		private System.Windows.Forms.GroupBox groupBoxVolumeIn;
		private System.Windows.Forms.GroupBox groupBoxPanIn;
		private System.Windows.Forms.GroupBox groupBoxPanOut;
		private System.Windows.Forms.Label labelVolumeLeadOutMs;
		private System.Windows.Forms.Label labelVolumeVolumeOut;
		private System.Windows.Forms.Label labelVolumeVolumeOutDb;
		private System.Windows.Forms.Label labelVolumeLeadOut;
		private System.Windows.Forms.Label labelVolumeVolumeIn;
		private System.Windows.Forms.Label labelVolumeLeadIn;
		private System.Windows.Forms.Label labelVolumeLeadInMs;
		private System.Windows.Forms.Label labelVolumeVolumeInDb;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Label labelPanLeadIn;
		private System.Windows.Forms.Label labelPanPanInPercent;
		private System.Windows.Forms.Label labelPanPanIn;
		private System.Windows.Forms.Label labelPanLeadInMs;
		private System.Windows.Forms.TrackBar trackBarPanPanIn;
		private System.Windows.Forms.TrackBar trackBarPanLeadIn;
		private System.Windows.Forms.Label labelPanPanOutPercent;
		private System.Windows.Forms.Label labelPanPanOut;
		private System.Windows.Forms.Label labelPanLeadOut;
		private System.Windows.Forms.Label labelPanLeadOutMs;
		private System.Windows.Forms.TrackBar trackBarPanLeadOut;
		private System.Windows.Forms.TrackBar trackBarPanPanOut;
		private System.Windows.Forms.CheckBox checkBoxSyncInOut;
		private System.Windows.Forms.CheckBox checkBoxAlwaysShowSettings;
		private System.Windows.Forms.TabControl tabControl1;
		/// <summary>
		/// Their item strings are parsed as CurveType names in ApplyQuickEnvelope, so the lists
		/// must stay spelled like that enum's members.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxLeadInFadeType;
		private System.Windows.Forms.Label labelLeadInFadeType;
		private System.Windows.Forms.Label labelMainFadeType;
		private System.Windows.Forms.Label labelLeadOutFadeType;
		private System.Windows.Forms.ComboBox comboBoxMainFadeType;
		private System.Windows.Forms.ComboBox comboBoxLeadOutFadeType;
		private System.Windows.Forms.ContextMenu contextMenuPanPanIn;
		private System.Windows.Forms.ContextMenu contextMenuVolumeVolumeOut;
		private System.Windows.Forms.ContextMenu contextMenuPanPanOut;
		private System.Windows.Forms.ContextMenu contextMenuVolumeVolumeIn;
		private System.Windows.Forms.MenuItem menuItemVolumeInSetTo6;
		private System.Windows.Forms.MenuItem menuItemVolumeInSetTo0;
		private System.Windows.Forms.MenuItem menuItemVolumeInSetToNeg12;
		private System.Windows.Forms.MenuItem menuItemVolumeInSetToNegInf;
		private System.Windows.Forms.MenuItem menuItemVolumeOutSetTo6;
		private System.Windows.Forms.MenuItem menuItemVolumeOutSetTo0;
		private System.Windows.Forms.MenuItem menuItemVolumeOutSetToNeg12;
		private System.Windows.Forms.MenuItem menuItemVolumeOutSetToNegInf;
		private System.Windows.Forms.MenuItem menuItemPanInSetToLeft;
		private System.Windows.Forms.MenuItem menuItemPanInSetToCenter;
		private System.Windows.Forms.MenuItem menuItemPanInSetToRight;
		private System.Windows.Forms.MenuItem menuItemPanOutSetToLeft;
		private System.Windows.Forms.MenuItem menuItemPanOutSetToCenter;
		private System.Windows.Forms.MenuItem menuItemPanOutSetToRight;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.Panel panel13;
		private System.Windows.Forms.Panel panel14;
		private System.Windows.Forms.Panel panel15;
		private System.Windows.Forms.Panel panel16;
		private System.Windows.Forms.LinkLabel linkLabel1;
		/// <summary>
		/// When true, buttonOK_Click only saves and skips applying the envelope, and the
		/// constructor leaves the Vegas selection unread.
		/// </summary>
		private bool settingsOnly = false;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds the controls, then sets the caption and button text for the chosen mode. In apply
		/// mode, each group box title gets the timecode it refers to: the selection start for
		/// in-points, and start plus length for out-points.
		/// </summary>
		public MainForm(bool settingsOnly)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//Set nativt theme
			QuickEnvelope.SetFlatStyleSystem(this);

			this.settingsOnly = settingsOnly;

			// Set title
			this.Text = "QuickEnvelope 2.0";

			if(settingsOnly)
			{
				buttonOK.Text = "Save";

				this.Text += " - Settings";
			}
			else
			{
				buttonOK.Text = "OK";

				groupBoxVolumeIn.Text += " (" + QuickEnvelope.vegasObject.SelectionStart.ToString() + ")";
				groupBoxVolumeOut.Text += " (" + (QuickEnvelope.vegasObject.SelectionStart + QuickEnvelope.vegasObject.SelectionLength).ToString() + ")";

				groupBoxPanIn.Text += " (" + QuickEnvelope.vegasObject.SelectionStart.ToString() + ")";
				groupBoxPanOut.Text += " (" + (QuickEnvelope.vegasObject.SelectionStart + QuickEnvelope.vegasObject.SelectionLength).ToString() + ")";
			}

			// Setup track bars max and tick properties
			trackBarVolumeVolumeIn.TickFrequency = (int) QuickEnvelope.resolution / 5;
			// The volume range is recomputed from QuickEnvelope.resolution, and its top is the
			// position the "Set to 6.0 dB" item uses. This runs before LoadSettings (on Load), so
			// stored values up to twice the resolution are accepted by the TrackBar. With a
			// resolution of 100 this gives Maximum 200 and a tick every 20, the designer's values.
			trackBarVolumeVolumeIn.Maximum = (int) QuickEnvelope.resolution * 2;
			trackBarVolumeVolumeOut.TickFrequency = (int) QuickEnvelope.resolution / 5;
			trackBarVolumeVolumeOut.Maximum = (int) QuickEnvelope.resolution * 2;
		}

		/// <summary>
		/// Applies without showing the dialog, so Load never fires and LoadSettings must be called
		/// here. The controls receive the stored settings, including the last tab, the envelope is
		/// built from them, and nothing is saved.
		/// </summary>
		public void ApplyWithDefaultValues()
		{
			LoadSettings();

			ApplyQuickEnvelope();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.groupBoxVolumeOut = new System.Windows.Forms.GroupBox();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.panel8 = new System.Windows.Forms.Panel();
			this.labelVolumeVolumeOut = new System.Windows.Forms.Label();
			this.labelVolumeVolumeOutDb = new System.Windows.Forms.Label();
			this.trackBarVolumeVolumeOut = new System.Windows.Forms.TrackBar();
			this.contextMenuVolumeVolumeOut = new System.Windows.Forms.ContextMenu();
			this.menuItemVolumeOutSetTo6 = new System.Windows.Forms.MenuItem();
			this.menuItemVolumeOutSetTo0 = new System.Windows.Forms.MenuItem();
			this.menuItemVolumeOutSetToNeg12 = new System.Windows.Forms.MenuItem();
			this.menuItemVolumeOutSetToNegInf = new System.Windows.Forms.MenuItem();
			this.labelVolumeLeadOut = new System.Windows.Forms.Label();
			this.labelVolumeLeadOutMs = new System.Windows.Forms.Label();
			this.trackBarVolumeLeadOut = new System.Windows.Forms.TrackBar();
			this.groupBoxVolumeIn = new System.Windows.Forms.GroupBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelVolumeVolumeIn = new System.Windows.Forms.Label();
			this.labelVolumeLeadIn = new System.Windows.Forms.Label();
			this.labelVolumeLeadInMs = new System.Windows.Forms.Label();
			this.trackBarVolumeLeadIn = new System.Windows.Forms.TrackBar();
			this.labelVolumeVolumeInDb = new System.Windows.Forms.Label();
			this.trackBarVolumeVolumeIn = new System.Windows.Forms.TrackBar();
			this.contextMenuVolumeVolumeIn = new System.Windows.Forms.ContextMenu();
			this.menuItemVolumeInSetTo6 = new System.Windows.Forms.MenuItem();
			this.menuItemVolumeInSetTo0 = new System.Windows.Forms.MenuItem();
			this.menuItemVolumeInSetToNeg12 = new System.Windows.Forms.MenuItem();
			this.menuItemVolumeInSetToNegInf = new System.Windows.Forms.MenuItem();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.groupBoxPanIn = new System.Windows.Forms.GroupBox();
			this.panel9 = new System.Windows.Forms.Panel();
			this.panel10 = new System.Windows.Forms.Panel();
			this.panel11 = new System.Windows.Forms.Panel();
			this.panel12 = new System.Windows.Forms.Panel();
			this.labelPanLeadIn = new System.Windows.Forms.Label();
			this.labelPanPanInPercent = new System.Windows.Forms.Label();
			this.labelPanPanIn = new System.Windows.Forms.Label();
			this.labelPanLeadInMs = new System.Windows.Forms.Label();
			this.trackBarPanPanIn = new System.Windows.Forms.TrackBar();
			this.contextMenuPanPanIn = new System.Windows.Forms.ContextMenu();
			this.menuItemPanInSetToLeft = new System.Windows.Forms.MenuItem();
			this.menuItemPanInSetToCenter = new System.Windows.Forms.MenuItem();
			this.menuItemPanInSetToRight = new System.Windows.Forms.MenuItem();
			this.trackBarPanLeadIn = new System.Windows.Forms.TrackBar();
			this.groupBoxPanOut = new System.Windows.Forms.GroupBox();
			this.panel13 = new System.Windows.Forms.Panel();
			this.panel14 = new System.Windows.Forms.Panel();
			this.panel15 = new System.Windows.Forms.Panel();
			this.panel16 = new System.Windows.Forms.Panel();
			this.labelPanPanOutPercent = new System.Windows.Forms.Label();
			this.labelPanPanOut = new System.Windows.Forms.Label();
			this.labelPanLeadOut = new System.Windows.Forms.Label();
			this.labelPanLeadOutMs = new System.Windows.Forms.Label();
			this.trackBarPanLeadOut = new System.Windows.Forms.TrackBar();
			this.trackBarPanPanOut = new System.Windows.Forms.TrackBar();
			this.contextMenuPanPanOut = new System.Windows.Forms.ContextMenu();
			this.menuItemPanOutSetToLeft = new System.Windows.Forms.MenuItem();
			this.menuItemPanOutSetToCenter = new System.Windows.Forms.MenuItem();
			this.menuItemPanOutSetToRight = new System.Windows.Forms.MenuItem();
			this.checkBoxSyncInOut = new System.Windows.Forms.CheckBox();
			this.checkBoxAlwaysShowSettings = new System.Windows.Forms.CheckBox();
			this.comboBoxLeadInFadeType = new System.Windows.Forms.ComboBox();
			this.comboBoxMainFadeType = new System.Windows.Forms.ComboBox();
			this.comboBoxLeadOutFadeType = new System.Windows.Forms.ComboBox();
			this.labelLeadInFadeType = new System.Windows.Forms.Label();
			this.labelMainFadeType = new System.Windows.Forms.Label();
			this.labelLeadOutFadeType = new System.Windows.Forms.Label();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBoxVolumeOut.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarVolumeVolumeOut)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarVolumeLeadOut)).BeginInit();
			this.groupBoxVolumeIn.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarVolumeLeadIn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarVolumeVolumeIn)).BeginInit();
			this.tabPage2.SuspendLayout();
			this.groupBoxPanIn.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarPanPanIn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarPanLeadIn)).BeginInit();
			this.groupBoxPanOut.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarPanLeadOut)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarPanPanOut)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(299, 322);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 12;
			this.buttonCancel.Text = "Cancel";
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.buttonOK.Location = new System.Drawing.Point(218, 322);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.TabIndex = 18;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Location = new System.Drawing.Point(6, 6);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(368, 209);
			this.tabControl1.TabIndex = 13;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.groupBoxVolumeOut);
			this.tabPage1.Controls.Add(this.groupBoxVolumeIn);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(360, 183);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Volume";
			// 
			// groupBoxVolumeOut
			// 
			this.groupBoxVolumeOut.Controls.Add(this.panel5);
			this.groupBoxVolumeOut.Controls.Add(this.panel6);
			this.groupBoxVolumeOut.Controls.Add(this.panel7);
			this.groupBoxVolumeOut.Controls.Add(this.panel8);
			this.groupBoxVolumeOut.Controls.Add(this.labelVolumeVolumeOut);
			this.groupBoxVolumeOut.Controls.Add(this.labelVolumeVolumeOutDb);
			this.groupBoxVolumeOut.Controls.Add(this.trackBarVolumeVolumeOut);
			this.groupBoxVolumeOut.Controls.Add(this.labelVolumeLeadOut);
			this.groupBoxVolumeOut.Controls.Add(this.labelVolumeLeadOutMs);
			this.groupBoxVolumeOut.Controls.Add(this.trackBarVolumeLeadOut);
			this.groupBoxVolumeOut.Location = new System.Drawing.Point(183, 3);
			this.groupBoxVolumeOut.Name = "groupBoxVolumeOut";
			this.groupBoxVolumeOut.Size = new System.Drawing.Size(173, 176);
			this.groupBoxVolumeOut.TabIndex = 6;
			this.groupBoxVolumeOut.TabStop = false;
			this.groupBoxVolumeOut.Text = "Out-point";
			// 
			// panel5
			// 
			this.panel5.Location = new System.Drawing.Point(26, 45);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(12, 102);
			this.panel5.TabIndex = 11;
			// 
			// panel6
			// 
			this.panel6.Location = new System.Drawing.Point(62, 45);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(12, 102);
			this.panel6.TabIndex = 10;
			// 
			// panel7
			// 
			this.panel7.Location = new System.Drawing.Point(98, 45);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(12, 102);
			this.panel7.TabIndex = 8;
			// 
			// panel8
			// 
			this.panel8.Location = new System.Drawing.Point(134, 45);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(12, 102);
			this.panel8.TabIndex = 9;
			// 
			// labelVolumeVolumeOut
			// 
			this.labelVolumeVolumeOut.Location = new System.Drawing.Point(29, 152);
			this.labelVolumeVolumeOut.Name = "labelVolumeVolumeOut";
			this.labelVolumeVolumeOut.Size = new System.Drawing.Size(48, 22);
			this.labelVolumeVolumeOut.TabIndex = 1;
			this.labelVolumeVolumeOut.Text = "Volume";
			this.labelVolumeVolumeOut.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelVolumeVolumeOutDb
			// 
			this.labelVolumeVolumeOutDb.Location = new System.Drawing.Point(23, 16);
			this.labelVolumeVolumeOutDb.Name = "labelVolumeVolumeOutDb";
			this.labelVolumeVolumeOutDb.Size = new System.Drawing.Size(55, 23);
			this.labelVolumeVolumeOutDb.TabIndex = 4;
			this.labelVolumeVolumeOutDb.Text = "dB";
			this.labelVolumeVolumeOutDb.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// trackBarVolumeVolumeOut
			// 
			this.trackBarVolumeVolumeOut.BackColor = System.Drawing.SystemColors.Control;
			this.trackBarVolumeVolumeOut.ContextMenu = this.contextMenuVolumeVolumeOut;
			this.trackBarVolumeVolumeOut.LargeChange = 10;
			this.trackBarVolumeVolumeOut.Location = new System.Drawing.Point(29, 32);
			this.trackBarVolumeVolumeOut.Maximum = 200;
			this.trackBarVolumeVolumeOut.Name = "trackBarVolumeVolumeOut";
			this.trackBarVolumeVolumeOut.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.trackBarVolumeVolumeOut.Size = new System.Drawing.Size(45, 128);
			this.trackBarVolumeVolumeOut.TabIndex = 2;
			this.trackBarVolumeVolumeOut.TickFrequency = 20;
			this.trackBarVolumeVolumeOut.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.trackBarVolumeVolumeOut.Scroll += new System.EventHandler(this.trackBarVolumeVolumeOut_Scroll);
			// 
			// contextMenuVolumeVolumeOut
			// 
			this.contextMenuVolumeVolumeOut.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																									   this.menuItemVolumeOutSetTo6,
																									   this.menuItemVolumeOutSetTo0,
																									   this.menuItemVolumeOutSetToNeg12,
																									   this.menuItemVolumeOutSetToNegInf});
			// 
			// menuItemVolumeOutSetTo6
			// 
			this.menuItemVolumeOutSetTo6.Index = 0;
			this.menuItemVolumeOutSetTo6.Text = "Set to 6.0 dB";
			this.menuItemVolumeOutSetTo6.Click += new System.EventHandler(this.menuItemVolumeOutSetTo6_Click);
			// 
			// menuItemVolumeOutSetTo0
			// 
			this.menuItemVolumeOutSetTo0.Index = 1;
			this.menuItemVolumeOutSetTo0.Text = "Set to 0.0 dB";
			this.menuItemVolumeOutSetTo0.Click += new System.EventHandler(this.menuItemVolumeOutSetTo0_Click);
			// 
			// menuItemVolumeOutSetToNeg12
			// 
			this.menuItemVolumeOutSetToNeg12.Index = 2;
			this.menuItemVolumeOutSetToNeg12.Text = "Set to -12 dB";
			this.menuItemVolumeOutSetToNeg12.Click += new System.EventHandler(this.menuItemVolumeOutSetToNeg12_Click);
			// 
			// menuItemVolumeOutSetToNegInf
			// 
			this.menuItemVolumeOutSetToNegInf.Index = 3;
			this.menuItemVolumeOutSetToNegInf.Text = "Set to -Inf dB";
			this.menuItemVolumeOutSetToNegInf.Click += new System.EventHandler(this.menuItemVolumeOutSetToNegInf_Click);
			// 
			// labelVolumeLeadOut
			// 
			this.labelVolumeLeadOut.Location = new System.Drawing.Point(89, 152);
			this.labelVolumeLeadOut.Name = "labelVolumeLeadOut";
			this.labelVolumeLeadOut.Size = new System.Drawing.Size(64, 22);
			this.labelVolumeLeadOut.TabIndex = 0;
			this.labelVolumeLeadOut.Text = "Lead out";
			this.labelVolumeLeadOut.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelVolumeLeadOutMs
			// 
			this.labelVolumeLeadOutMs.Location = new System.Drawing.Point(96, 16);
			this.labelVolumeLeadOutMs.Name = "labelVolumeLeadOutMs";
			this.labelVolumeLeadOutMs.Size = new System.Drawing.Size(56, 23);
			this.labelVolumeLeadOutMs.TabIndex = 3;
			this.labelVolumeLeadOutMs.Text = "ms";
			this.labelVolumeLeadOutMs.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// trackBarVolumeLeadOut
			// 
			this.trackBarVolumeLeadOut.Location = new System.Drawing.Point(101, 32);
			this.trackBarVolumeLeadOut.Maximum = 50;
			this.trackBarVolumeLeadOut.Name = "trackBarVolumeLeadOut";
			this.trackBarVolumeLeadOut.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.trackBarVolumeLeadOut.Size = new System.Drawing.Size(45, 128);
			this.trackBarVolumeLeadOut.TabIndex = 2;
			this.trackBarVolumeLeadOut.TickFrequency = 5;
			this.trackBarVolumeLeadOut.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.trackBarVolumeLeadOut.Scroll += new System.EventHandler(this.trackBarVolumeLeadOut_Scroll);
			// 
			// groupBoxVolumeIn
			// 
			this.groupBoxVolumeIn.Controls.Add(this.panel3);
			this.groupBoxVolumeIn.Controls.Add(this.panel4);
			this.groupBoxVolumeIn.Controls.Add(this.panel2);
			this.groupBoxVolumeIn.Controls.Add(this.panel1);
			this.groupBoxVolumeIn.Controls.Add(this.labelVolumeVolumeIn);
			this.groupBoxVolumeIn.Controls.Add(this.labelVolumeLeadIn);
			this.groupBoxVolumeIn.Controls.Add(this.labelVolumeLeadInMs);
			this.groupBoxVolumeIn.Controls.Add(this.trackBarVolumeLeadIn);
			this.groupBoxVolumeIn.Controls.Add(this.labelVolumeVolumeInDb);
			this.groupBoxVolumeIn.Controls.Add(this.trackBarVolumeVolumeIn);
			this.groupBoxVolumeIn.Location = new System.Drawing.Point(4, 3);
			this.groupBoxVolumeIn.Name = "groupBoxVolumeIn";
			this.groupBoxVolumeIn.Size = new System.Drawing.Size(173, 176);
			this.groupBoxVolumeIn.TabIndex = 5;
			this.groupBoxVolumeIn.TabStop = false;
			this.groupBoxVolumeIn.Text = "In-point";
			// 
			// panel3
			// 
			this.panel3.Location = new System.Drawing.Point(26, 45);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(12, 102);
			this.panel3.TabIndex = 7;
			// 
			// panel4
			// 
			this.panel4.Location = new System.Drawing.Point(62, 45);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(12, 102);
			this.panel4.TabIndex = 6;
			// 
			// panel2
			// 
			this.panel2.Location = new System.Drawing.Point(98, 45);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(12, 102);
			this.panel2.TabIndex = 5;
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(134, 45);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(12, 102);
			this.panel1.TabIndex = 5;
			// 
			// labelVolumeVolumeIn
			// 
			this.labelVolumeVolumeIn.Location = new System.Drawing.Point(29, 152);
			this.labelVolumeVolumeIn.Name = "labelVolumeVolumeIn";
			this.labelVolumeVolumeIn.Size = new System.Drawing.Size(48, 22);
			this.labelVolumeVolumeIn.TabIndex = 1;
			this.labelVolumeVolumeIn.Text = "Volume";
			this.labelVolumeVolumeIn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelVolumeLeadIn
			// 
			this.labelVolumeLeadIn.Location = new System.Drawing.Point(89, 152);
			this.labelVolumeLeadIn.Name = "labelVolumeLeadIn";
			this.labelVolumeLeadIn.Size = new System.Drawing.Size(64, 22);
			this.labelVolumeLeadIn.TabIndex = 0;
			this.labelVolumeLeadIn.Text = "Lead in";
			this.labelVolumeLeadIn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelVolumeLeadInMs
			// 
			this.labelVolumeLeadInMs.Location = new System.Drawing.Point(96, 16);
			this.labelVolumeLeadInMs.Name = "labelVolumeLeadInMs";
			this.labelVolumeLeadInMs.Size = new System.Drawing.Size(56, 23);
			this.labelVolumeLeadInMs.TabIndex = 3;
			this.labelVolumeLeadInMs.Text = "ms";
			this.labelVolumeLeadInMs.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// trackBarVolumeLeadIn
			// 
			this.trackBarVolumeLeadIn.Location = new System.Drawing.Point(101, 32);
			this.trackBarVolumeLeadIn.Maximum = 50;
			this.trackBarVolumeLeadIn.Name = "trackBarVolumeLeadIn";
			this.trackBarVolumeLeadIn.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.trackBarVolumeLeadIn.Size = new System.Drawing.Size(45, 128);
			this.trackBarVolumeLeadIn.TabIndex = 2;
			this.trackBarVolumeLeadIn.TickFrequency = 5;
			this.trackBarVolumeLeadIn.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.trackBarVolumeLeadIn.Scroll += new System.EventHandler(this.trackBarVolumeLeadIn_Scroll);
			// 
			// labelVolumeVolumeInDb
			// 
			this.labelVolumeVolumeInDb.Location = new System.Drawing.Point(23, 16);
			this.labelVolumeVolumeInDb.Name = "labelVolumeVolumeInDb";
			this.labelVolumeVolumeInDb.Size = new System.Drawing.Size(55, 23);
			this.labelVolumeVolumeInDb.TabIndex = 4;
			this.labelVolumeVolumeInDb.Text = "dB";
			this.labelVolumeVolumeInDb.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// trackBarVolumeVolumeIn
			// 
			this.trackBarVolumeVolumeIn.BackColor = System.Drawing.SystemColors.Control;
			this.trackBarVolumeVolumeIn.ContextMenu = this.contextMenuVolumeVolumeIn;
			this.trackBarVolumeVolumeIn.LargeChange = 10;
			this.trackBarVolumeVolumeIn.Location = new System.Drawing.Point(29, 32);
			this.trackBarVolumeVolumeIn.Maximum = 200;
			this.trackBarVolumeVolumeIn.Name = "trackBarVolumeVolumeIn";
			this.trackBarVolumeVolumeIn.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.trackBarVolumeVolumeIn.Size = new System.Drawing.Size(45, 128);
			this.trackBarVolumeVolumeIn.TabIndex = 2;
			this.trackBarVolumeVolumeIn.TickFrequency = 20;
			this.trackBarVolumeVolumeIn.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.trackBarVolumeVolumeIn.Scroll += new System.EventHandler(this.trackBarVolumeVolumeIn_Scroll);
			// 
			// contextMenuVolumeVolumeIn
			// 
			this.contextMenuVolumeVolumeIn.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																									  this.menuItemVolumeInSetTo6,
																									  this.menuItemVolumeInSetTo0,
																									  this.menuItemVolumeInSetToNeg12,
																									  this.menuItemVolumeInSetToNegInf});
			// 
			// menuItemVolumeInSetTo6
			// 
			this.menuItemVolumeInSetTo6.Index = 0;
			this.menuItemVolumeInSetTo6.Text = "Set to 6.0 dB";
			this.menuItemVolumeInSetTo6.Click += new System.EventHandler(this.menuItemVolumeInSetTo6_Click);
			// 
			// menuItemVolumeInSetTo0
			// 
			this.menuItemVolumeInSetTo0.Index = 1;
			this.menuItemVolumeInSetTo0.Text = "Set to 0.0 dB";
			this.menuItemVolumeInSetTo0.Click += new System.EventHandler(this.menuItemVolumeInSetTo0_Click);
			// 
			// menuItemVolumeInSetToNeg12
			// 
			this.menuItemVolumeInSetToNeg12.Index = 2;
			this.menuItemVolumeInSetToNeg12.Text = "Set to -12 dB";
			this.menuItemVolumeInSetToNeg12.Click += new System.EventHandler(this.menuItemVolumeInSetToNeg12_Click);
			// 
			// menuItemVolumeInSetToNegInf
			// 
			this.menuItemVolumeInSetToNegInf.Index = 3;
			this.menuItemVolumeInSetToNegInf.Text = "Set to -Inf dB";
			this.menuItemVolumeInSetToNegInf.Click += new System.EventHandler(this.menuItemVolumeInSetToNegInf_Click);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.groupBoxPanIn);
			this.tabPage2.Controls.Add(this.groupBoxPanOut);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(360, 183);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Pan";
			this.tabPage2.Visible = false;
			// 
			// groupBoxPanIn
			// 
			this.groupBoxPanIn.Controls.Add(this.panel9);
			this.groupBoxPanIn.Controls.Add(this.panel10);
			this.groupBoxPanIn.Controls.Add(this.panel11);
			this.groupBoxPanIn.Controls.Add(this.panel12);
			this.groupBoxPanIn.Controls.Add(this.labelPanLeadIn);
			this.groupBoxPanIn.Controls.Add(this.labelPanPanInPercent);
			this.groupBoxPanIn.Controls.Add(this.labelPanPanIn);
			this.groupBoxPanIn.Controls.Add(this.labelPanLeadInMs);
			this.groupBoxPanIn.Controls.Add(this.trackBarPanPanIn);
			this.groupBoxPanIn.Controls.Add(this.trackBarPanLeadIn);
			this.groupBoxPanIn.Location = new System.Drawing.Point(4, 3);
			this.groupBoxPanIn.Name = "groupBoxPanIn";
			this.groupBoxPanIn.Size = new System.Drawing.Size(173, 176);
			this.groupBoxPanIn.TabIndex = 13;
			this.groupBoxPanIn.TabStop = false;
			this.groupBoxPanIn.Text = "In-point";
			// 
			// panel9
			// 
			this.panel9.Location = new System.Drawing.Point(26, 45);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(12, 102);
			this.panel9.TabIndex = 15;
			// 
			// panel10
			// 
			this.panel10.Location = new System.Drawing.Point(62, 45);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(12, 102);
			this.panel10.TabIndex = 14;
			// 
			// panel11
			// 
			this.panel11.Location = new System.Drawing.Point(98, 45);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(12, 102);
			this.panel11.TabIndex = 12;
			// 
			// panel12
			// 
			this.panel12.Location = new System.Drawing.Point(134, 45);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(12, 102);
			this.panel12.TabIndex = 13;
			// 
			// labelPanLeadIn
			// 
			this.labelPanLeadIn.Location = new System.Drawing.Point(89, 152);
			this.labelPanLeadIn.Name = "labelPanLeadIn";
			this.labelPanLeadIn.Size = new System.Drawing.Size(64, 22);
			this.labelPanLeadIn.TabIndex = 5;
			this.labelPanLeadIn.Text = "Lead in";
			this.labelPanLeadIn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelPanPanInPercent
			// 
			this.labelPanPanInPercent.Location = new System.Drawing.Point(5, 23);
			this.labelPanPanInPercent.Name = "labelPanPanInPercent";
			this.labelPanPanInPercent.Size = new System.Drawing.Size(90, 16);
			this.labelPanPanInPercent.TabIndex = 11;
			this.labelPanPanInPercent.Text = "%";
			this.labelPanPanInPercent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelPanPanIn
			// 
			this.labelPanPanIn.Location = new System.Drawing.Point(23, 152);
			this.labelPanPanIn.Name = "labelPanPanIn";
			this.labelPanPanIn.Size = new System.Drawing.Size(55, 22);
			this.labelPanPanIn.TabIndex = 10;
			this.labelPanPanIn.Text = "Pan";
			this.labelPanPanIn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelPanLeadInMs
			// 
			this.labelPanLeadInMs.Location = new System.Drawing.Point(96, 16);
			this.labelPanLeadInMs.Name = "labelPanLeadInMs";
			this.labelPanLeadInMs.Size = new System.Drawing.Size(56, 23);
			this.labelPanLeadInMs.TabIndex = 9;
			this.labelPanLeadInMs.Text = "ms";
			this.labelPanLeadInMs.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// trackBarPanPanIn
			// 
			this.trackBarPanPanIn.BackColor = System.Drawing.SystemColors.Control;
			this.trackBarPanPanIn.ContextMenu = this.contextMenuPanPanIn;
			this.trackBarPanPanIn.LargeChange = 10;
			this.trackBarPanPanIn.Location = new System.Drawing.Point(29, 32);
			this.trackBarPanPanIn.Maximum = 200;
			this.trackBarPanPanIn.Name = "trackBarPanPanIn";
			this.trackBarPanPanIn.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.trackBarPanPanIn.Size = new System.Drawing.Size(45, 128);
			this.trackBarPanPanIn.TabIndex = 7;
			this.trackBarPanPanIn.TickFrequency = 20;
			this.trackBarPanPanIn.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.trackBarPanPanIn.Scroll += new System.EventHandler(this.trackBarPanPanIn_Scroll);
			// 
			// contextMenuPanPanIn
			// 
			this.contextMenuPanPanIn.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								 this.menuItemPanInSetToLeft,
																								 this.menuItemPanInSetToCenter,
																								 this.menuItemPanInSetToRight});
			// 
			// menuItemPanInSetToLeft
			// 
			this.menuItemPanInSetToLeft.Index = 0;
			this.menuItemPanInSetToLeft.Text = "Set to Left";
			this.menuItemPanInSetToLeft.Click += new System.EventHandler(this.menuItemPanInSetToLeft_Click);
			// 
			// menuItemPanInSetToCenter
			// 
			this.menuItemPanInSetToCenter.Index = 1;
			this.menuItemPanInSetToCenter.Text = "Set to Center";
			this.menuItemPanInSetToCenter.Click += new System.EventHandler(this.menuItemPanInSetToCenter_Click);
			// 
			// menuItemPanInSetToRight
			// 
			this.menuItemPanInSetToRight.Index = 2;
			this.menuItemPanInSetToRight.Text = "Set to Right";
			this.menuItemPanInSetToRight.Click += new System.EventHandler(this.menuItemPanInSetToRight_Click);
			// 
			// trackBarPanLeadIn
			// 
			this.trackBarPanLeadIn.Location = new System.Drawing.Point(101, 32);
			this.trackBarPanLeadIn.Maximum = 50;
			this.trackBarPanLeadIn.Name = "trackBarPanLeadIn";
			this.trackBarPanLeadIn.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.trackBarPanLeadIn.Size = new System.Drawing.Size(45, 128);
			this.trackBarPanLeadIn.TabIndex = 8;
			this.trackBarPanLeadIn.TickFrequency = 5;
			this.trackBarPanLeadIn.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.trackBarPanLeadIn.Scroll += new System.EventHandler(this.trackBarPanLeadIn_Scroll);
			// 
			// groupBoxPanOut
			// 
			this.groupBoxPanOut.Controls.Add(this.panel13);
			this.groupBoxPanOut.Controls.Add(this.panel14);
			this.groupBoxPanOut.Controls.Add(this.panel15);
			this.groupBoxPanOut.Controls.Add(this.panel16);
			this.groupBoxPanOut.Controls.Add(this.labelPanPanOutPercent);
			this.groupBoxPanOut.Controls.Add(this.labelPanPanOut);
			this.groupBoxPanOut.Controls.Add(this.labelPanLeadOut);
			this.groupBoxPanOut.Controls.Add(this.labelPanLeadOutMs);
			this.groupBoxPanOut.Controls.Add(this.trackBarPanLeadOut);
			this.groupBoxPanOut.Controls.Add(this.trackBarPanPanOut);
			this.groupBoxPanOut.Location = new System.Drawing.Point(183, 3);
			this.groupBoxPanOut.Name = "groupBoxPanOut";
			this.groupBoxPanOut.Size = new System.Drawing.Size(173, 176);
			this.groupBoxPanOut.TabIndex = 14;
			this.groupBoxPanOut.TabStop = false;
			this.groupBoxPanOut.Text = "Out-point";
			// 
			// panel13
			// 
			this.panel13.Location = new System.Drawing.Point(26, 45);
			this.panel13.Name = "panel13";
			this.panel13.Size = new System.Drawing.Size(12, 102);
			this.panel13.TabIndex = 15;
			// 
			// panel14
			// 
			this.panel14.Location = new System.Drawing.Point(62, 45);
			this.panel14.Name = "panel14";
			this.panel14.Size = new System.Drawing.Size(12, 102);
			this.panel14.TabIndex = 14;
			// 
			// panel15
			// 
			this.panel15.Location = new System.Drawing.Point(98, 45);
			this.panel15.Name = "panel15";
			this.panel15.Size = new System.Drawing.Size(12, 102);
			this.panel15.TabIndex = 12;
			// 
			// panel16
			// 
			this.panel16.Location = new System.Drawing.Point(134, 45);
			this.panel16.Name = "panel16";
			this.panel16.Size = new System.Drawing.Size(12, 102);
			this.panel16.TabIndex = 13;
			// 
			// labelPanPanOutPercent
			// 
			this.labelPanPanOutPercent.Location = new System.Drawing.Point(5, 23);
			this.labelPanPanOutPercent.Name = "labelPanPanOutPercent";
			this.labelPanPanOutPercent.Size = new System.Drawing.Size(90, 16);
			this.labelPanPanOutPercent.TabIndex = 11;
			this.labelPanPanOutPercent.Text = "%";
			this.labelPanPanOutPercent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelPanPanOut
			// 
			this.labelPanPanOut.Location = new System.Drawing.Point(23, 152);
			this.labelPanPanOut.Name = "labelPanPanOut";
			this.labelPanPanOut.Size = new System.Drawing.Size(55, 22);
			this.labelPanPanOut.TabIndex = 10;
			this.labelPanPanOut.Text = "Pan";
			this.labelPanPanOut.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelPanLeadOut
			// 
			this.labelPanLeadOut.Location = new System.Drawing.Point(89, 152);
			this.labelPanLeadOut.Name = "labelPanLeadOut";
			this.labelPanLeadOut.Size = new System.Drawing.Size(64, 22);
			this.labelPanLeadOut.TabIndex = 5;
			this.labelPanLeadOut.Text = "Lead out";
			this.labelPanLeadOut.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelPanLeadOutMs
			// 
			this.labelPanLeadOutMs.Location = new System.Drawing.Point(96, 16);
			this.labelPanLeadOutMs.Name = "labelPanLeadOutMs";
			this.labelPanLeadOutMs.Size = new System.Drawing.Size(56, 23);
			this.labelPanLeadOutMs.TabIndex = 9;
			this.labelPanLeadOutMs.Text = "ms";
			this.labelPanLeadOutMs.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// trackBarPanLeadOut
			// 
			this.trackBarPanLeadOut.Location = new System.Drawing.Point(101, 32);
			this.trackBarPanLeadOut.Maximum = 50;
			this.trackBarPanLeadOut.Name = "trackBarPanLeadOut";
			this.trackBarPanLeadOut.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.trackBarPanLeadOut.Size = new System.Drawing.Size(45, 128);
			this.trackBarPanLeadOut.TabIndex = 8;
			this.trackBarPanLeadOut.TickFrequency = 5;
			this.trackBarPanLeadOut.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.trackBarPanLeadOut.Scroll += new System.EventHandler(this.trackBarPanLeadOut_Scroll);
			// 
			// trackBarPanPanOut
			// 
			this.trackBarPanPanOut.BackColor = System.Drawing.SystemColors.Control;
			this.trackBarPanPanOut.ContextMenu = this.contextMenuPanPanOut;
			this.trackBarPanPanOut.LargeChange = 10;
			this.trackBarPanPanOut.Location = new System.Drawing.Point(29, 32);
			this.trackBarPanPanOut.Maximum = 200;
			this.trackBarPanPanOut.Name = "trackBarPanPanOut";
			this.trackBarPanPanOut.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.trackBarPanPanOut.Size = new System.Drawing.Size(45, 128);
			this.trackBarPanPanOut.TabIndex = 7;
			this.trackBarPanPanOut.TickFrequency = 20;
			this.trackBarPanPanOut.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.trackBarPanPanOut.Scroll += new System.EventHandler(this.trackBarPanPanOut_Scroll);
			// 
			// contextMenuPanPanOut
			// 
			this.contextMenuPanPanOut.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								  this.menuItemPanOutSetToLeft,
																								  this.menuItemPanOutSetToCenter,
																								  this.menuItemPanOutSetToRight});
			// 
			// menuItemPanOutSetToLeft
			// 
			this.menuItemPanOutSetToLeft.Index = 0;
			this.menuItemPanOutSetToLeft.Text = "Set to Left";
			this.menuItemPanOutSetToLeft.Click += new System.EventHandler(this.menuItemPanOutSetToLeft_Click);
			// 
			// menuItemPanOutSetToCenter
			// 
			this.menuItemPanOutSetToCenter.Index = 1;
			this.menuItemPanOutSetToCenter.Text = "Set to Center";
			this.menuItemPanOutSetToCenter.Click += new System.EventHandler(this.menuItemPanOutSetToCenter_Click);
			// 
			// menuItemPanOutSetToRight
			// 
			this.menuItemPanOutSetToRight.Index = 2;
			this.menuItemPanOutSetToRight.Text = "Set to Right";
			this.menuItemPanOutSetToRight.Click += new System.EventHandler(this.menuItemPanOutSetToRight_Click);
			// 
			// checkBoxSyncInOut
			// 
			this.checkBoxSyncInOut.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.checkBoxSyncInOut.Location = new System.Drawing.Point(250, 222);
			this.checkBoxSyncInOut.Name = "checkBoxSyncInOut";
			this.checkBoxSyncInOut.Size = new System.Drawing.Size(132, 24);
			this.checkBoxSyncInOut.TabIndex = 7;
			this.checkBoxSyncInOut.Text = "Sync in/out-points";
			this.checkBoxSyncInOut.CheckedChanged += new System.EventHandler(this.checkBoxSyncInOut_CheckedChanged);
			// 
			// checkBoxAlwaysShowSettings
			// 
			this.checkBoxAlwaysShowSettings.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.checkBoxAlwaysShowSettings.Location = new System.Drawing.Point(250, 246);
			this.checkBoxAlwaysShowSettings.Name = "checkBoxAlwaysShowSettings";
			this.checkBoxAlwaysShowSettings.Size = new System.Drawing.Size(132, 24);
			this.checkBoxAlwaysShowSettings.TabIndex = 5;
			this.checkBoxAlwaysShowSettings.Text = "Always show settings";
			// 
			// comboBoxLeadInFadeType
			// 
			this.comboBoxLeadInFadeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLeadInFadeType.Items.AddRange(new object[] {
																		"Linear",
																		"Fast",
																		"Slow",
																		"Smooth",
																		"Sharp"});
			this.comboBoxLeadInFadeType.Location = new System.Drawing.Point(110, 227);
			this.comboBoxLeadInFadeType.Name = "comboBoxLeadInFadeType";
			this.comboBoxLeadInFadeType.Size = new System.Drawing.Size(78, 21);
			this.comboBoxLeadInFadeType.TabIndex = 16;
			// 
			// comboBoxMainFadeType
			// 
			this.comboBoxMainFadeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxMainFadeType.Items.AddRange(new object[] {
																	  "Linear",
																	  "Fast",
																	  "Slow",
																	  "Smooth",
																	  "Sharp"});
			this.comboBoxMainFadeType.Location = new System.Drawing.Point(110, 255);
			this.comboBoxMainFadeType.Name = "comboBoxMainFadeType";
			this.comboBoxMainFadeType.Size = new System.Drawing.Size(78, 21);
			this.comboBoxMainFadeType.TabIndex = 16;
			// 
			// comboBoxLeadOutFadeType
			// 
			this.comboBoxLeadOutFadeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLeadOutFadeType.Items.AddRange(new object[] {
																		 "Linear",
																		 "Fast",
																		 "Slow",
																		 "Smooth",
																		 "Sharp"});
			this.comboBoxLeadOutFadeType.Location = new System.Drawing.Point(110, 283);
			this.comboBoxLeadOutFadeType.Name = "comboBoxLeadOutFadeType";
			this.comboBoxLeadOutFadeType.Size = new System.Drawing.Size(78, 21);
			this.comboBoxLeadOutFadeType.TabIndex = 16;
			// 
			// labelLeadInFadeType
			// 
			this.labelLeadInFadeType.Location = new System.Drawing.Point(8, 227);
			this.labelLeadInFadeType.Name = "labelLeadInFadeType";
			this.labelLeadInFadeType.Size = new System.Drawing.Size(102, 21);
			this.labelLeadInFadeType.TabIndex = 17;
			this.labelLeadInFadeType.Text = "Lead in fade type:";
			this.labelLeadInFadeType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelMainFadeType
			// 
			this.labelMainFadeType.Location = new System.Drawing.Point(8, 255);
			this.labelMainFadeType.Name = "labelMainFadeType";
			this.labelMainFadeType.Size = new System.Drawing.Size(102, 21);
			this.labelMainFadeType.TabIndex = 17;
			this.labelMainFadeType.Text = "Main fade type:";
			this.labelMainFadeType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelLeadOutFadeType
			// 
			this.labelLeadOutFadeType.Location = new System.Drawing.Point(8, 283);
			this.labelLeadOutFadeType.Name = "labelLeadOutFadeType";
			this.labelLeadOutFadeType.Size = new System.Drawing.Size(102, 21);
			this.labelLeadOutFadeType.TabIndex = 17;
			this.labelLeadOutFadeType.Text = "Lead out fade type:";
			this.labelLeadOutFadeType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// linkLabel1
			// 
			this.linkLabel1.ActiveLinkColor = System.Drawing.SystemColors.Highlight;
			this.linkLabel1.LinkColor = System.Drawing.SystemColors.ControlDark;
			this.linkLabel1.Location = new System.Drawing.Point(294, 6);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(100, 14);
			this.linkLabel1.TabIndex = 19;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "www.plugin-site.example";
			this.linkLabel1.VisitedLinkColor = System.Drawing.SystemColors.ControlDark;
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(380, 351);
			this.Controls.Add(this.linkLabel1);
			this.Controls.Add(this.labelLeadInFadeType);
			this.Controls.Add(this.comboBoxLeadInFadeType);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.comboBoxMainFadeType);
			this.Controls.Add(this.comboBoxLeadOutFadeType);
			this.Controls.Add(this.labelMainFadeType);
			this.Controls.Add(this.labelLeadOutFadeType);
			this.Controls.Add(this.checkBoxSyncInOut);
			this.Controls.Add(this.checkBoxAlwaysShowSettings);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MainForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Form1";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.groupBoxVolumeOut.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trackBarVolumeVolumeOut)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarVolumeLeadOut)).EndInit();
			this.groupBoxVolumeIn.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trackBarVolumeLeadIn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarVolumeVolumeIn)).EndInit();
			this.tabPage2.ResumeLayout(false);
			this.groupBoxPanIn.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trackBarPanPanIn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarPanLeadIn)).EndInit();
			this.groupBoxPanOut.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trackBarPanLeadOut)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarPanPanOut)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Track bar updates
		/// <summary>
		/// Fills the controls from stored settings once the form loads, after the constructor has
		/// set the volume ranges.
		/// </summary>
		private void MainForm_Load(object sender, System.EventArgs e)
		{
			LoadSettings();
		}

		/// <summary>
		/// Scroll fires only for user moves, not when Value is assigned in code. Copying the value
		/// to the out slider therefore does not re-enter trackBarVolumeVolumeOut_Scroll, and its
		/// label must be refreshed by hand.
		/// </summary>
		private void trackBarVolumeVolumeIn_Scroll(object sender, System.EventArgs e)
		{
			// If sync then set track bar out to the new value for in and then update volume out
			if(checkBoxSyncInOut.Checked)
			{
				trackBarVolumeVolumeOut.Value = trackBarVolumeVolumeIn.Value;
				UpdateTrackBarVolumeVolumeOut();
			}

			UpdateTrackBarVolumeVolumeIn();
		}

		/// <summary>
		/// Mirror of the in handler: with sync on, the out value is copied to the in slider.
		/// </summary>
		private void trackBarVolumeVolumeOut_Scroll(object sender, System.EventArgs e)
		{
			// If sync then set track bar in to the new value for out and then update volume in
			if(checkBoxSyncInOut.Checked)
			{
				trackBarVolumeVolumeIn.Value = trackBarVolumeVolumeOut.Value;
				UpdateTrackBarVolumeVolumeIn();
			}
			
			UpdateTrackBarVolumeVolumeOut();
		}

		/// <summary>
		/// Same sync pattern for the volume lead times.
		/// </summary>
		private void trackBarVolumeLeadIn_Scroll(object sender, System.EventArgs e)
		{
			// If sync then set track bar out to the new value for in and then update lead out
			if(checkBoxSyncInOut.Checked)
			{
				trackBarVolumeLeadOut.Value = trackBarVolumeLeadIn.Value;
				UpdateTrackBarVolumeLeadOut();
			}
			
			UpdateTrackBarVolumeLeadIn();
		}

		private void trackBarVolumeLeadOut_Scroll(object sender, System.EventArgs e)
		{
			// If sync then set track bar in to the new value for out and then update lead in
			if(checkBoxSyncInOut.Checked)
			{
				trackBarVolumeLeadIn.Value = trackBarVolumeLeadOut.Value;
				UpdateTrackBarVolumeLeadIn();
			}
			
			UpdateTrackBarVolumeLeadOut();
		}

		/// <summary>
		/// Same sync pattern for the pan level pair.
		/// </summary>
		private void trackBarPanPanIn_Scroll(object sender, System.EventArgs e)
		{
			// If sync then set track bar out to the new value for in and then update pan out
			if(checkBoxSyncInOut.Checked)
			{
				trackBarPanPanOut.Value = trackBarPanPanIn.Value;
				UpdateTrackBarPanPanOut();
			}
			
			UpdateTrackBarPanPanIn();
		}
		private void trackBarPanPanOut_Scroll(object sender, System.EventArgs e)
		{
			// If sync then set track bar in to the new value for out and then update pan in
			if(checkBoxSyncInOut.Checked)
			{
				trackBarPanPanIn.Value = trackBarPanPanOut.Value;
				UpdateTrackBarPanPanIn();
			}
			
			UpdateTrackBarPanPanOut();
		}

		/// <summary>
		/// Same sync pattern for the pan lead times.
		/// </summary>
		private void trackBarPanLeadIn_Scroll(object sender, System.EventArgs e)
		{
			// If sync then set track bar out to the new value for in and then update lead out
			if(checkBoxSyncInOut.Checked)
			{
				trackBarPanLeadOut.Value = trackBarPanLeadIn.Value;
				UpdateTrackBarPanLeadOut();
			}
			
			UpdateTrackBarPanLeadIn();
		}
		private void trackBarPanLeadOut_Scroll(object sender, System.EventArgs e)
		{
			// If sync then set track bar in to the new value for out and then update lead in
			if(checkBoxSyncInOut.Checked)
			{
				trackBarPanLeadIn.Value = trackBarPanLeadOut.Value;
				UpdateTrackBarPanLeadIn();
			}
			
			UpdateTrackBarPanLeadOut();
		}
		
		private void UpdateTrackBarVolumeVolumeIn()
		{
			// Shows the slider converted to decibels and rounded to one decimal.
			// ApplyQuickEnvelope uses this same rounded figure, so the applied gain matches what
			// the label showed.
			labelVolumeVolumeInDb.Text = (System.Math.Round(QuickEnvelope.ConvertToDecibel(trackBarVolumeVolumeIn.Value, QuickEnvelope.resolution),1).ToString()) + " dB";
		}

		private void UpdateTrackBarVolumeVolumeOut()
		{
			labelVolumeVolumeOutDb.Text = (System.Math.Round(QuickEnvelope.ConvertToDecibel(trackBarVolumeVolumeOut.Value, QuickEnvelope.resolution),1).ToString()) + " dB";
		}

		private void UpdateTrackBarVolumeLeadIn()
		{
			// Each step reads as 100 ms, so position 15 shows "1500 ms". ApplyQuickEnvelope
			// computes the applied lead time from QuickEnvelope.resolution rather than from this
			// constant.
			labelVolumeLeadInMs.Text = (trackBarVolumeLeadIn.Value * 100).ToString() + " ms";
		}
	
		private void UpdateTrackBarVolumeLeadOut()
		{
			labelVolumeLeadOutMs.Text = (trackBarVolumeLeadOut.Value * 100).ToString() + " ms";
		}
		
		private void UpdateTrackBarPanPanIn()
		{
			// Shifts 0..200 to -100..100 so the middle is center. Low positions mean right and
			// high ones mean left: position 30 gives -70 and "Pan 70 % Right", and position 150
			// gives 50 and "Pan 50 % Left".
			int panValueConverted = trackBarPanPanIn.Value - 100;
			
			// The two ends and the middle get fixed text; any other value falls into one of the
			// sign branches, so every position in range sets the label.
			if(panValueConverted == -100)
				labelPanPanInPercent.Text = "Pan Right";
			else if(panValueConverted == 100)
				labelPanPanInPercent.Text = "Pan Left";
			else if(panValueConverted == 0)
				labelPanPanInPercent.Text = "Center";
			else if(System.Math.Sign(panValueConverted) == -1)
				labelPanPanInPercent.Text = "Pan " + System.Math.Abs(panValueConverted) + " % Right";
			else if(System.Math.Sign(panValueConverted) == 1)
				labelPanPanInPercent.Text = "Pan " + System.Math.Abs(panValueConverted) + " % Left";
		}

		private void UpdateTrackBarPanPanOut()
		{
			// Same mapping as UpdateTrackBarPanPanIn, for the out-point label.
			int panValueConverted = trackBarPanPanOut.Value - 100;
			
			if(panValueConverted == -100)
				labelPanPanOutPercent.Text = "Pan Right";
			else if(panValueConverted == 100)
				labelPanPanOutPercent.Text = "Pan Left";
			else if(panValueConverted == 0)
				labelPanPanOutPercent.Text = "Center";
			else if(System.Math.Sign(panValueConverted) == -1)
				labelPanPanOutPercent.Text = "Pan " + System.Math.Abs(panValueConverted) + " % Right";
			else if(System.Math.Sign(panValueConverted) == 1)
				labelPanPanOutPercent.Text = "Pan " + System.Math.Abs(panValueConverted) + " % Left";
		}

		private void UpdateTrackBarPanLeadIn()
		{
			// Same 100 ms step as the volume lead labels.
			labelPanLeadInMs.Text = (trackBarPanLeadIn.Value * 100).ToString() + " ms";
		}
	
		private void UpdateTrackBarPanLeadOut()
		{
			labelPanLeadOutMs.Text = (trackBarPanLeadOut.Value * 100).ToString() + " ms";
		}
		#endregion

		#region PopUpMenu
		private void menuItemVolumeInSetTo6_Click(object sender, System.EventArgs e)
		{
			// Twice the resolution is the slider's top. The Scroll handler is called afterwards
			// because assigning Value raises no Scroll, and it applies sync and refreshes labels;
			// it ignores its arguments, so null is passed.
			trackBarVolumeVolumeIn.Value = (int) System.Math.Round(QuickEnvelope.resolution * 2.0);
			trackBarVolumeVolumeIn_Scroll(null, null);
		}
		private void menuItemVolumeInSetTo0_Click(object sender, System.EventArgs e)
		{
			trackBarVolumeVolumeIn.Value = (int) System.Math.Round(QuickEnvelope.resolution * 1.0);
			trackBarVolumeVolumeIn_Scroll(null, null);
		}
		private void menuItemVolumeInSetToNeg12_Click(object sender, System.EventArgs e)
		{
			// A quarter of the resolution is the position the menu text pairs with -12 dB; with
			// resolution 100 it rounds to 25.
			trackBarVolumeVolumeIn.Value = (int) System.Math.Round(QuickEnvelope.resolution * 0.25);
			trackBarVolumeVolumeIn_Scroll(null, null);
		}
		private void menuItemVolumeInSetToNegInf_Click(object sender, System.EventArgs e)
		{
			// Position 0 is the bottom of the range, the one the menu labels -Inf dB.
			trackBarVolumeVolumeIn.Value = (int) System.Math.Round(QuickEnvelope.resolution * 0);
			trackBarVolumeVolumeIn_Scroll(null, null);
		}

		/// <summary>
		/// Same presets for the out-point slider, routed through its own Scroll handler so sync
		/// copies them to the in-point.
		/// </summary>
		private void menuItemVolumeOutSetTo6_Click(object sender, System.EventArgs e)
		{
			trackBarVolumeVolumeOut.Value = (int) System.Math.Round(QuickEnvelope.resolution * 2.0);
			trackBarVolumeVolumeOut_Scroll(null, null);
		}
		private void menuItemVolumeOutSetTo0_Click(object sender, System.EventArgs e)
		{
			trackBarVolumeVolumeOut.Value = (int) System.Math.Round(QuickEnvelope.resolution * 1.0);
			trackBarVolumeVolumeOut_Scroll(null, null);
		}
		private void menuItemVolumeOutSetToNeg12_Click(object sender, System.EventArgs e)
		{
			trackBarVolumeVolumeOut.Value = (int) System.Math.Round(QuickEnvelope.resolution * 0.25);
			trackBarVolumeVolumeOut_Scroll(null, null);
		}
		private void menuItemVolumeOutSetToNegInf_Click(object sender, System.EventArgs e)
		{
			trackBarVolumeVolumeOut.Value = (int) System.Math.Round(QuickEnvelope.resolution * 0);
			trackBarVolumeVolumeOut_Scroll(null, null);
		}

		private void menuItemPanInSetToLeft_Click(object sender, System.EventArgs e)
		{
			// Relies on twice the resolution fitting the designer Maximum of 200 for the pan
			// sliders, which is never recomputed.
			trackBarPanPanIn.Value = (int) QuickEnvelope.resolution * 2;
			trackBarPanPanIn_Scroll(null, null);
		}

		private void menuItemPanInSetToCenter_Click(object sender, System.EventArgs e)
		{
			// The middle position, which the label reads as "Center" when it equals 100.
			trackBarPanPanIn.Value = (int) QuickEnvelope.resolution;
			trackBarPanPanIn_Scroll(null, null);
		}

		private void menuItemPanInSetToRight_Click(object sender, System.EventArgs e)
		{
			// Position 0 maps to -100, shown as "Pan Right".
			trackBarPanPanIn.Value = 0;
			trackBarPanPanIn_Scroll(null, null);
		}

		/// <summary>
		/// Out-point counterparts of the pan presets.
		/// </summary>
		private void menuItemPanOutSetToLeft_Click(object sender, System.EventArgs e)
		{
			trackBarPanPanOut.Value = (int) QuickEnvelope.resolution * 2;
			trackBarPanPanOut_Scroll(null, null);
		}

		private void menuItemPanOutSetToCenter_Click(object sender, System.EventArgs e)
		{
			trackBarPanPanOut.Value = (int) QuickEnvelope.resolution;
			trackBarPanPanOut_Scroll(null, null);
		}

		private void menuItemPanOutSetToRight_Click(object sender, System.EventArgs e)
		{
			trackBarPanPanOut.Value = 0;
			trackBarPanPanOut_Scroll(null, null);
		}
		#endregion

		/// <summary>
		/// Turning sync on copies every in-point slider to its out-point partner, so the in side
		/// wins; turning it off changes nothing. LoadSettings sets Checked after loading the
		/// sliders, so when the stored SyncInOut is true and the box was unchecked, this overwrites
		/// the loaded out values with the in values.
		/// </summary>
		private void checkBoxSyncInOut_CheckedChanged(object sender, System.EventArgs e)
		{
			if(checkBoxSyncInOut.Checked)
			{
				trackBarVolumeVolumeOut.Value = trackBarVolumeVolumeIn.Value;
				trackBarVolumeLeadOut.Value = trackBarVolumeLeadIn.Value;
				trackBarPanPanOut.Value = trackBarPanPanIn.Value;
				trackBarPanLeadOut.Value = trackBarPanLeadIn.Value;
				UpdateTrackBarVolumeVolumeOut();
				UpdateTrackBarVolumeLeadOut();
				UpdateTrackBarPanPanOut();
				UpdateTrackBarPanLeadOut();
			}
		}

		/// <summary>
		/// Each stored string is parsed and assigned straight to a control. int.Parse throws on
		/// text that is not a number, and a TrackBar throws if the value lies outside its
		/// Minimum..Maximum. The defaults put volume at the slider bottom, pan at position 100, and
		/// lead times at zero.
		/// </summary>
		private void LoadSettings()
		{
			trackBarVolumeVolumeIn.Value = int.Parse(QuickEnvelope.Options.Load("Volume_VolumeIn", "0"));
			trackBarVolumeVolumeOut.Value = int.Parse(QuickEnvelope.Options.Load("Volume_VolumeOut", "0"));
			trackBarVolumeLeadIn.Value = int.Parse(QuickEnvelope.Options.Load("Volume_LeadIn", "0"));
			trackBarVolumeLeadOut.Value = int.Parse(QuickEnvelope.Options.Load("Volume_LeadOut", "0"));
			trackBarPanPanIn.Value = int.Parse(QuickEnvelope.Options.Load("Pan_PanIn", "100"));
			trackBarPanPanOut.Value = int.Parse(QuickEnvelope.Options.Load("Pan_PanOut", "100"));
			trackBarPanLeadIn.Value = int.Parse(QuickEnvelope.Options.Load("Pan_LeadIn", "0"));
			trackBarPanLeadOut.Value = int.Parse(QuickEnvelope.Options.Load("Pan_LeadOut", "0"));

			// A stored fade name must equal one of the combo box item strings; the default is
			// Smooth.
			comboBoxLeadInFadeType.SelectedItem = QuickEnvelope.Options.Load("LeadInFadeType", "Smooth");
			comboBoxMainFadeType.SelectedItem = QuickEnvelope.Options.Load("MainFadeType", "Smooth");
			comboBoxLeadOutFadeType.SelectedItem = QuickEnvelope.Options.Load("LeadOutFadeType", "Smooth");

			// This box starts from the QuickEnvelope.alwaysShowSettings field, while SaveSettings
			// writes it to the AlwaysShowSettings option.
			checkBoxAlwaysShowSettings.Checked = QuickEnvelope.alwaysShowSettings;
			// bool.Parse accepts the True/False text that bool.ToString writes in SaveSettings.
			checkBoxSyncInOut.Checked = bool.Parse(QuickEnvelope.Options.Load("SyncInOut", true.ToString()));

			// Select current tab
			string lastSelectedTab = QuickEnvelope.Options.Load("LastSelectedTab", "Volume");

			// Tabs are matched by caption; if none matches, the designer's selection of the first
			// tab stays.
			foreach(TabPage tabPage in tabControl1.TabPages)
			{
				if(tabPage.Text == lastSelectedTab)
				{
					tabControl1.SelectedTab = tabPage;
					break;
				}
			}

			// Update the value labels of all track bars
			UpdateTrackBarVolumeVolumeIn();
			UpdateTrackBarVolumeVolumeOut();
			UpdateTrackBarVolumeLeadIn();
			UpdateTrackBarVolumeLeadOut();

			// Refreshing is needed because assigning Value above raised no Scroll event to update
			// the labels.
			UpdateTrackBarPanPanIn();
			UpdateTrackBarPanPanOut();
			UpdateTrackBarPanLeadIn();
			UpdateTrackBarPanLeadOut();
		}

		/// <summary>
		/// Writes every control as a string under the keys LoadSettings reads.
		/// SelectedItem.ToString needs each fade combo box to have a selection, and the tab caption
		/// is stored so LoadSettings can find the tab again.
		/// </summary>
		private void SaveSettings()
		{
			QuickEnvelope.Options.Save("Volume_VolumeIn", trackBarVolumeVolumeIn.Value.ToString());
			QuickEnvelope.Options.Save("Volume_VolumeOut", trackBarVolumeVolumeOut.Value.ToString());
			QuickEnvelope.Options.Save("Volume_LeadIn", trackBarVolumeLeadIn.Value.ToString());
			QuickEnvelope.Options.Save("Volume_LeadOut", trackBarVolumeLeadOut.Value.ToString());
			QuickEnvelope.Options.Save("Pan_PanIn", trackBarPanPanIn.Value.ToString());
			QuickEnvelope.Options.Save("Pan_PanOut", trackBarPanPanOut.Value.ToString());
			QuickEnvelope.Options.Save("Pan_LeadIn", trackBarPanLeadIn.Value.ToString());
			QuickEnvelope.Options.Save("Pan_LeadOut", trackBarPanLeadOut.Value.ToString());
			
			QuickEnvelope.Options.Save("LeadInFadeType", comboBoxLeadInFadeType.SelectedItem.ToString());
			QuickEnvelope.Options.Save("MainFadeType", comboBoxMainFadeType.SelectedItem.ToString());
			QuickEnvelope.Options.Save("LeadOutFadeType", comboBoxLeadOutFadeType.SelectedItem.ToString());

			QuickEnvelope.Options.Save("AlwaysShowSettings", checkBoxAlwaysShowSettings.Checked.ToString());
			QuickEnvelope.Options.Save("SyncInOut", checkBoxSyncInOut.Checked.ToString());
			QuickEnvelope.Options.Save("LastSelectedTab", tabControl1.SelectedTab.Text);
		}

		/// <summary>
		/// Settings are saved in both modes, before the apply step, so they are kept even if
		/// applying throws. DialogResult is set before Close so ShowDialog's caller sees OK. The
		/// Cancel button takes its result from the designer and saves nothing.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			SaveSettings();

			// Set dialog result for calling code
			this.DialogResult = DialogResult.OK;

			if(!settingsOnly)
			{
				// Apply
				ApplyQuickEnvelope();
			}

			this.Close();
		}

		/// <summary>
		/// Only the selected tab's sliders are used; the other tab's values are ignored. The
		/// envelope spans the current selection.
		/// </summary>
		private void ApplyQuickEnvelope()
		{
			// These stay zero if the tab caption matches neither case.
			double valueIn = 0;
			double valueOut = 0;

			Timecode leadTimeIn = new Timecode(0);
			Timecode leadTimeOut = new Timecode(0);

			// Normalize differences in volume and pan value range
			switch(tabControl1.SelectedTab.Text)
			{
				case "Volume":
					// Converted to decibels, rounded to one decimal as in the label, and back to
					// linear, so the envelope gets exactly the level the user saw.
					valueIn = QuickEnvelope.ConvertToLinear(System.Math.Round(QuickEnvelope.ConvertToDecibel(trackBarVolumeVolumeIn.Value, QuickEnvelope.resolution),1));
					valueOut = QuickEnvelope.ConvertToLinear(System.Math.Round(QuickEnvelope.ConvertToDecibel(trackBarVolumeVolumeOut.Value, QuickEnvelope.resolution),1));
					// The lead time passed to Timecode is the slider position times the
					// resolution.
					leadTimeIn = new Timecode(trackBarVolumeLeadIn.Value * QuickEnvelope.resolution);
					leadTimeOut = new Timecode(trackBarVolumeLeadOut.Value * QuickEnvelope.resolution);
					break;
				case "Pan":
					// Centered the same way as the pan label, then scaled by the resolution; with
					// resolution 100, position 150 gives 0.5 and position 0 gives -1.
					valueIn = (trackBarPanPanIn.Value - 100) / QuickEnvelope.resolution;
					valueOut =(trackBarPanPanOut.Value - 100) / QuickEnvelope.resolution;
					leadTimeIn = new Timecode(trackBarPanLeadIn.Value * QuickEnvelope.resolution);
					leadTimeOut = new Timecode(trackBarPanLeadOut.Value * QuickEnvelope.resolution);
					break;
			}

			// The tab caption doubles as the EnvelopeType name, and each combo box item as a
			// CurveType name. Enum.Parse throws ArgumentException if either does not match, so
			// renaming a tab or an item breaks this call.
			QuickEnvelope.ApplyEnvelope((EnvelopeType) Enum.Parse(typeof(EnvelopeType), tabControl1.SelectedTab.Text), QuickEnvelope.vegasObject.SelectionStart, QuickEnvelope.vegasObject.SelectionLength, valueIn, valueOut, leadTimeIn, leadTimeOut, (CurveType) Enum.Parse(typeof(CurveType), comboBoxLeadInFadeType.SelectedItem.ToString()), (CurveType) Enum.Parse(typeof(CurveType), comboBoxMainFadeType.SelectedItem.ToString()), (CurveType) Enum.Parse(typeof(CurveType), comboBoxLeadOutFadeType.SelectedItem.ToString()), true);
		}

		/// <summary>
		/// Opens the link's web address with the system's default handler.
		/// </summary>
		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Launch the website.
			System.Diagnostics.Process.Start("http://www.plugin-site.example");		
		}
	}
}
