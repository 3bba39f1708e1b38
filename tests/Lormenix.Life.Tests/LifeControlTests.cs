/*
 * Builds LifeControls directly, the way another program would host one, without formMain. It
 * checks the custom drawing hook and the LifeChange event, then the rules one generation applies
 * on closed and open 8 by 8 fields: wrapping, border cells, dying states, random births, and the
 * clamping done by the setters. The Next helper sets chosen cells alive and runs exactly one
 * generation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Lormenix.Life.Tests
{
    // LifeControl as another program uses it, and the rules its generations rest on.
    public class LifeControlTests
    {
        [Fact]
        public void CustomDrawLeavesEachCellToTheCallerAndLifeChangeTellsEachChange()
        {
            var events = new List<LifeEvent>();
            var drawn = new List<DrawCellEventArgs>();
            using (var host = new Form())
            {
                // With CustomDraw the handler paints every cell itself.
                var life = new LifeControl { FieldSize = new Size(20, 20), CellShape = CellShape.CustomDraw };
                life.LifeChange += (sender, e) => events.Add(e.Event);
                life.DrawCell += (sender, e) =>
                {
                    drawn.Add(e);
                    e.G.FillRectangle(life.GetCell(e.X, e.Y) == CellState.Survive ? Brushes.Orange : Brushes.Black, e.R);
                };
                host.Controls.Add(life);
                // Showing the host makes the control paint through the DrawCell handler.
                host.Show();
                life.FieldSize = new Size(12, 10);
                life.Fill();
                life.NextGeneration();
                life.Clear();
                bool redrawn = false;
                // Listening from here on checks that SetCell alone makes the control repaint.
                life.Invalidated += (sender, e) => redrawn = true;
                life.SetCell(1, 2, CellState.Survive);
                Assert.True(redrawn);

                // Paints from before are dropped, so only the bitmap render below is counted.
                drawn.Clear();
                using (var bitmap = new Bitmap(life.Width, life.Height))
                {
                    life.DrawToBitmap(bitmap, new Rectangle(Point.Empty, life.Size));
                    // With 16-pixel cells, (24, 40) lies in the alive cell (1, 2) and (40, 40) in
                    // the dead cell (2, 2).
                    Assert.Equal(Color.Orange.ToArgb(), bitmap.GetPixel(24, 40).ToArgb());
                    Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(40, 40).ToArgb());
                }
            }
            // Init is reported before any of the calls above, while the control is added and
            // shown; each later call reports one event, in call order.
            Assert.Equal(new[] { LifeEvent.Init, LifeEvent.Resize, LifeEvent.Fill, LifeEvent.Next, LifeEvent.Clear, LifeEvent.Cell }, events.ToArray());
            // One DrawCell for each cell of the 12 by 10 field.
            Assert.Equal(12 * 10, drawn.Count);
            // For 16-pixel cells, cell (1, 2) at (16, 32) is given a 15-pixel square starting one
            // pixel further in.
            Assert.Contains(drawn, e => e.X == 1 && e.Y == 2 && e.R == new Rectangle(17, 33, 15, 15));
        }

        /// <summary>
        /// Builds an 8 by 8 field, makes the given cells alive, and runs one generation.
        /// </summary>
        static LifeControl Next(bool closed, params Point[] alive)
        {
            var life = new LifeControl { FieldSize = new Size(8, 8), Closed = closed };
            foreach (var p in alive)
                life.SetCell(p.X, p.Y, CellState.Survive);
            life.NextGeneration();
            return life;
        }

        /// <summary>
        /// A horizontal blinker in row 0 whose left end sits at x 7, the far side of the field.
        /// </summary>
        static readonly Point[] BlinkerAcrossTheCorner = { new Point(7, 0), new Point(0, 0), new Point(1, 0) };

        [Fact]
        public void AClosedFieldWrapsAtItsEdges()
        {
            var life = Next(true, BlinkerAcrossTheCorner);

            // On a closed field (0, 0) has (7, 0) and (1, 0) as neighbours, so it survives. (0,
            // 7), above it across the edge, and (0, 1) each see all three, so both are born.
            Assert.Equal(CellState.Survive, life.GetCell(0, 0));
            Assert.Equal(CellState.Survive, life.GetCell(0, 7));
            Assert.Equal(CellState.Survive, life.GetCell(0, 1));
            // Each end of the blinker has only one alive neighbour.
            Assert.Equal(CellState.Loneliness, life.GetCell(7, 0));
            Assert.Equal(CellState.Loneliness, life.GetCell(1, 0));
            // (1, 1) sees two alive cells; a birth needs three.
            Assert.Equal(CellState.Dead, life.GetCell(1, 1));
            Assert.Equal(3, life.SurviveCellCount);
            // The count starts at 1, so one generation gives 2.
            Assert.Equal(2, life.Generation);
        }

        [Fact]
        public void AnOpenFieldHasNothingBeyondItsEdgesAndCountsItsBorderCells()
        {
            var block = new[] { new Point(6, 6), new Point(7, 6), new Point(6, 7), new Point(7, 7) };
            // On an open field the block in the far corner does not reach the blinker across the
            // edges.
            var life = Next(false, BlinkerAcrossTheCorner.Concat(block).ToArray());

            // Each block cell has its three other block cells as neighbours, at the border too.
            foreach (var p in block)
                Assert.Equal(CellState.Survive, life.GetCell(p.X, p.Y));
            // Without wrapping, (7, 0) has no alive neighbour, and (0, 0) and (1, 0) have one
            // each.
            foreach (var p in BlinkerAcrossTheCorner)
                Assert.Equal(CellState.Loneliness, life.GetCell(p.X, p.Y));
            // Nothing is born across the edge.
            Assert.Equal(CellState.Dead, life.GetCell(0, 7));
            Assert.Equal(CellState.Dead, life.GetCell(0, 1));
        }

        [Fact]
        public void DyingCellsAreNoNeighboursAndAreDeadAfterANextGeneration()
        {
            foreach (bool closed in new[] { true, false })
            {
                var life = new LifeControl { FieldSize = new Size(8, 8), Closed = closed };
                // Three dying cells in a row: if they counted as neighbours, (3, 2) above them
                // would be born.
                life.SetCell(2, 3, CellState.Loneliness);
                life.SetCell(3, 3, CellState.Overcrowding);
                life.SetCell(4, 3, CellState.Loneliness);
                life.NextGeneration();

                // The dying cells turn Dead rather than staying dying or coming back.
                Assert.Equal(CellState.Dead, life.GetCell(3, 3));
                Assert.Equal(CellState.Dead, life.GetCell(2, 3));
                Assert.Equal(CellState.Dead, life.GetCell(3, 2));
            }
        }

        [Fact]
        public void RandomLifeGivesEachCellAOneInNChanceOfBirth()
        {
            // A chance of one in one makes every cell of 16 by 16 alive, even from an empty field.
            var life = new LifeControl { FieldSize = new Size(16, 16), RandomLife = 1 };
            life.NextGeneration();
            Assert.Equal(256, life.SurviveCellCount);

            life.Clear();
            life.RandomLife = 4;
            life.NextGeneration();
            // One in four of 256 cells gives about 64; the range allows for the spread.
            Assert.InRange(life.SurviveCellCount, 30, 110);
        }

        [Fact]
        public void SettersClampTheirValues()
        {
            var life = new LifeControl { FieldSize = new Size(3, 100), FillDensity = -5, RandomLife = -3 };
            // A side below 8 is raised to 8, and 100 is kept; negative density and chance become
            // 0.
            Assert.Equal(new Size(8, 100), life.FieldSize);
            Assert.Equal(0, life.FillDensity);
            Assert.Equal(0, life.RandomLife);

            life.FieldSize = new Size(20, 0);
            life.FillDensity = 80;
            // A height of 0 becomes 8, and a density of 80 is cut to 50.
            Assert.Equal(new Size(20, 8), life.FieldSize);
            Assert.Equal(50, life.FillDensity);
        }
    }
}
