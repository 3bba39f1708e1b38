/*
 * Each test drives a live formMain through its private buttons, labels, timer and field, using the
 * Ui helpers, and checks what the window shows and writes. xUnit builds a new instance for each
 * test, so each test gets its own freshly shown window, and Dispose closes it. Clicks on the field
 * are given in cell coordinates and turned into pixel positions. A modal dialog blocks the press
 * that opens it, so its answer is registered with Ui.Answer or Ui.AnswerFile before that press.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Lormenix.Life.Tests
{
    // The jobs of the main window, driven through its buttons and its field.
    public class FormMainTests : IDisposable
    {
        /// <summary>
        /// Shown and pumped once by Ui.Open, so its controls exist before any test step.
        /// </summary>
        readonly formMain form = Ui.Open();

        public void Dispose()
        {
            form.Dispose();
        }

        LifeControl Life { get { return Ui.Get<LifeControl>(form, "LifeCtrl"); } }
        string Label(string name) { return Ui.Get<Label>(form, name).Text; }

        // A click on the cell at (x, y) of the field, as the mouse gives it.
        void Click(int x, int y)
        {
            // Aims at the centre of the cell: with a CellSize of 16, cell (3, 4) is hit at (56,
            // 72).
            int c = Life.CellSize;
            Ui.Raise(Life, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x * c + c / 2, y * c + c / 2, 0));
        }

        [Fact]
        public void MainOpensTheMainWindowWithFieldStatisticsAndButtons()
        {
            // The test's own window is closed first, because Answer with a null title takes any
            // visible form and must find the one Main creates.
            form.Dispose();
            Form shown = null;
            // Registered before the call because Application.Run blocks until its window closes;
            // closing it here lets Main return.
            Ui.Answer(null, f => { shown = f; f.Close(); });
            // Program and Main are not public, so Main is reached through the assembly's entry
            // point.
            typeof(formMain).Assembly.EntryPoint.Invoke(null, null);

            Assert.IsType<formMain>(shown);
            Assert.Equal("Conway's Life for .Net", shown.Text);
            Assert.Equal(new Size(32, 32), Ui.Get<LifeControl>(shown, "LifeCtrl").FieldSize);
            Assert.Equal("1", Ui.Get<Label>(shown, "labelGeneration").Text);
            // A 32 by 32 field has 1024 cells.
            Assert.Equal("1024", Ui.Get<Label>(shown, "labelTotal").Text);
            Assert.Equal("0", Ui.Get<Label>(shown, "labelSurvive").Text);
            Assert.Equal("0.0%", Ui.Get<Label>(shown, "labelDensity").Text);
            // Each button's field name is "button" plus its caption with a capital first letter,
            // e.g. "open" is held in buttonOpen.
            foreach (var name in new[] { "open", "save", "clear", "fill", "next", "start", "options", "about" })
                Assert.Equal(name, Ui.Get<Button>(shown, "button" + char.ToUpper(name[0]) + name.Substring(1)).Text);
        }

        [Fact]
        public void ClickTogglesACellAndDragTogglesEachCellItPassesOnce()
        {
            // A click on a dead cell makes it alive, and a second click kills it again.
            Click(3, 4);
            Assert.Equal(CellState.Survive, Life.GetCell(3, 4));
            Click(3, 4);
            Assert.Equal(CellState.Dead, Life.GetCell(3, 4));

            int c = Life.CellSize;
            // The press at (1, 1) toggles cell (0, 0) and starts a drag.
            Ui.Raise(Life, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            // Moves at 2 and c - 2 stay in cell 0 and do not toggle it again; c + 1 toggles cell 1
            // and c + 5 leaves it; 2c + 1 toggles cell 2.
            foreach (int x in new[] { 2, c - 2, c + 1, c + 5, 2 * c + 1 })
                Ui.Raise(Life, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, x, 1, 0));
            // Off the field's left and top edges the mouse passes no cell.
            foreach (var p in new[] { new Point(-2, c + 1), new Point(c + 1, -2) })
                Ui.Raise(Life, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, p.X, p.Y, 0));
            // A move with no button held toggles nothing, so cell (3, 0) stays dead.
            Ui.Raise(Life, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 3 * c + 1, 1, 0));

            for (int x = 0; x < 3; x++)
                Assert.Equal(CellState.Survive, Life.GetCell(x, 0));
            Assert.Equal(CellState.Dead, Life.GetCell(3, 0));
            // Three alive cells of 1024 make 0.29 percent, which the label rounds to one decimal.
            Assert.Equal("3", Label("labelSurvive"));
            Assert.Equal("0.3%", Label("labelDensity"));
        }

        [Fact]
        public void ClearKillsEveryCellResetsTheGenerationAndStopsARun()
        {
            // Fill, a generation and a running timer come before Clear, so Clear is seen to undo
            // all three.
            Ui.Press(form, "buttonFill");
            Ui.Press(form, "buttonNext");
            Ui.Press(form, "buttonStart");
            Ui.Press(form, "buttonClear");

            Assert.Equal(0, Life.SurviveCellCount);
            Assert.Equal(CellState.Dead, Life.GetCell(0, 0));
            Assert.Equal("1", Label("labelGeneration"));
            Assert.False(Ui.Get<Timer>(form, "timer").Enabled);
            Assert.Equal("start", Ui.Get<Button>(form, "buttonStart").Text);
        }

        [Fact]
        public void FillMakesCellsAliveAtTheFillDensityAndResetsTheGeneration()
        {
            // A later generation and a running timer are set up first, so Fill is seen to reset
            // the one and stop the other.
            Ui.Press(form, "buttonNext");
            Ui.Press(form, "buttonStart");
            Ui.Press(form, "buttonFill");

            // The default fill density of 30 gives about 307 of 1024 cells; the range allows for
            // the random spread.
            Assert.InRange(Life.SurviveCellCount, 200, 420);
            Assert.Equal("1", Label("labelGeneration"));
            Assert.Equal(Life.SurviveCellCount.ToString(), Label("labelSurvive"));
            Assert.Equal("start", Ui.Get<Button>(form, "buttonStart").Text);

            // With density 0 nothing is alive afterwards, so Fill replaces the cells alive before
            // it rather than adding to them.
            Life.FillDensity = 0;
            Ui.Press(form, "buttonFill");
            Assert.Equal(0, Life.SurviveCellCount);
        }

        [Fact]
        public void NextRunsOneGenerationAndDrawsDyingCellsInTheirColours()
        {
            // A plus: its centre is overcrowded, its arms stay, its corners are born; a lone cell dies.
            foreach (var p in new[] { new Point(5, 5), new Point(4, 5), new Point(6, 5), new Point(5, 4), new Point(5, 6), new Point(15, 15) })
                Click(p.X, p.Y);
            // Before this press the plus has 5 alive cells and the lone cell at (15, 15) has no
            // alive neighbour.
            Ui.Press(form, "buttonNext");

            // The centre has four alive neighbours.
            Assert.Equal(CellState.Overcrowding, Life.GetCell(5, 5));
            // The arm (4, 5) has three alive neighbours: (5, 4), (5, 5) and (5, 6).
            Assert.Equal(CellState.Survive, Life.GetCell(4, 5));
            // The corner (4, 4) has exactly three alive neighbours, so it is born.
            Assert.Equal(CellState.Survive, Life.GetCell(4, 4));
            Assert.Equal(CellState.Loneliness, Life.GetCell(15, 15));
            // (3, 5) touches only the arm at (4, 5), so no cell is born there.
            Assert.Equal(CellState.Dead, Life.GetCell(3, 5));
            Assert.Equal("2", Label("labelGeneration"));
            // Four arms and four born corners; the dying centre and the lone cell are not counted.
            Assert.Equal("8", Label("labelSurvive"));

            Assert.Equal(Life.ColorOvercrowding.ToArgb(), Pixel(5, 5));
            Assert.Equal(Life.ColorLoneliness.ToArgb(), Pixel(15, 15));
            Assert.Equal(Life.ColorSurvive.ToArgb(), Pixel(4, 4));
            // Turning ShowDying off redraws at once, and a dying cell is then painted in the
            // background colour.
            Life.ShowDying = false;
            Assert.Equal(Life.ColorBackground.ToArgb(), Pixel(15, 15));
        }

        /// <summary>
        /// Renders the whole control to a bitmap and returns the colour at the centre pixel of cell
        /// (x, y).
        /// </summary>
        int Pixel(int x, int y)
        {
            using (var bitmap = new Bitmap(Life.Width, Life.Height))
            {
                Life.DrawToBitmap(bitmap, new Rectangle(Point.Empty, Life.Size));
                return bitmap.GetPixel(x * Life.CellSize + Life.CellSize / 2, y * Life.CellSize + Life.CellSize / 2).ToArgb();
            }
        }

        [Fact]
        public void StartRunsAGenerationEachTickUntilStopOrNext()
        {
            Ui.Press(form, "buttonFill");
            // While a run goes on, the start button reads "stop".
            Ui.Press(form, "buttonStart");
            Assert.Equal("stop", Ui.Get<Button>(form, "buttonStart").Text);
            // The window's Timer ticks only while messages are pumped on this thread, so the loop
            // pumps for up to ten seconds.
            var until = DateTime.Now.AddSeconds(10);
            while (Life.Generation < 4 && DateTime.Now < until)
                Application.DoEvents();
            Assert.True(Life.Generation >= 4);

            // A second press stops the run; 200 milliseconds of pumping must then bring no new
            // generation.
            Ui.Press(form, "buttonStart");
            Assert.Equal("start", Ui.Get<Button>(form, "buttonStart").Text);
            int generation = Life.Generation;
            Wait(200);
            Assert.Equal(generation, Life.Generation);

            Ui.Press(form, "buttonStart");
            // Next during a run also stops it.
            Ui.Press(form, "buttonNext");
            Assert.Equal("start", Ui.Get<Button>(form, "buttonStart").Text);
            generation = Life.Generation;
            Wait(200);
            Assert.Equal(generation, Life.Generation);
        }

        /// <summary>
        /// Pumps messages instead of sleeping, so a timer that is still enabled would tick and
        /// change the generation.
        /// </summary>
        static void Wait(int milliseconds)
        {
            var until = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < until)
                Application.DoEvents();
        }

        [Fact]
        public void SaveWritesTheFieldToALifeFile()
        {
            Click(0, 0);
            Click(31, 0);
            Click(2, 31);
            // SetCell sets a dying state directly, which a click cannot.
            Life.SetCell(3, 31, CellState.Overcrowding);
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".life");
            // The path is typed into the Save As dialog, which is answered once the press shows
            // it.
            Ui.AnswerFile("Save As", path);
            Ui.Press(form, "buttonSave");

            var xml = new XmlDocument();
            xml.Load(path);
            File.Delete(path);
            Assert.Equal("Field", xml.DocumentElement.Name);
            Assert.Equal("1", xml.DocumentElement["Version"].InnerText);
            Assert.Equal("32", xml.DocumentElement["Width"].InnerText);
            Assert.Equal("32", xml.DocumentElement["Height"].InnerText);
            // Version, Width and Height, then one element per row: 32 rows.
            Assert.Equal(3 + 32, xml.DocumentElement.ChildNodes.Count);
            // One digit per cell, 3 for an alive cell and 0 for a dead one; row 0 is named R0000.
            Assert.Equal("3" + new string('0', 30) + "3", xml.DocumentElement["R0000"].InnerText);
            Assert.Equal(new string('0', 32), xml.DocumentElement["R0001"].InnerText);
            // Row 31 holds the alive cell at x 2 as 3 and the overcrowded cell at x 3 as 2.
            Assert.Equal("0032" + new string('0', 28), xml.DocumentElement["R0031"].InnerText);
        }

        [Fact]
        public void OpenReadsTheFieldSizeAndEachCellBack()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".life");
            string rows = "";
            for (int i = 0; i < 10; i++)
                rows += "<R" + i.ToString("0000") + ">" + (i == 9 ? "01230000" : i == 0 ? "30000003" : "00000000") + "</R" + i.ToString("0000") + ">\n";
            File.WriteAllText(path, "<?xml version=\"1.0\"?>\n<!-- Lormenix Life Field File -->\n<Field>\n<Version>1</Version>\n<Width>8</Width>\n<Height>10</Height>\n" + rows + "</Field>\n");
            Ui.AnswerFile("Open", path);
            Ui.Press(form, "buttonOpen");
            File.Delete(path);

            // The field takes its size from the file, 8 by 10, not from the window's 32 by 32.
            Assert.Equal(new Size(8, 10), Life.FieldSize);
            Assert.Equal(CellState.Survive, Life.GetCell(0, 0));
            Assert.Equal(CellState.Survive, Life.GetCell(7, 0));
            Assert.Equal(CellState.Dead, Life.GetCell(0, 9));
            // Digit 1 reads back as Loneliness, 2 as Overcrowding and 3 as Survive.
            Assert.Equal(CellState.Loneliness, Life.GetCell(1, 9));
            Assert.Equal(CellState.Overcrowding, Life.GetCell(2, 9));
            Assert.Equal(CellState.Survive, Life.GetCell(3, 9));
            // Only cells with digit 3 count: (0, 0), (7, 0) and (3, 9).
            Assert.Equal(3, Life.SurviveCellCount);
            Assert.Equal("80", Label("labelTotal"));
        }

        [Fact]
        public void AboutShowsTheProgramsNameUntilOk()
        {
            Form about = null;
            // The About dialog is answered by pressing its button captioned "ok".
            Ui.Answer("About", f => { about = f; Ui.PressButton(f, "ok"); });
            Ui.Press(form, "buttonAbout");

            Assert.Contains(about.Controls.Cast<Control>(), c => c.Text == form.Text);
            Assert.Equal(DialogResult.OK, about.DialogResult);
        }
    }
}
