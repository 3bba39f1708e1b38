/*
 * Opens the options dialog from formMain's button, sets its controls, and checks what ok and
 * cancel apply to the field and the timer. Settings go to an App.xml under the tests' own data
 * folder, which the Ui helper points to. A new formMain reads that file at start, and Dispose
 * removes the folder so that each test begins from the defaults.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Lormenix.Life.Tests
{
    // The options dialog as formMain opens it, and the settings it keeps in App.xml.
    public class OptionsTests : IDisposable
    {
        readonly formMain form = Ui.Open();
        LifeControl Life { get { return Ui.Get<LifeControl>(form, "LifeCtrl"); } }
        /// <summary>
        /// The place where ok writes the settings under the tests' data folder.
        /// </summary>
        static readonly string AppXml = Path.Combine(Ui.DataHome, "Greatis", "Life", "App.xml");

        public void Dispose()
        {
            form.Dispose();
            // Removing the folder keeps one test's saved settings out of the next.
            if (Directory.Exists(Ui.DataHome))
                Directory.Delete(Ui.DataHome, true);
        }

        // Sets every option away from its start, the grid colour from the colour dialog, then ok.
        static void ChangeEverything(Form options)
        {
            // The fill density track bar counts in tens: 3 shows the default 30, and 5 gives 50.
            Ui.Get<TrackBar>(options, "trackBarFillDensity").Value = 5;
            Ui.Get<TrackBar>(options, "trackBarRandomLife").Value = 5;
            Ui.Get<TrackBar>(options, "trackBarSpeed").Value = 3;
            // Answered in advance, because the grid button opens the colour dialog modally; it
            // picks the swatch at index 7 of the base palette and confirms. AssertChanged expects
            // white from it.
            Ui.Answer("Color", colors =>
            {
                var palette = colors.Controls.Cast<Control>().First(c => c.GetType().Name == "BaseColorControl");
                Ui.Raise(palette.Controls[7], "OnClick", EventArgs.Empty);
                Ui.PressButton(colors, "OK");
            });
            Ui.Press(options, "buttonGrid");
            Ui.Get<CheckBox>(options, "checkBoxShowDying").Checked = false;
            Ui.Get<CheckBox>(options, "checkBoxShowGrid").Checked = false;
            Ui.Get<CheckBox>(options, "checkBoxSquareField").Checked = false;
            Ui.Get<TrackBar>(options, "trackBarFieldWidth").Value = 48;
            Ui.Get<TrackBar>(options, "trackBarFieldHeight").Value = 40;
            Ui.Get<CheckBox>(options, "checkBoxClosedField").Checked = false;
            // Index 1 of the cell shape list gives Circle.
            Ui.Get<ComboBox>(options, "comboBoxCellShape").SelectedIndex = 1;
            Ui.Get<TrackBar>(options, "trackBarCellSize").Value = 12;
            Ui.PressButton(options, "ok");
        }

        /// <summary>
        /// The values ChangeEverything leads to, among them a 500 ms timer, a random life chance of
        /// 10, and 1920 cells from 48 by 40.
        /// </summary>
        static void AssertChanged(formMain form)
        {
            var life = Ui.Get<LifeControl>(form, "LifeCtrl");
            Assert.Equal(50, life.FillDensity);
            Assert.Equal(10, life.RandomLife);
            Assert.Equal(500, Ui.Get<Timer>(form, "timer").Interval);
            Assert.Equal(Color.White.ToArgb(), life.ColorGrid.ToArgb());
            Assert.Equal(Color.Lime.ToArgb(), life.ColorSurvive.ToArgb());
            Assert.False(life.ShowDying);
            Assert.False(life.ShowGrid);
            Assert.Equal(new Size(48, 40), life.FieldSize);
            Assert.False(life.Closed);
            Assert.Equal(CellShape.Circle, life.CellShape);
            Assert.Equal(12, life.CellSize);
            Assert.Equal("1920", Ui.Get<Label>(form, "labelTotal").Text);
        }

        [Fact]
        public void OkAppliesEveryOptionAndTheWindowFitsTheField()
        {
            // Set beforehand so the dialog's opening values can be checked against them.
            Life.FieldSize = new Size(20, 24);
            Life.CellSize = 10;
            Life.ColorGrid = Color.Red;
            int width = form.Width, height = form.Height;
            Ui.Answer("Options", options =>
            {
                Assert.Equal(3, Ui.Get<TrackBar>(options, "trackBarFillDensity").Value);
                Assert.Equal(6, Ui.Get<TrackBar>(options, "trackBarSpeed").Value);
                Assert.Equal(Color.Red, Ui.Get<Button>(options, "buttonGrid").BackColor);
                Assert.Equal(20, Ui.Get<TrackBar>(options, "trackBarFieldWidth").Value);
                Assert.Equal(24, Ui.Get<TrackBar>(options, "trackBarFieldHeight").Value);
                // A 20 by 24 field is not square, so the box starts unchecked.
                Assert.False(Ui.Get<CheckBox>(options, "checkBoxSquareField").Checked);
                Assert.Equal(10, Ui.Get<TrackBar>(options, "trackBarCellSize").Value);
                ChangeEverything(options);
            });
            Ui.Press(form, "buttonOptions");

            AssertChanged(form);
            // Only the width follows the field: 48 cells of 12 pixels replace 20 of 10, so the
            // window is 376 pixels wider, and its height is expected to stay the same.
            Assert.Equal(width + 48 * 12 - 20 * 10, form.Width);
            Assert.Equal(height, form.Height);
        }

        [Fact]
        public void CancelChangesNothing()
        {
            Ui.Answer("Options", options =>
            {
                Ui.Get<TrackBar>(options, "trackBarFillDensity").Value = 5;
                Ui.Get<TrackBar>(options, "trackBarFieldWidth").Value = 64;
                Ui.Get<CheckBox>(options, "checkBoxClosedField").Checked = false;
                Ui.PressButton(options, "cancel");
            });
            Ui.Press(form, "buttonOptions");

            // The defaults stay: density 30, a closed 32 by 32 field, and no settings file
            // written.
            Assert.Equal(30, Life.FillDensity);
            Assert.Equal(new Size(32, 32), Life.FieldSize);
            Assert.True(Life.Closed);
            Assert.False(File.Exists(AppXml));
        }

        [Fact]
        public void SquareFieldKeepsWidthAndHeightEqual()
        {
            // Built and shown without a modal loop, so its controls can be changed between the
            // checks.
            using (var options = new formOptions(Life, Ui.Get<Timer>(form, "timer")))
            {
                options.Show();
                var width = Ui.Get<TrackBar>(options, "trackBarFieldWidth");
                var height = Ui.Get<TrackBar>(options, "trackBarFieldHeight");
                // Setting Value does not raise Scroll, so the scroll is raised by hand; with the
                // default square field, height 20 is copied to the width.
                height.Value = 20;
                Ui.Raise(height, "OnScroll", EventArgs.Empty);
                Assert.Equal(20, width.Value);

                Ui.Get<CheckBox>(options, "checkBoxSquareField").Checked = false;
                width.Value = 50;
                Ui.Raise(width, "OnScroll", EventArgs.Empty);
                // Unchecked, the width moves alone and the height stays 20.
                Assert.Equal(20, height.Value);

                // Checking the box again copies the width to the height and updates the height's
                // label.
                Ui.Get<CheckBox>(options, "checkBoxSquareField").Checked = true;
                Assert.Equal(50, height.Value);
                Assert.Equal("50", Ui.Get<Label>(options, "labelFieldHeight").Text);
            }
        }

        [Fact]
        public void OkWritesAppXmlThatTheNextStartReadsBack()
        {
            Ui.Answer("Options", ChangeEverything);
            Ui.Press(form, "buttonOptions");
            Assert.True(File.Exists(AppXml));

            // A new window reads App.xml at start, so it shows every change and has the same size.
            using (var next = Ui.Open())
            {
                AssertChanged(next);
                Assert.Equal(form.Size, next.Size);
            }

            // A setting that App.xml lacks keeps its value.
            File.WriteAllText(AppXml, "<Settings><CellSize>12</CellSize></Settings>");
            // Only CellSize is given, so the field keeps its default of 32 by 32.
            using (var next = Ui.Open())
                Assert.Equal(new Size(32, 32), Ui.Get<LifeControl>(next, "LifeCtrl").FieldSize);
        }
    }
}
