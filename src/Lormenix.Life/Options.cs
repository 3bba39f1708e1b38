/*
 * Shows a modal options dialog for a LifeControl and its Timer. The two-argument constructor
 * copies their current settings into sliders, check boxes, a combo box and colored buttons. The
 * Scroll and CheckedChanged handlers then refresh the value labels through UpdateControls.
 * buttonOK_Click writes every setting back, using switch tables that invert the constructor's.
 * Cancel has no handler, so closing that way leaves the control and timer untouched.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Lormenix.Life
{
    public partial class formOptions : Form
    {
        /// <summary>
        /// Set only by the two-argument constructor and read back in buttonOK_Click.
        /// </summary>
        private LifeControl LifeCtrl;
        private Timer LifeTimer;

        /// <summary>
        /// Builds the controls with their designer defaults and leaves LifeCtrl and LifeTimer
        /// unset.
        /// </summary>
        public formOptions()
        {
            InitializeComponent();
        }

        public formOptions(LifeControl lifeCtrl,Timer lifeTimer)
        {
            InitializeComponent();
            
            LifeCtrl = lifeCtrl;
            LifeTimer = lifeTimer;

            // Integer division maps percent to slider steps, so 35 becomes 3 and is shown as 30%.
            // The result must fit the slider's 0–5 range.
            trackBarFillDensity.Value = LifeCtrl.FillDensity / 10;
            // Maps the power-of-ten RandomLife to a slider step: 10 gives 5 and 100000 gives 1.
            // Any value not listed keeps the designer default of 0.
            switch (LifeCtrl.RandomLife)
            {
                case 0:
                    trackBarRandomLife.Value = 0;
                    break;

                case 10:
                    trackBarRandomLife.Value = 5;
                    break;

                case 100:
                    trackBarRandomLife.Value = 4;
                    break;

                case 1000:
                    trackBarRandomLife.Value = 3;
                    break;

                case 10000:
                    trackBarRandomLife.Value = 2;
                    break;

                case 100000:
                    trackBarRandomLife.Value = 1;
                    break;
            }

            // Maps the timer interval in milliseconds to a speed step, from 5000 at 0 to 1 at 7.
            // Intervals not listed keep the designer default of 2.
            switch (LifeTimer.Interval)
            {
                case 1:
                    trackBarSpeed.Value = 7;
                    break;

                case 40:
                    trackBarSpeed.Value = 6;
                    break;

                case 100:
                    trackBarSpeed.Value = 5;
                    break;

                case 200:
                    trackBarSpeed.Value = 4;
                    break;

                case 500:
                    trackBarSpeed.Value = 3;
                    break;

                case 1000:
                    trackBarSpeed.Value = 2;
                    break;

                case 2000:
                    trackBarSpeed.Value = 1;
                    break;

                case 5000:
                    trackBarSpeed.Value = 0;
                    break;
            }

            buttonBackground.BackColor = LifeCtrl.ColorBackground;
            buttonGrid.BackColor = LifeCtrl.ColorGrid;
            buttonSurvive.BackColor = LifeCtrl.ColorSurvive;
            buttonOvercrowding.BackColor = LifeCtrl.ColorOvercrowding;
            buttonLoneliness.BackColor = LifeCtrl.ColorLoneliness;
            checkBoxShowDying.Checked = LifeCtrl.ShowDying;
            checkBoxShowGrid.Checked = LifeCtrl.ShowGrid;
            
            // Width and height must lie in the sliders' 8–256 range, and CellSize below in 4–32.
            trackBarFieldWidth.Value = LifeCtrl.FieldSize.Width;
            trackBarFieldHeight.Value = LifeCtrl.FieldSize.Height;
            checkBoxSquareField.Checked = LifeCtrl.FieldSize.Width == LifeCtrl.FieldSize.Height;
            checkBoxClosedField.Checked = LifeCtrl.Closed;

            // The combo index is taken as the CellShape enum value, so the item order (square,
            // circle) must match the enum's order.
            comboBoxCellShape.SelectedIndex = (int)LifeCtrl.CellShape;
            trackBarCellSize.Value = LifeCtrl.CellSize;
            UpdateControls();
        }

        /// <summary>
        /// Rebuilds the value labels from the slider positions alone. It never reads or writes
        /// LifeCtrl.
        /// </summary>
        private void UpdateControls()
		{
            labelFillDensity.Text = (10*trackBarFillDensity.Value).ToString() + "%";
            if (trackBarRandomLife.Value == 0)
            {
                labelRandomLife.Text = "0";
            }
            else
            {
                // Step 3 gives 10^(6-3) = 1000, shown as "1/1000". Step 5 gives "1/10", which
                // matches RandomLife 10.
                labelRandomLife.Text = "1/" + Math.Pow(10d, 6 - trackBarRandomLife.Value).ToString();
            }
            
            // The texts follow the interval table: step 2 is 1000 ms and shows "1/sec", step 6 is
            // 40 ms and shows "25/sec". Step 7 is 1 ms and shows "maximal".
            switch (trackBarSpeed.Value)
            {
                case 0:
                    labelSpeed.Text = "0.2/sec";
                    break;
                                    
                case 1:
                    labelSpeed.Text = "0.5/sec";
                    break;
                                    
                case 2:
                    labelSpeed.Text = "1/sec";
                    break;
                                    
                case 3:
                    labelSpeed.Text = "2/sec";
                    break;
                                    
                case 4:
                    labelSpeed.Text = "5/sec";
                    break;
                                    
                case 5:
                    labelSpeed.Text = "10/sec";
                    break;
                                    
                case 6:
                    labelSpeed.Text = "25/sec";
                    break;
                                    
                case 7:
                    labelSpeed.Text = "maximal";
                    break;
            }

            labelFieldWidth.Text = trackBarFieldWidth.Value.ToString();
            labelFieldHeight.Text = trackBarFieldHeight.Value.ToString();
            labelCellSize.Text = trackBarCellSize.Value.ToString();

		}

		private void trackBarFillDensity_Scroll(object sender, EventArgs e)
		{
			UpdateControls();
		}

		private void trackBarRandomLife_Scroll(object sender, EventArgs e)
		{
			UpdateControls();
		}

		private void trackBarSpeed_Scroll(object sender, EventArgs e)
		{
			UpdateControls();
		}

		/// <summary>
		/// Both field-size sliders share this handler. When the square box is checked, sender
		/// decides which slider leads and which one is copied.
		/// </summary>
		private void trackBarFieldSize_Scroll(object sender, EventArgs e)
		{
            if (checkBoxSquareField.Checked)
            {
                if (sender == trackBarFieldWidth)
                {
                    trackBarFieldHeight.Value = trackBarFieldWidth.Value;
                }
                else
                {
                    trackBarFieldWidth.Value = trackBarFieldHeight.Value;
                }
            }
			UpdateControls();
		}

		private void checkBoxSquareField_CheckedChanged(object sender, EventArgs e)
		{
			// Checking the box snaps the height to the current width. Unchecking it leaves both
			// values as they are.
			if (checkBoxSquareField.Checked)
			{
                trackBarFieldHeight.Value = trackBarFieldWidth.Value;
			}
			UpdateControls();
		}

		/// <summary>
		/// All five color buttons share this handler. Each button's BackColor holds its pending
		/// color until OK. If the dialog is cancelled, the color stays unchanged.
		/// </summary>
		private void buttonColor_Click(object sender, EventArgs e)
		{
			colorDialog.Color = ((Button)sender).BackColor;
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				((Button)sender).BackColor = colorDialog.Color;
			}
		}

		private void trackBarCellSize_Scroll(object sender, EventArgs e)
		{
			UpdateControls();
		}

		/// <summary>
		/// Runs before the form closes with DialogResult.OK, which is set on the button.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
            // Slider step 4 stores FillDensity 40.
            LifeCtrl.FillDensity = 10 * trackBarFillDensity.Value; 
			// Inverse of the constructor's RandomLife table: step 0 means 0, otherwise the value
			// is 10^(6 - step).
			switch (trackBarRandomLife.Value)
			{
				case 0:
					LifeCtrl.RandomLife = 0;
					break;
					
				case 5:
					LifeCtrl.RandomLife = 10;
					break;
					
				case 4:
					LifeCtrl.RandomLife = 100;
					break;
					
				case 3:
					LifeCtrl.RandomLife = 1000;
					break;
					
				case 2:
					LifeCtrl.RandomLife = 10000;
					break;
					
				case 1:
					LifeCtrl.RandomLife = 100000;
					break;
			}
			
			// Inverse of the constructor's interval table. Step 7 sets 1 ms and step 0 sets 5000
			// ms.
			switch (trackBarSpeed.Value)
			{
				case 7:
					LifeTimer.Interval = 1;
					break;
					
				case 6:
					LifeTimer.Interval = 40;
					break;
					
				case 5:
					LifeTimer.Interval = 100;
					break;
					
				case 4:
					LifeTimer.Interval = 200;
					break;
					
				case 3:
					LifeTimer.Interval = 500;
					break;
					
				case 2:
					LifeTimer.Interval = 1000;
					break;
					
				case 1: 
					LifeTimer.Interval = 2000;
					break;
					
				case 0:
					LifeTimer.Interval = 5000;
					break;
			}
			
			LifeCtrl.ColorBackground = buttonBackground.BackColor;
			LifeCtrl.ColorGrid = buttonGrid.BackColor;
			LifeCtrl.ColorSurvive = buttonSurvive.BackColor;
			LifeCtrl.ColorOvercrowding = buttonOvercrowding.BackColor;
			LifeCtrl.ColorLoneliness = buttonLoneliness.BackColor;
			LifeCtrl.ShowDying = checkBoxShowDying.Checked;
			LifeCtrl.ShowGrid = checkBoxShowGrid.Checked;
            // Both dimensions are assigned together as one Size.
            LifeCtrl.FieldSize = new Size(trackBarFieldWidth.Value, trackBarFieldHeight.Value);
            LifeCtrl.Closed = checkBoxClosedField.Checked;
            // Turns the combo index back into the enum, matching the cast used in the constructor.
            LifeCtrl.CellShape = (CellShape)comboBoxCellShape.SelectedIndex;
            LifeCtrl.CellSize = trackBarCellSize.Value;

		}

        /// <summary>
        /// Swaps the form font for the system message-box font, which controls without their own
        /// font inherit. Each direct Button child then gets a copy 20% larger, so 9 pt becomes 10.8
        /// pt.
        /// </summary>
        private void formOptions_Load(object sender, EventArgs e)
        {
            Font = SystemFonts.MessageBoxFont;
            foreach (Control c in Controls)
            {
                if (c is Button)
                {
                    c.Font = new Font(c.Font.Name, c.Font.Size * 1.2f);
                }
            }
        }

    }
}
