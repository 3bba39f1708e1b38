/*
 * The main window hosts a LifeControl inside an auto-scrolling panel, with buttons that clear,
 * fill, step, and start or stop a timer whose ticks advance generations. It listens to the
 * control's LifeChange event to refresh the statistics labels, and on a Clear or Resize event it
 * resizes the panel and the form around the grid. Options are written to App.xml under the local
 * application data folder when the options dialog returns OK, and read back in Load. Fields are
 * saved to and opened from XML files in which each row of cells is one element of digits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;

namespace Lormenix.Life
{
	public class formMain : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonFill;
		private System.Windows.Forms.Button buttonStart;
		private System.Windows.Forms.Button buttonNext;
		private System.Windows.Forms.Panel panelLife;
		private Lormenix.Life.LifeControl LifeCtrl;
		private System.Windows.Forms.Button buttonClear;
		private System.Windows.Forms.Button buttonOptions;
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.Label labelTotalTitle;
		private System.Windows.Forms.Label labelTotal;
		private System.Windows.Forms.Label labelSurvive;
		private System.Windows.Forms.Label labelSurviveTitle;
		private System.Windows.Forms.Label labelDensity;
		private System.Windows.Forms.Label labelDensityTitle;
		private System.Windows.Forms.Label labelGeneration;
		private System.Windows.Forms.Label labelGenerationTitle;
		private System.Windows.Forms.Button buttonOpen;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Button buttonAbout;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.OpenFileDialog openFileDialog;

		/// <summary>
		/// Captured in the constructor right after InitializeComponent, so it is the form size that
		/// matches a panel client area of DefLifeSize pixels. The layout code adds the panel's
		/// growth beyond that size to this baseline.
		/// </summary>
		private System.Drawing.Size DefSize;
		private static int DefLifeSize = 513;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Lormenix.Life.formMain));
			this.buttonFill = new System.Windows.Forms.Button();
			this.buttonStart = new System.Windows.Forms.Button();
			this.buttonNext = new System.Windows.Forms.Button();
			this.panelLife = new System.Windows.Forms.Panel();
			this.LifeCtrl = new Lormenix.Life.LifeControl();
			this.buttonClear = new System.Windows.Forms.Button();
			this.buttonOptions = new System.Windows.Forms.Button();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.labelTotalTitle = new System.Windows.Forms.Label();
			this.labelTotal = new System.Windows.Forms.Label();
			this.labelSurvive = new System.Windows.Forms.Label();
			this.labelSurviveTitle = new System.Windows.Forms.Label();
			this.labelDensity = new System.Windows.Forms.Label();
			this.labelDensityTitle = new System.Windows.Forms.Label();
			this.labelGeneration = new System.Windows.Forms.Label();
			this.labelGenerationTitle = new System.Windows.Forms.Label();
			this.buttonOpen = new System.Windows.Forms.Button();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonAbout = new System.Windows.Forms.Button();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.panelLife.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonFill
			// 
			this.buttonFill.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonFill.Location = new System.Drawing.Point(541, 275);
			this.buttonFill.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.buttonFill.Name = "buttonFill";
			this.buttonFill.Size = new System.Drawing.Size(125, 44);
			this.buttonFill.TabIndex = 4;
			this.buttonFill.Text = "fill";
			this.buttonFill.UseVisualStyleBackColor = true;
			this.buttonFill.Click += new System.EventHandler(this.buttonFill_Click);
			// 
			// buttonStart
			// 
			this.buttonStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonStart.Location = new System.Drawing.Point(541, 379);
			this.buttonStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.buttonStart.Name = "buttonStart";
			this.buttonStart.Size = new System.Drawing.Size(125, 44);
			this.buttonStart.TabIndex = 6;
			this.buttonStart.Tag = "";
			this.buttonStart.Text = "start";
			this.buttonStart.UseVisualStyleBackColor = true;
			this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
			// 
			// buttonNext
			// 
			this.buttonNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonNext.Location = new System.Drawing.Point(541, 327);
			this.buttonNext.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.Size = new System.Drawing.Size(125, 44);
			this.buttonNext.TabIndex = 5;
			this.buttonNext.Text = "next";
			this.buttonNext.UseVisualStyleBackColor = true;
			this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
			// 
			// panelLife
			// 
			this.panelLife.AutoScroll = true;
			this.panelLife.BackColor = System.Drawing.SystemColors.Control;
			this.panelLife.Controls.Add(this.LifeCtrl);
			this.panelLife.Location = new System.Drawing.Point(12, 13);
			this.panelLife.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.panelLife.Name = "panelLife";
			this.panelLife.Size = new System.Drawing.Size(514, 514);
			this.panelLife.TabIndex = 0;
			// 
			// LifeCtrl
			// 
			this.LifeCtrl.ColorGrid = System.Drawing.Color.Green;
			this.LifeCtrl.ColorLoneliness = System.Drawing.Color.Green;
			this.LifeCtrl.ColorOvercrowding = System.Drawing.Color.Yellow;
			this.LifeCtrl.ColorSurvive = System.Drawing.Color.Lime;
			this.LifeCtrl.FieldSize = new System.Drawing.Size(32, 32);
			this.LifeCtrl.FillDensity = 30;
			this.LifeCtrl.Location = new System.Drawing.Point(0, 0);
			this.LifeCtrl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.LifeCtrl.Name = "LifeCtrl";
			this.LifeCtrl.TabIndex = 1;
			this.LifeCtrl.TabStop = false;
			this.LifeCtrl.LifeChange += new Lormenix.Life.LifeChangeEventHandler(this.LifeCtrl_LifeChange);
			// 
			// buttonClear
			// 
			this.buttonClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClear.Location = new System.Drawing.Point(541, 223);
			this.buttonClear.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.buttonClear.Name = "buttonClear";
			this.buttonClear.Size = new System.Drawing.Size(125, 44);
			this.buttonClear.TabIndex = 3;
			this.buttonClear.Text = "clear";
			this.buttonClear.UseVisualStyleBackColor = true;
			this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
			// 
			// buttonOptions
			// 
			this.buttonOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOptions.Location = new System.Drawing.Point(541, 431);
			this.buttonOptions.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.buttonOptions.Name = "buttonOptions";
			this.buttonOptions.Size = new System.Drawing.Size(125, 44);
			this.buttonOptions.TabIndex = 7;
			this.buttonOptions.Text = "options";
			this.buttonOptions.UseVisualStyleBackColor = true;
			this.buttonOptions.Click += new System.EventHandler(this.buttonOptions_Click);
			// 
			// timer
			// 
			this.timer.Interval = 40;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// labelTotalTitle
			// 
			this.labelTotalTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelTotalTitle.AutoSize = true;
			this.labelTotalTitle.Location = new System.Drawing.Point(538, 31);
			this.labelTotalTitle.Name = "labelTotalTitle";
			this.labelTotalTitle.Size = new System.Drawing.Size(27, 13);
			this.labelTotalTitle.TabIndex = 15;
			this.labelTotalTitle.Text = "total";
			// 
			// labelTotal
			// 
			this.labelTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelTotal.Location = new System.Drawing.Point(618, 31);
			this.labelTotal.Name = "labelTotal";
			this.labelTotal.Size = new System.Drawing.Size(48, 18);
			this.labelTotal.TabIndex = 16;
			this.labelTotal.Text = "1024";
			this.labelTotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelSurvive
			// 
			this.labelSurvive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelSurvive.Location = new System.Drawing.Point(618, 49);
			this.labelSurvive.Name = "labelSurvive";
			this.labelSurvive.Size = new System.Drawing.Size(48, 18);
			this.labelSurvive.TabIndex = 18;
			this.labelSurvive.Text = "0";
			this.labelSurvive.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelSurviveTitle
			// 
			this.labelSurviveTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelSurviveTitle.AutoSize = true;
			this.labelSurviveTitle.Location = new System.Drawing.Point(538, 49);
			this.labelSurviveTitle.Name = "labelSurviveTitle";
			this.labelSurviveTitle.Size = new System.Drawing.Size(41, 13);
			this.labelSurviveTitle.TabIndex = 17;
			this.labelSurviveTitle.Text = "survive";
			// 
			// labelDensity
			// 
			this.labelDensity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelDensity.Location = new System.Drawing.Point(618, 67);
			this.labelDensity.Name = "labelDensity";
			this.labelDensity.Size = new System.Drawing.Size(48, 18);
			this.labelDensity.TabIndex = 20;
			this.labelDensity.Text = "0%";
			this.labelDensity.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelDensityTitle
			// 
			this.labelDensityTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelDensityTitle.AutoSize = true;
			this.labelDensityTitle.Location = new System.Drawing.Point(538, 67);
			this.labelDensityTitle.Name = "labelDensityTitle";
			this.labelDensityTitle.Size = new System.Drawing.Size(40, 13);
			this.labelDensityTitle.TabIndex = 19;
			this.labelDensityTitle.Text = "density";
			// 
			// labelGeneration
			// 
			this.labelGeneration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelGeneration.Location = new System.Drawing.Point(618, 13);
			this.labelGeneration.Name = "labelGeneration";
			this.labelGeneration.Size = new System.Drawing.Size(48, 18);
			this.labelGeneration.TabIndex = 22;
			this.labelGeneration.Text = "0";
			this.labelGeneration.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelGenerationTitle
			// 
			this.labelGenerationTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelGenerationTitle.AutoSize = true;
			this.labelGenerationTitle.Location = new System.Drawing.Point(538, 13);
			this.labelGenerationTitle.Name = "labelGenerationTitle";
			this.labelGenerationTitle.Size = new System.Drawing.Size(57, 13);
			this.labelGenerationTitle.TabIndex = 21;
			this.labelGenerationTitle.Text = "generation";
			// 
			// buttonOpen
			// 
			this.buttonOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOpen.Location = new System.Drawing.Point(541, 119);
			this.buttonOpen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.buttonOpen.Name = "buttonOpen";
			this.buttonOpen.Size = new System.Drawing.Size(125, 44);
			this.buttonOpen.TabIndex = 1;
			this.buttonOpen.Text = "open";
			this.buttonOpen.UseVisualStyleBackColor = true;
			this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
			// 
			// buttonSave
			// 
			this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSave.Location = new System.Drawing.Point(541, 171);
			this.buttonSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(125, 44);
			this.buttonSave.TabIndex = 2;
			this.buttonSave.Text = "save";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// buttonAbout
			// 
			this.buttonAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonAbout.Location = new System.Drawing.Point(541, 483);
			this.buttonAbout.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.buttonAbout.Name = "buttonAbout";
			this.buttonAbout.Size = new System.Drawing.Size(125, 44);
			this.buttonAbout.TabIndex = 23;
			this.buttonAbout.Text = "about";
			this.buttonAbout.UseVisualStyleBackColor = true;
			this.buttonAbout.Click += new System.EventHandler(this.buttonAbout_Click);
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = "*.life";
			// 
			// formMain
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(678, 538);
			this.Controls.Add(this.buttonAbout);
			this.Controls.Add(this.panelLife);
			this.Controls.Add(this.buttonOpen);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.buttonClear);
			this.Controls.Add(this.buttonFill);
			this.Controls.Add(this.buttonNext);
			this.Controls.Add(this.buttonStart);
			this.Controls.Add(this.buttonOptions);
			this.Controls.Add(this.labelGeneration);
			this.Controls.Add(this.labelGenerationTitle);
			this.Controls.Add(this.labelDensity);
			this.Controls.Add(this.labelDensityTitle);
			this.Controls.Add(this.labelSurvive);
			this.Controls.Add(this.labelSurviveTitle);
			this.Controls.Add(this.labelTotal);
			this.Controls.Add(this.labelTotalTitle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.Name = "formMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Conway\'s Life for .Net";
			this.Load += new System.EventHandler(this.formMain_Load);
			this.panelLife.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public formMain()
		{
			InitializeComponent();
			DefSize = this.Size;
		}

		/// <summary>
		/// Clear, Fill and Next each stop a running timer first and reset the start button's text,
		/// so the button label always matches the timer state.
		/// </summary>
		private void buttonClear_Click(object sender, System.EventArgs e)
		{
			if(timer.Enabled)
			{
				buttonStart.Text = "start";
				timer.Enabled = false;
			}
			LifeCtrl.Clear();
		}

		private void buttonFill_Click(object sender, System.EventArgs e)
		{
			if(timer.Enabled)
			{
				buttonStart.Text = "start";
				timer.Enabled = false;
			}
			LifeCtrl.Fill();
		}

		private void buttonNext_Click(object sender, System.EventArgs e)
		{
			if(timer.Enabled)
			{
				buttonStart.Text = "start";
				timer.Enabled = false;
			}
			LifeCtrl.NextGeneration();
		}

		/// <summary>
		/// The label is chosen from the state before the toggle: a running timer shows "start" once
		/// it is stopped.
		/// </summary>
		private void buttonStart_Click(object sender, System.EventArgs e)
		{
			if(timer.Enabled)
				buttonStart.Text = "start";
			else
				buttonStart.Text = "stop";
			timer.Enabled = !timer.Enabled;
		}

		private void timer_Tick(object sender, System.EventArgs e)
		{
			LifeCtrl.NextGeneration();
		}

		private void LifeCtrl_LifeChange(object sender, LifeChangeEventArgs e)
		{
			// Every LifeChange event refreshes all four labels. Sender is assumed to be the
			// LifeControl, and density is shown with one decimal place plus a percent sign.
			this.labelGeneration.Text = (sender as LifeControl).Generation.ToString();
			this.labelTotal.Text = (sender as LifeControl).TotalCellCount.ToString();
			this.labelSurvive.Text = (sender as LifeControl).SurviveCellCount.ToString();
			this.labelDensity.Text = (sender as LifeControl).SurviveDensity.ToString("F1") + "%";

			// Only clearing or resizing the grid changes the layout; other events just update the
			// labels.
			if(e.Event == LifeEvent.Clear || e.Event == LifeEvent.Resize)
			{
				if(timer.Enabled)
				{
					buttonStart.Text = "start";
					timer.Enabled = false;
				}

				int x,y,height;
				
				x = LifeCtrl.Size.Width;
				// A grid shorter than DefLifeSize is centred vertically in a panel kept at that
				// height. For example, a control 320 high gives y = (513 - 320) / 2 = 96 and a
				// panel height of 513. The width always follows the control exactly.
				if (LifeCtrl.Size.Height < DefLifeSize)
				{
					y = (DefLifeSize - LifeCtrl.Size.Height) / 2;
					height = DefLifeSize;
				}
				else
				{
					y = 0;
					height = LifeCtrl.Size.Height;
				}
				panelLife.ClientSize = new Size(x, height);
				// The client size is read back after being set. If it came out shorter than the
				// control, a horizontal scrollbar is taking room, so its height is added;
				// otherwise a vertical scrollbar's width is added if the width fell short. Only
				// one of the two adjustments is ever applied.
				if (panelLife.ClientSize.Height < LifeCtrl.Size.Height)
				{
					height += SystemInformation.HorizontalScrollBarHeight;
				}
				else if (panelLife.ClientSize.Width < LifeCtrl.Size.Width)
				{
					x += SystemInformation.VerticalScrollBarWidth;
				}
				panelLife.ClientSize = new Size(x, height);
				LifeCtrl.Location = new Point(0, y);

				// The new form size is the baseline plus the panel's growth. For example, a panel
				// client 640 wide gives a form DefSize.Width + 127 wide.
				Size DSize = new Size(DefSize.Width+panelLife.ClientSize.Width-DefLifeSize, DefSize.Height+panelLife.ClientSize.Height-DefLifeSize);
				this.Size = DSize;
				// If the form did not accept the requested size, it is shrunk by 64 pixels in each
				// dimension that differs. The panel is then reduced by the gap between the
				// requested and the actual form size, and its scrollbars cover the rest of the
				// grid.
				if (!Size.Equals(DSize))
				{
					x = 0;
					if (this.Size.Width != DSize.Width)
						x = 64;
					y = 0;
					if (this.Size.Height != DSize.Height)
						y = 64;
					this.Size = new Size(this.Size.Width-x, this.Size.Height-y);
					panelLife.Size = new Size(panelLife.Size.Width-DSize.Width+this.Size.Width, panelLife.Size.Height-DSize.Height+this.Size.Height);
				}
			}
		}

		private void buttonOptions_Click(object sender, System.EventArgs e)
		{
			// The dialog gets the live control and timer. Settings are written to disk only when
			// it returns OK, and the dialog is disposed either way.
			formOptions f = new formOptions(LifeCtrl,timer);
			if (f.ShowDialog() == DialogResult.OK)
			{
				string path = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "Greatis", "Life");
				// CreateDirectory also creates any missing parent folders and leaves an existing
				// folder as it is.
				System.IO.Directory.CreateDirectory(path);
				XmlTextWriter xtw = new XmlTextWriter(System.IO.Path.Combine(path, "App.xml"), null);
				xtw.Formatting = Formatting.Indented;
				xtw.WriteStartDocument();
				xtw.WriteComment(" Lormenix Life Application Setting ");
				xtw.WriteStartElement("Settings");
				xtw.WriteStartElement("Version"); xtw.WriteValue("1"); xtw.WriteEndElement();
				// These element names must match the cases in formMain_Load. Colors are stored as
				// ARGB integers and CellShape as its integer value. Load has no case for Version,
				// so that element is skipped there.
				xtw.WriteStartElement("FillDensity"); xtw.WriteValue(LifeCtrl.FillDensity); xtw.WriteEndElement();
				xtw.WriteStartElement("RandomLife"); xtw.WriteValue(LifeCtrl.RandomLife); xtw.WriteEndElement();
				xtw.WriteStartElement("Speed"); xtw.WriteValue(timer.Interval); xtw.WriteEndElement();
				xtw.WriteStartElement("ColorBackground"); xtw.WriteValue(LifeCtrl.ColorBackground.ToArgb()); xtw.WriteEndElement();
				xtw.WriteStartElement("ColorGrid"); xtw.WriteValue(LifeCtrl.ColorGrid.ToArgb()); xtw.WriteEndElement();
				xtw.WriteStartElement("ColorSurvive"); xtw.WriteValue(LifeCtrl.ColorSurvive.ToArgb()); xtw.WriteEndElement();
				xtw.WriteStartElement("ColorOvercrowding"); xtw.WriteValue(LifeCtrl.ColorOvercrowding.ToArgb()); xtw.WriteEndElement();
				xtw.WriteStartElement("ColorLoneliness"); xtw.WriteValue(LifeCtrl.ColorLoneliness.ToArgb()); xtw.WriteEndElement();
				xtw.WriteStartElement("ShowDying"); xtw.WriteValue(LifeCtrl.ShowDying); xtw.WriteEndElement();
				xtw.WriteStartElement("ShowGrid"); xtw.WriteValue(LifeCtrl.ShowGrid); xtw.WriteEndElement();
				xtw.WriteStartElement("FieldSize.Width"); xtw.WriteValue(LifeCtrl.FieldSize.Width); xtw.WriteEndElement();
				xtw.WriteStartElement("FieldSize.Height"); xtw.WriteValue(LifeCtrl.FieldSize.Height); xtw.WriteEndElement();
				xtw.WriteStartElement("Closed"); xtw.WriteValue(LifeCtrl.Closed); xtw.WriteEndElement();
				xtw.WriteStartElement("CellShape"); xtw.WriteValue((int)LifeCtrl.CellShape); xtw.WriteEndElement();
				xtw.WriteStartElement("CellSize"); xtw.WriteValue(LifeCtrl.CellSize); xtw.WriteEndElement();
				xtw.WriteEndElement();
				xtw.WriteEndDocument();
				xtw.Close();
			}
			f.Dispose();
		}

		private void buttonAbout_Click(object sender, System.EventArgs e)
		{
			About f = new About();
			f.ShowDialog();
		}

		private void formMain_Load(object sender, System.EventArgs e)
		{
			// Only direct children of the form are scanned, so every button ends up 1.5 times the
			// message-box font size, while the LifeControl inside the panel is left unchanged.
			this.Font = SystemFonts.MessageBoxFont;
			foreach (Control c in this.Controls)
			{
				if (c is Button)
					c.Font = new Font(c.Font.Name, c.Font.Size * 1.5f);
			}
			
			string path = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "Greatis", "Life", "App.xml");
			if (System.IO.File.Exists(path))
			{
				// The width and height start from the current field size, so a file that lacks
				// either element keeps that dimension. FieldSize is assigned once, after both
				// values are read.
				int x,y;
				x = this.LifeCtrl.FieldSize.Width;
				y = this.LifeCtrl.FieldSize.Height;
				XmlTextReader xtr = new XmlTextReader(path);
				// With DTD processing prohibited, a file that contains a DTD throws instead of
				// being parsed, and the null resolver stops any external resource from being
				// fetched.
				xtr.DtdProcessing = DtdProcessing.Prohibit;
				xtr.XmlResolver = null;
				while (xtr.Read())
				{
					if (xtr.NodeType == XmlNodeType.Element)
					{
						switch (xtr.Name)
						{
							case "FillDensity" :
								// ReadElementContentAsInt moves the reader past the element's end
								// tag. Elements with no matching case, such as Settings and
								// Version, fall through and are skipped by the next Read.
								LifeCtrl.FillDensity = xtr.ReadElementContentAsInt();
								break;
							case "RandomLife" :
								LifeCtrl.RandomLife = xtr.ReadElementContentAsInt();
								break;
							case "Speed" :
								timer.Interval = xtr.ReadElementContentAsInt();
								break;
							case "ColorBackground" :
								LifeCtrl.ColorBackground = Color.FromArgb(xtr.ReadElementContentAsInt());
								break;
							case "ColorGrid" :
								LifeCtrl.ColorGrid = Color.FromArgb(xtr.ReadElementContentAsInt());
								break;
							case "ColorSurvive" :
								LifeCtrl.ColorSurvive = Color.FromArgb(xtr.ReadElementContentAsInt());
								break;
							case "ColorOvercrowding" :
								LifeCtrl.ColorOvercrowding = Color.FromArgb(xtr.ReadElementContentAsInt());
								break;
							case "ColorLoneliness" :
								LifeCtrl.ColorLoneliness = Color.FromArgb(xtr.ReadElementContentAsInt());
								break;
							case "ShowDying" :
								LifeCtrl.ShowDying = xtr.ReadElementContentAsBoolean();
								break;
							case "ShowGrid" :
								LifeCtrl.ShowGrid = xtr.ReadElementContentAsBoolean();
								break;
							case "FieldSize.Width" :
								x = xtr.ReadElementContentAsInt();
								break;
							case "FieldSize.Height" :
								y = xtr.ReadElementContentAsInt();
								break;
							case "Closed" :
								LifeCtrl.Closed = xtr.ReadElementContentAsBoolean();
								break;
							case "CellShape" :
								LifeCtrl.CellShape = (CellShape)xtr.ReadElementContentAsInt();
								break;
							case "CellSize" :
								LifeCtrl.CellSize = xtr.ReadElementContentAsInt();
								break;
						}
					}
				}
				xtr.Close();
				LifeCtrl.FieldSize = new Size(x, y);
			}
		}

		private void buttonSave_Click(object sender, System.EventArgs e)
		{
			saveFileDialog.Filter = "Life files (*.life)|*.life|Any files (*.*)|*.*";
			saveFileDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				string path = saveFileDialog.FileName;
				System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
				XmlTextWriter xtw = new XmlTextWriter(path, null);
				xtw.Formatting = Formatting.Indented;
				xtw.WriteStartDocument();
				xtw.WriteComment(" Lormenix Life Field File ");
				xtw.WriteStartElement("Field");
				xtw.WriteStartElement("Version"); xtw.WriteValue("1"); xtw.WriteEndElement();
				xtw.WriteStartElement("Width"); xtw.WriteValue(LifeCtrl.FieldSize.Width); xtw.WriteEndElement();
				xtw.WriteStartElement("Height"); xtw.WriteValue(LifeCtrl.FieldSize.Height); xtw.WriteEndElement();
				// Each row i becomes an element named R plus four digits, for example R0007. Its
				// text is the integer of GetCell(j, i) for each column in order, so a row of cells
				// 0,1,1,0 is written as "0110". The open routine reads one character per cell.
				int i,j;
				string s;
				i = 0;
				while (i < LifeCtrl.FieldSize.Height)
				{
					s = "";
					j = 0;
					while (j < LifeCtrl.FieldSize.Width)
					{
						s = s + ((int)LifeCtrl.GetCell(j, i)).ToString();
						j++;
					}
					xtw.WriteStartElement("R" + i.ToString("0000")); xtw.WriteValue(s); xtw.WriteEndElement();
					i++;
				}
				xtw.WriteEndElement();
				xtw.WriteEndDocument();
				xtw.Close();
			}
		}

		private void buttonOpen_Click(object sender, System.EventArgs e)
		{
			openFileDialog.Filter = "Life files (*.life)|*.life|Any files (*.*)|*.*";
			openFileDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				int w,h,i,j;
				string s;
				
				w = LifeCtrl.FieldSize.Width;
				h = LifeCtrl.FieldSize.Height;
				XmlTextReader xtr = new XmlTextReader(openFileDialog.FileName);
				xtr.DtdProcessing = DtdProcessing.Prohibit;
				xtr.XmlResolver = null;
				// The reader expects a fixed order: the root Field, then one element whose content
				// is skipped, then Width, Height and h row elements. Row element names are never
				// checked, only their order. ReadStartElement moves past the declaration, the
				// comment and any whitespace.
				xtr.Read();
				xtr.ReadStartElement("Field");
				xtr.ReadStartElement();
				xtr.ReadContentAsString();
				xtr.ReadEndElement();
				xtr.ReadStartElement("Width");
				w = xtr.ReadContentAsInt();
				xtr.ReadEndElement();
				xtr.ReadStartElement("Height");
				h = xtr.ReadContentAsInt();
				xtr.ReadEndElement();
				// The resize and every SetCell call are placed between Lock and Unlock, so the
				// whole field is loaded as one batch.
				LifeCtrl.Lock();
				LifeCtrl.FieldSize = new Size(w, h);
				for (i = 0; i < h; i++)
				{
					xtr.ReadStartElement();
					s = xtr.ReadContentAsString();
					for (j = 0; j < w; j++)
					{
						// Each single character is parsed as an unsigned integer and cast to
						// CellState. A row with fewer than w characters, or a character that is
						// not a digit, throws and ends the load before Unlock is reached.
						LifeCtrl.SetCell(j, i, (CellState)UInt32.Parse(s.Substring(j, 1)));
					}
					xtr.ReadEndElement();
				}
				LifeCtrl.Unlock();
				xtr.Close();
			}
		}
	}
}
