namespace Lormenix.Life
{
	partial class formOptions
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelFillDensityTitle = new System.Windows.Forms.Label();
			this.labelFillDensity = new System.Windows.Forms.Label();
			this.trackBarFillDensity = new System.Windows.Forms.TrackBar();
			this.trackBarRandomLife = new System.Windows.Forms.TrackBar();
			this.labelRandomLife = new System.Windows.Forms.Label();
			this.labelRandomLifeTitle = new System.Windows.Forms.Label();
			this.trackBarSpeed = new System.Windows.Forms.TrackBar();
			this.labelSpeed = new System.Windows.Forms.Label();
			this.labelSpeedTitle = new System.Windows.Forms.Label();
			this.labelCellShape = new System.Windows.Forms.Label();
			this.comboBoxCellShape = new System.Windows.Forms.ComboBox();
			this.labelCellSizeTitle = new System.Windows.Forms.Label();
			this.trackBarCellSize = new System.Windows.Forms.TrackBar();
			this.labelCellSize = new System.Windows.Forms.Label();
			this.labelFieldWidth = new System.Windows.Forms.Label();
			this.labelFieldWidthTitle = new System.Windows.Forms.Label();
			this.checkBoxSquareField = new System.Windows.Forms.CheckBox();
			this.labelFieldHeight = new System.Windows.Forms.Label();
			this.trackBarFieldHeight = new System.Windows.Forms.TrackBar();
			this.labelFieldHeightTitle = new System.Windows.Forms.Label();
			this.labelBackground = new System.Windows.Forms.Label();
			this.labelGrid = new System.Windows.Forms.Label();
			this.labelSurvive = new System.Windows.Forms.Label();
			this.labelOvercrowding = new System.Windows.Forms.Label();
			this.labelLoneliness = new System.Windows.Forms.Label();
			this.checkBoxShowDying = new System.Windows.Forms.CheckBox();
			this.checkBoxShowGrid = new System.Windows.Forms.CheckBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.trackBarFieldWidth = new System.Windows.Forms.TrackBar();
			this.checkBoxClosedField = new System.Windows.Forms.CheckBox();
			this.buttonBackground = new System.Windows.Forms.Button();
			this.buttonGrid = new System.Windows.Forms.Button();
			this.buttonSurvive = new System.Windows.Forms.Button();
			this.buttonOvercrowding = new System.Windows.Forms.Button();
			this.buttonLoneliness = new System.Windows.Forms.Button();
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			((System.ComponentModel.ISupportInitialize)(this.trackBarFillDensity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarRandomLife)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarSpeed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarCellSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarFieldHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarFieldWidth)).BeginInit();
			this.SuspendLayout();
			// 
			// labelFillDensityTitle
			// 
			this.labelFillDensityTitle.AutoSize = true;
			this.labelFillDensityTitle.Location = new System.Drawing.Point(12, 9);
			this.labelFillDensityTitle.Name = "labelFillDensityTitle";
			this.labelFillDensityTitle.Size = new System.Drawing.Size(52, 13);
			this.labelFillDensityTitle.TabIndex = 18;
			this.labelFillDensityTitle.Text = "fill density";
			// 
			// labelFillDensity
			// 
			this.labelFillDensity.Location = new System.Drawing.Point(87, 9);
			this.labelFillDensity.Name = "labelFillDensity";
			this.labelFillDensity.Size = new System.Drawing.Size(74, 18);
			this.labelFillDensity.TabIndex = 19;
			this.labelFillDensity.Text = "20%";
			this.labelFillDensity.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// trackBarFillDensity
			// 
			this.trackBarFillDensity.AutoSize = false;
			this.trackBarFillDensity.Location = new System.Drawing.Point(9, 27);
			this.trackBarFillDensity.Margin = new System.Windows.Forms.Padding(0);
			this.trackBarFillDensity.Maximum = 5;
			this.trackBarFillDensity.Name = "trackBarFillDensity";
			this.trackBarFillDensity.Size = new System.Drawing.Size(152, 41);
			this.trackBarFillDensity.TabIndex = 0;
			this.trackBarFillDensity.Value = 2;
			this.trackBarFillDensity.Scroll += new System.EventHandler(this.trackBarFillDensity_Scroll);
			// 
			// trackBarRandomLife
			// 
			this.trackBarRandomLife.AutoSize = false;
			this.trackBarRandomLife.Location = new System.Drawing.Point(196, 27);
			this.trackBarRandomLife.Margin = new System.Windows.Forms.Padding(0);
			this.trackBarRandomLife.Maximum = 5;
			this.trackBarRandomLife.Name = "trackBarRandomLife";
			this.trackBarRandomLife.Size = new System.Drawing.Size(152, 41);
			this.trackBarRandomLife.TabIndex = 1;
			this.trackBarRandomLife.Scroll += new System.EventHandler(this.trackBarRandomLife_Scroll);
			// 
			// labelRandomLife
			// 
			this.labelRandomLife.Location = new System.Drawing.Point(274, 9);
			this.labelRandomLife.Name = "labelRandomLife";
			this.labelRandomLife.Size = new System.Drawing.Size(74, 18);
			this.labelRandomLife.TabIndex = 21;
			this.labelRandomLife.Text = "0";
			this.labelRandomLife.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelRandomLifeTitle
			// 
			this.labelRandomLifeTitle.AutoSize = true;
			this.labelRandomLifeTitle.Location = new System.Drawing.Point(199, 9);
			this.labelRandomLifeTitle.Name = "labelRandomLifeTitle";
			this.labelRandomLifeTitle.Size = new System.Drawing.Size(58, 13);
			this.labelRandomLifeTitle.TabIndex = 20;
			this.labelRandomLifeTitle.Text = "random life";
			// 
			// trackBarSpeed
			// 
			this.trackBarSpeed.AutoSize = false;
			this.trackBarSpeed.Location = new System.Drawing.Point(371, 27);
			this.trackBarSpeed.Margin = new System.Windows.Forms.Padding(0);
			this.trackBarSpeed.Maximum = 7;
			this.trackBarSpeed.Name = "trackBarSpeed";
			this.trackBarSpeed.Size = new System.Drawing.Size(152, 41);
			this.trackBarSpeed.TabIndex = 2;
			this.trackBarSpeed.Value = 2;
			this.trackBarSpeed.Scroll += new System.EventHandler(this.trackBarSpeed_Scroll);
			// 
			// labelSpeed
			// 
			this.labelSpeed.Location = new System.Drawing.Point(449, 9);
			this.labelSpeed.Name = "labelSpeed";
			this.labelSpeed.Size = new System.Drawing.Size(74, 18);
			this.labelSpeed.TabIndex = 23;
			this.labelSpeed.Text = "1/sec";
			this.labelSpeed.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelSpeedTitle
			// 
			this.labelSpeedTitle.AutoSize = true;
			this.labelSpeedTitle.Location = new System.Drawing.Point(374, 9);
			this.labelSpeedTitle.Name = "labelSpeedTitle";
			this.labelSpeedTitle.Size = new System.Drawing.Size(36, 13);
			this.labelSpeedTitle.TabIndex = 22;
			this.labelSpeedTitle.Text = "speed";
			// 
			// labelCellShape
			// 
			this.labelCellShape.AutoSize = true;
			this.labelCellShape.Location = new System.Drawing.Point(375, 93);
			this.labelCellShape.Name = "labelCellShape";
			this.labelCellShape.Size = new System.Drawing.Size(55, 13);
			this.labelCellShape.TabIndex = 33;
			this.labelCellShape.Text = "cell shape";
			// 
			// comboBoxCellShape
			// 
			this.comboBoxCellShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxCellShape.FormattingEnabled = true;
			this.comboBoxCellShape.Items.AddRange(new object[] {
            "square",
            "circle"});
			this.comboBoxCellShape.Location = new System.Drawing.Point(378, 114);
			this.comboBoxCellShape.Name = "comboBoxCellShape";
			this.comboBoxCellShape.Size = new System.Drawing.Size(146, 21);
			this.comboBoxCellShape.TabIndex = 14;
			// 
			// labelCellSizeTitle
			// 
			this.labelCellSizeTitle.AutoSize = true;
			this.labelCellSizeTitle.Location = new System.Drawing.Point(374, 164);
			this.labelCellSizeTitle.Name = "labelCellSizeTitle";
			this.labelCellSizeTitle.Size = new System.Drawing.Size(44, 13);
			this.labelCellSizeTitle.TabIndex = 34;
			this.labelCellSizeTitle.Text = "cell size";
			// 
			// trackBarCellSize
			// 
			this.trackBarCellSize.LargeChange = 4;
			this.trackBarCellSize.Location = new System.Drawing.Point(371, 182);
			this.trackBarCellSize.Margin = new System.Windows.Forms.Padding(0);
			this.trackBarCellSize.Maximum = 32;
			this.trackBarCellSize.Minimum = 4;
			this.trackBarCellSize.Name = "trackBarCellSize";
			this.trackBarCellSize.Size = new System.Drawing.Size(152, 53);
			this.trackBarCellSize.TabIndex = 15;
			this.trackBarCellSize.TickFrequency = 2;
			this.trackBarCellSize.Value = 16;
			this.trackBarCellSize.Scroll += new System.EventHandler(this.trackBarCellSize_Scroll);
			// 
			// labelCellSize
			// 
			this.labelCellSize.Location = new System.Drawing.Point(449, 164);
			this.labelCellSize.Name = "labelCellSize";
			this.labelCellSize.Size = new System.Drawing.Size(74, 18);
			this.labelCellSize.TabIndex = 35;
			this.labelCellSize.Text = "16";
			this.labelCellSize.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelFieldWidth
			// 
			this.labelFieldWidth.Location = new System.Drawing.Point(274, 93);
			this.labelFieldWidth.Name = "labelFieldWidth";
			this.labelFieldWidth.Size = new System.Drawing.Size(74, 18);
			this.labelFieldWidth.TabIndex = 30;
			this.labelFieldWidth.Text = "32";
			this.labelFieldWidth.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelFieldWidthTitle
			// 
			this.labelFieldWidthTitle.AutoSize = true;
			this.labelFieldWidthTitle.Location = new System.Drawing.Point(199, 93);
			this.labelFieldWidthTitle.Name = "labelFieldWidthTitle";
			this.labelFieldWidthTitle.Size = new System.Drawing.Size(54, 13);
			this.labelFieldWidthTitle.TabIndex = 29;
			this.labelFieldWidthTitle.Text = "field width";
			// 
			// checkBoxSquareField
			// 
			this.checkBoxSquareField.AutoSize = true;
			this.checkBoxSquareField.Checked = true;
			this.checkBoxSquareField.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxSquareField.Location = new System.Drawing.Point(202, 248);
			this.checkBoxSquareField.Name = "checkBoxSquareField";
			this.checkBoxSquareField.Size = new System.Drawing.Size(80, 17);
			this.checkBoxSquareField.TabIndex = 12;
			this.checkBoxSquareField.Text = "square field";
			this.checkBoxSquareField.UseVisualStyleBackColor = true;
			this.checkBoxSquareField.CheckedChanged += new System.EventHandler(this.checkBoxSquareField_CheckedChanged);
			// 
			// labelFieldHeight
			// 
			this.labelFieldHeight.Location = new System.Drawing.Point(274, 164);
			this.labelFieldHeight.Name = "labelFieldHeight";
			this.labelFieldHeight.Size = new System.Drawing.Size(74, 18);
			this.labelFieldHeight.TabIndex = 32;
			this.labelFieldHeight.Text = "32";
			this.labelFieldHeight.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// trackBarFieldHeight
			// 
			this.trackBarFieldHeight.LargeChange = 8;
			this.trackBarFieldHeight.Location = new System.Drawing.Point(196, 182);
			this.trackBarFieldHeight.Margin = new System.Windows.Forms.Padding(0);
			this.trackBarFieldHeight.Maximum = 256;
			this.trackBarFieldHeight.Minimum = 8;
			this.trackBarFieldHeight.Name = "trackBarFieldHeight";
			this.trackBarFieldHeight.Size = new System.Drawing.Size(152, 53);
			this.trackBarFieldHeight.TabIndex = 11;
			this.trackBarFieldHeight.TickFrequency = 32;
			this.trackBarFieldHeight.Value = 32;
			this.trackBarFieldHeight.Scroll += new System.EventHandler(this.trackBarFieldSize_Scroll);
			// 
			// labelFieldHeightTitle
			// 
			this.labelFieldHeightTitle.AutoSize = true;
			this.labelFieldHeightTitle.Location = new System.Drawing.Point(199, 164);
			this.labelFieldHeightTitle.Name = "labelFieldHeightTitle";
			this.labelFieldHeightTitle.Size = new System.Drawing.Size(58, 13);
			this.labelFieldHeightTitle.TabIndex = 31;
			this.labelFieldHeightTitle.Text = "field height";
			// 
			// labelBackground
			// 
			this.labelBackground.AutoSize = true;
			this.labelBackground.Location = new System.Drawing.Point(12, 93);
			this.labelBackground.Name = "labelBackground";
			this.labelBackground.Size = new System.Drawing.Size(64, 13);
			this.labelBackground.TabIndex = 24;
			this.labelBackground.Text = "background";
			// 
			// labelGrid
			// 
			this.labelGrid.AutoSize = true;
			this.labelGrid.Location = new System.Drawing.Point(12, 119);
			this.labelGrid.Name = "labelGrid";
			this.labelGrid.Size = new System.Drawing.Size(24, 13);
			this.labelGrid.TabIndex = 25;
			this.labelGrid.Text = "grid";
			// 
			// labelSurvive
			// 
			this.labelSurvive.AutoSize = true;
			this.labelSurvive.Location = new System.Drawing.Point(12, 145);
			this.labelSurvive.Name = "labelSurvive";
			this.labelSurvive.Size = new System.Drawing.Size(41, 13);
			this.labelSurvive.TabIndex = 26;
			this.labelSurvive.Text = "survive";
			// 
			// labelOvercrowding
			// 
			this.labelOvercrowding.AutoSize = true;
			this.labelOvercrowding.Location = new System.Drawing.Point(12, 171);
			this.labelOvercrowding.Name = "labelOvercrowding";
			this.labelOvercrowding.Size = new System.Drawing.Size(71, 13);
			this.labelOvercrowding.TabIndex = 27;
			this.labelOvercrowding.Text = "overcrowding";
			// 
			// labelLoneliness
			// 
			this.labelLoneliness.AutoSize = true;
			this.labelLoneliness.Location = new System.Drawing.Point(12, 197);
			this.labelLoneliness.Name = "labelLoneliness";
			this.labelLoneliness.Size = new System.Drawing.Size(53, 13);
			this.labelLoneliness.TabIndex = 28;
			this.labelLoneliness.Text = "loneliness";
			// 
			// checkBoxShowDying
			// 
			this.checkBoxShowDying.AutoSize = true;
			this.checkBoxShowDying.Checked = true;
			this.checkBoxShowDying.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxShowDying.Location = new System.Drawing.Point(15, 248);
			this.checkBoxShowDying.Name = "checkBoxShowDying";
			this.checkBoxShowDying.Size = new System.Drawing.Size(103, 17);
			this.checkBoxShowDying.TabIndex = 8;
			this.checkBoxShowDying.Text = "show dying cells";
			this.checkBoxShowDying.UseVisualStyleBackColor = true;
			// 
			// checkBoxShowGrid
			// 
			this.checkBoxShowGrid.AutoSize = true;
			this.checkBoxShowGrid.Checked = true;
			this.checkBoxShowGrid.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxShowGrid.Location = new System.Drawing.Point(15, 271);
			this.checkBoxShowGrid.Name = "checkBoxShowGrid";
			this.checkBoxShowGrid.Size = new System.Drawing.Size(71, 17);
			this.checkBoxShowGrid.TabIndex = 9;
			this.checkBoxShowGrid.Text = "show grid";
			this.checkBoxShowGrid.UseVisualStyleBackColor = true;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(330, 306);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(94, 31);
			this.buttonOK.TabIndex = 16;
			this.buttonOK.Text = "ok";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(430, 306);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(94, 31);
			this.buttonCancel.TabIndex = 17;
			this.buttonCancel.Text = "cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// trackBarFieldWidth
			// 
			this.trackBarFieldWidth.LargeChange = 8;
			this.trackBarFieldWidth.Location = new System.Drawing.Point(196, 111);
			this.trackBarFieldWidth.Margin = new System.Windows.Forms.Padding(0);
			this.trackBarFieldWidth.Maximum = 256;
			this.trackBarFieldWidth.Minimum = 8;
			this.trackBarFieldWidth.Name = "trackBarFieldWidth";
			this.trackBarFieldWidth.Size = new System.Drawing.Size(152, 53);
			this.trackBarFieldWidth.TabIndex = 10;
			this.trackBarFieldWidth.TickFrequency = 32;
			this.trackBarFieldWidth.Value = 32;
			this.trackBarFieldWidth.Scroll += new System.EventHandler(this.trackBarFieldSize_Scroll);
			// 
			// checkBoxClosedField
			// 
			this.checkBoxClosedField.AutoSize = true;
			this.checkBoxClosedField.Checked = true;
			this.checkBoxClosedField.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxClosedField.Location = new System.Drawing.Point(202, 271);
			this.checkBoxClosedField.Name = "checkBoxClosedField";
			this.checkBoxClosedField.Size = new System.Drawing.Size(79, 17);
			this.checkBoxClosedField.TabIndex = 13;
			this.checkBoxClosedField.Text = "closed field";
			this.checkBoxClosedField.UseVisualStyleBackColor = true;
			// 
			// buttonBackground
			// 
			this.buttonBackground.BackColor = System.Drawing.Color.Black;
			this.buttonBackground.Location = new System.Drawing.Point(108, 92);
			this.buttonBackground.Name = "buttonBackground";
			this.buttonBackground.Size = new System.Drawing.Size(53, 21);
			this.buttonBackground.TabIndex = 3;
			this.buttonBackground.UseVisualStyleBackColor = false;
			this.buttonBackground.Click += new System.EventHandler(this.buttonColor_Click);
			// 
			// buttonGrid
			// 
			this.buttonGrid.BackColor = System.Drawing.Color.Green;
			this.buttonGrid.Location = new System.Drawing.Point(108, 118);
			this.buttonGrid.Name = "buttonGrid";
			this.buttonGrid.Size = new System.Drawing.Size(53, 21);
			this.buttonGrid.TabIndex = 4;
			this.buttonGrid.UseVisualStyleBackColor = false;
			this.buttonGrid.Click += new System.EventHandler(this.buttonColor_Click);
			// 
			// buttonSurvive
			// 
			this.buttonSurvive.BackColor = System.Drawing.Color.Lime;
			this.buttonSurvive.Location = new System.Drawing.Point(108, 144);
			this.buttonSurvive.Name = "buttonSurvive";
			this.buttonSurvive.Size = new System.Drawing.Size(53, 21);
			this.buttonSurvive.TabIndex = 5;
			this.buttonSurvive.UseVisualStyleBackColor = false;
			this.buttonSurvive.Click += new System.EventHandler(this.buttonColor_Click);
			// 
			// buttonOvercrowding
			// 
			this.buttonOvercrowding.BackColor = System.Drawing.Color.Yellow;
			this.buttonOvercrowding.Location = new System.Drawing.Point(108, 170);
			this.buttonOvercrowding.Name = "buttonOvercrowding";
			this.buttonOvercrowding.Size = new System.Drawing.Size(53, 21);
			this.buttonOvercrowding.TabIndex = 6;
			this.buttonOvercrowding.UseVisualStyleBackColor = false;
			this.buttonOvercrowding.Click += new System.EventHandler(this.buttonColor_Click);
			// 
			// buttonLoneliness
			// 
			this.buttonLoneliness.BackColor = System.Drawing.Color.Green;
			this.buttonLoneliness.Location = new System.Drawing.Point(108, 196);
			this.buttonLoneliness.Name = "buttonLoneliness";
			this.buttonLoneliness.Size = new System.Drawing.Size(53, 21);
			this.buttonLoneliness.TabIndex = 7;
			this.buttonLoneliness.UseVisualStyleBackColor = false;
			this.buttonLoneliness.Click += new System.EventHandler(this.buttonColor_Click);
			// 
			// formOptions
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(536, 349);
			this.Controls.Add(this.buttonLoneliness);
			this.Controls.Add(this.buttonOvercrowding);
			this.Controls.Add(this.buttonSurvive);
			this.Controls.Add(this.buttonGrid);
			this.Controls.Add(this.buttonBackground);
			this.Controls.Add(this.checkBoxClosedField);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.checkBoxShowGrid);
			this.Controls.Add(this.checkBoxShowDying);
			this.Controls.Add(this.labelLoneliness);
			this.Controls.Add(this.labelOvercrowding);
			this.Controls.Add(this.labelSurvive);
			this.Controls.Add(this.labelGrid);
			this.Controls.Add(this.labelBackground);
			this.Controls.Add(this.labelFieldHeight);
			this.Controls.Add(this.trackBarFieldHeight);
			this.Controls.Add(this.labelFieldHeightTitle);
			this.Controls.Add(this.checkBoxSquareField);
			this.Controls.Add(this.labelFieldWidth);
			this.Controls.Add(this.trackBarFieldWidth);
			this.Controls.Add(this.labelFieldWidthTitle);
			this.Controls.Add(this.labelCellSize);
			this.Controls.Add(this.trackBarCellSize);
			this.Controls.Add(this.labelCellSizeTitle);
			this.Controls.Add(this.comboBoxCellShape);
			this.Controls.Add(this.labelCellShape);
			this.Controls.Add(this.trackBarSpeed);
			this.Controls.Add(this.labelSpeed);
			this.Controls.Add(this.labelSpeedTitle);
			this.Controls.Add(this.trackBarRandomLife);
			this.Controls.Add(this.labelRandomLife);
			this.Controls.Add(this.labelRandomLifeTitle);
			this.Controls.Add(this.trackBarFillDensity);
			this.Controls.Add(this.labelFillDensity);
			this.Controls.Add(this.labelFillDensityTitle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "formOptions";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.Load += new System.EventHandler(this.formOptions_Load);
			((System.ComponentModel.ISupportInitialize)(this.trackBarFillDensity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarRandomLife)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarSpeed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarCellSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarFieldHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarFieldWidth)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label labelFillDensityTitle;
		private System.Windows.Forms.Label labelFillDensity;
		private System.Windows.Forms.TrackBar trackBarFillDensity;
		private System.Windows.Forms.TrackBar trackBarRandomLife;
		private System.Windows.Forms.Label labelRandomLife;
		private System.Windows.Forms.Label labelRandomLifeTitle;
		private System.Windows.Forms.TrackBar trackBarSpeed;
		private System.Windows.Forms.Label labelSpeed;
		private System.Windows.Forms.Label labelSpeedTitle;
		private System.Windows.Forms.Label labelCellShape;
		private System.Windows.Forms.ComboBox comboBoxCellShape;
		private System.Windows.Forms.Label labelCellSizeTitle;
		private System.Windows.Forms.TrackBar trackBarCellSize;
		private System.Windows.Forms.Label labelCellSize;
		private System.Windows.Forms.Label labelFieldWidth;
		private System.Windows.Forms.Label labelFieldWidthTitle;
		private System.Windows.Forms.CheckBox checkBoxSquareField;
		private System.Windows.Forms.Label labelFieldHeight;
		private System.Windows.Forms.TrackBar trackBarFieldHeight;
		private System.Windows.Forms.Label labelFieldHeightTitle;
		private System.Windows.Forms.Label labelBackground;
		private System.Windows.Forms.Label labelGrid;
		private System.Windows.Forms.Label labelSurvive;
		private System.Windows.Forms.Label labelOvercrowding;
		private System.Windows.Forms.Label labelLoneliness;
		private System.Windows.Forms.CheckBox checkBoxShowDying;
		private System.Windows.Forms.CheckBox checkBoxShowGrid;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.TrackBar trackBarFieldWidth;
		private System.Windows.Forms.CheckBox checkBoxClosedField;
		private System.Windows.Forms.Button buttonBackground;
		private System.Windows.Forms.Button buttonGrid;
		private System.Windows.Forms.Button buttonSurvive;
		private System.Windows.Forms.Button buttonOvercrowding;
		private System.Windows.Forms.Button buttonLoneliness;
		private System.Windows.Forms.ColorDialog colorDialog;
	}
}
