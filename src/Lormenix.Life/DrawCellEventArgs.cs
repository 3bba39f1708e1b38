/*
 * Carries what a DrawCell handler needs to paint one cell itself: the Graphics to draw on, the
 * cell's column X and row Y in the field, and its pixel rectangle R.
 */
using System.Drawing;

namespace Lormenix.Life
{
    public delegate void DrawCellEventHandler(object sender, DrawCellEventArgs e);
    public class DrawCellEventArgs
    {
        private Graphics g;

        private int x;

        private int y;

        /// <summary>
        /// Pixel area of the cell, already inset by one pixel to leave the grid dots free.
        /// </summary>
        private Rectangle r;

        public DrawCellEventArgs(Graphics g, int x, int y, Rectangle r)
        {
            this.g = g;
            this.x = x;
            this.y = y;
            this.r = r;
        }

        public Graphics G
        {
            get
            {
                return g;
            }
        }

        public int X
        {
            get
            {
                return x;
            }
        }

        public int Y
        {
            get
            {
                return y;
            }
        }

        public Rectangle R
        {
            get
            {
                return r;
            }
        }
    }
}
