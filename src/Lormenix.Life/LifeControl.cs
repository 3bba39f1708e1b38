/*
 * A Windows Forms control that runs Conway's Game of Life on a grid of cells, draws it and lets
 * the user toggle cells with the mouse. Each cell holds two states: ResetCells writes every cell's
 * NextState from its neighbours' CurState, then UpdateNext copies NextState back into CurState, so
 * a generation is computed from one consistent snapshot. Painting and GetCell read NextState, so
 * dying cells can be shown in their own colours while the rules already treat them as dead.
 * Resizing the field or calling Clear replaces the cell array, and each change to the field raises
 * LifeChange with the kind of change.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Lormenix.Life
{
    public enum CellShape { Square, Circle, CustomDraw }
    public enum CellState { Dead, Loneliness, Overcrowding, Survive }

    [Designer(typeof(Lormenix.Life.LifeControlDesigner))]
    [ToolboxBitmap(typeof(Lormenix.Life.LifeControl))]
    public class LifeControl : UserControl
    {
        /// <summary>
        /// defFillDensity is also the upper bound enforced by the FillDensity setter, and
        /// defFieldSizeStr must match defFieldSize for the designer's DefaultValue.
        /// </summary>
        private const int defFieldSize = 16;
        private const string defFieldSizeStr = "16,16";
        private const int defCellSize = 16;
        private const int defFillDensity = 50;

        /// <summary>
        /// When true the field wraps at its edges, so opposite columns and rows count as
        /// neighbours.
        /// </summary>
        private bool closed = true;
        private Size fieldSize = new Size(defFieldSize, defFieldSize);
        private int cellSize = defCellSize;
        private bool showGrid = true;
        private bool showDying = true;
        /// <summary>
        /// 0 disables random births; otherwise each cell has a 1 in randomLife chance per
        /// generation.
        /// </summary>
        private int randomLife;
        private CellShape cellShape;
        private int fillDensity = defFillDensity;

        /// <summary>
        /// Counts from 1; Fill and Clear reset it and NextGeneration advances it.
        /// </summary>
        private int generation = 1;

        /// <summary>
        /// Indexed [x, y] and sized to fieldSize, which the FieldSize setter and Clear keep in
        /// step. A new array starts with every cell Dead, since Dead is the zero value of
        /// CellState.
        /// </summary>
        private Cell[,] cells = new Cell[defFieldSize, defFieldSize];

        /// <summary>
        /// Only suppresses drawing of the grid dots; cells are still painted while locked.
        /// </summary>
        private bool locked = false;

        /// <summary>
        /// Last cell toggled by the mouse, so dragging within one cell toggles it only once.
        /// </summary>
        private int oldCellX;
        private int oldCellY;

        private Color colorBackground = Color.Black;
        private Color colorGrid = Color.Silver;
        private Color colorLoneliness = Color.Gray;
        private Color colorOvercrowding = Color.White;
        private Color colorSurvive = Color.Silver;

        /// <summary>
        /// CalculateSize sizes the control from the default 16x16 field of 16-pixel cells, giving
        /// 257 by 257 pixels. Double buffering keeps full repaints from flickering, and assigning
        /// FillDensity runs its clamping setter.
        /// </summary>
        public LifeControl()
        {
            SuspendLayout();
            AutoScaleMode = AutoScaleMode.None;
            this.Name = "LifeControl";
            BackColor = Color.Black;
            CalculateSize();
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            ResumeLayout(false);
            FillDensity = defFillDensity;
        }

        #region Public Methods

        /// <summary>
        /// Returns the displayed state, which can be Loneliness or Overcrowding for a cell that is
        /// dying.
        /// </summary>
        public CellState GetCell(int X, int Y)
        {
            return cells[X, Y].NextState;
        }

        /// <summary>
        /// Writes both states, so the value is displayed and also counted by the next generation;
        /// when the state is already the same nothing is repainted and no event fires.
        /// </summary>
        public void SetCell(int X, int Y, CellState State)
        {
            if (State != cells[X, Y].NextState)
            {
                cells[X, Y].NextState = State;
                cells[X, Y].CurState = State;
                Invalidate();
                OnLifeChange(LifeEvent.Cell);
            }
        }
       
        /// <summary>
        /// Hides the grid until Unlock, which repaints.
        /// </summary>
        public void Lock()
        {
            locked = true;
        }

        public void Unlock()
        {
            locked = false;
            Invalidate();
        }

        /// <summary>
        /// Sets each cell alive with probability fillDensity percent: Rnd.Next(100) returns 0 to
        /// 99, so at the maximum density of 50 the values 0 to 49, half of them, give a live cell.
        /// Both states are written so the fill is shown at once and used by the next generation.
        /// </summary>
        public void Fill()
        {
            Random Rnd = new Random();
            for (int y = 0; y < FieldSize.Height; y++)
            {
                for (int x = 0; x < FieldSize.Width; x++)
                {
                    if (fillDensity > 0)
                    {
                        if (Rnd.Next(100) < fillDensity)
                            cells[x, y].CurState = CellState.Survive;
                        else
                            cells[x, y].CurState = CellState.Dead;
                    }
                    else
                        cells[x, y].CurState = CellState.Dead;
                    cells[x, y].NextState = cells[x, y].CurState;
                }
            }
            Invalidate();
            generation = 1;
            OnLifeChange(LifeEvent.Fill);
        }

        /// <summary>
        /// Replacing the array makes every cell Dead in both states; the generation counter then
        /// restarts at 1.
        /// </summary>
        public void Clear()
        {
            cells = new Cell[FieldSize.Width, FieldSize.Height];
            for (int y = 0; y < FieldSize.Height; y++)
            {
                for (int x = 0; x < FieldSize.Width; x++)
                {
                    Invalidate();
                }
            }
            generation = 1;
            OnLifeChange(LifeEvent.Clear);
        }

        /// <summary>
        /// ResetCells must run before UpdateNext: it reads only CurState while writing NextState,
        /// so every cell's fate comes from the same generation. Invalidate only queues a repaint,
        /// which runs after UpdateNext has finished.
        /// </summary>
        public void NextGeneration()
        {
            ResetCells();
            Invalidate();
            UpdateNext();
            generation++;
            OnLifeChange(LifeEvent.Next);
        }

        #endregion

        #region Control behaviour

        /// <summary>
        /// Raises Init once the control is loaded, so handlers can read the starting field.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            OnLifeChange(LifeEvent.Init);
        }

        /// <summary>
        /// A click always toggles the cell under the pointer, even the one toggled last.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            InvertCell(e.X, e.Y, false);
        }

        /// <summary>
        /// Dragging with the left button toggles each newly entered cell once.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
                InvertCell(e.X, e.Y, true);
        }

        /// <summary>
        /// RedrawAll is true, so every cell is drawn whether or not its state changed.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawCells(e.Graphics, true);
        }

        #endregion

        #region Custom inheritable methods

        /// <summary>
        /// Draws one cell when its two states differ or RedrawAll is set. The rectangle starts one
        /// pixel right and down and is one pixel smaller than cellSize, leaving the grid dots
        /// uncovered: with cellSize 16, cell (2, 0) fills 15x15 pixels from (33, 1). In CustomDraw
        /// mode all painting is left to DrawCell handlers, and nothing is drawn without one.
        /// </summary>
        protected virtual void DrawSingleCell(Graphics g, int X, int Y, bool RedrawAll)
        {

            if ((cells[X, Y].NextState != cells[X, Y].CurState) || RedrawAll)
            {
                int CX = X * cellSize;
                int CY = Y * cellSize;
                Rectangle rect = new Rectangle(CX + 1, CY + 1, cellSize - 1, cellSize - 1);

                if (cellShape == CellShape.CustomDraw)
                {
                    if (DrawCell != null) DrawCell(this, new DrawCellEventArgs(g, X, Y, rect));
                }
                else
                {
                    // Dead cells, and dying cells while showDying is off, keep the background
                    // colour.
                    SolidBrush brush = new SolidBrush(colorBackground);
                    switch (cells[X, Y].NextState)
                    {
                        case CellState.Survive:
                            brush.Color = colorSurvive;
                            break;
                        case CellState.Loneliness:
                            if (showDying)
                                brush.Color = colorLoneliness;
                            break;
                        case CellState.Overcrowding:
                            if (showDying)
                                brush.Color = colorOvercrowding;
                            break;
                    }
                    switch (cellShape)
                    {
                        case CellShape.Square:
                            g.FillRectangle(brush, rect);
                            break;
                        case CellShape.Circle:
                            g.FillEllipse(brush, rect);
                            break;
                    }
                    brush.Dispose();
                }
            }
        }

        /// <summary>
        /// The grid is one dot at each cell corner, (Width + 1) x (Height + 1) single pixels at
        /// multiples of cellSize, which the inset cell rectangles never cover. Cells are drawn
        /// after the grid, row by row.
        /// </summary>
        protected virtual void DrawCells(Graphics g, bool RedrawAll)
        {
            if (!locked && showGrid)
            {
                Brush GridBrush = new SolidBrush(colorGrid);
                for (int a = 0; (a < fieldSize.Height + 1); a++)
                {
                    int CY = a * cellSize;
                    for (int b = 0; (b < fieldSize.Width + 1); b++)
                    {
                        int CX = b * cellSize;
                        g.FillRectangle(GridBrush, CX, CY, 1, 1);
                    }
                }
                GridBrush.Dispose();
            }
            for (int y = 0; y < fieldSize.Height; y++)
            {
                for (int x = 0; x < fieldSize.Width; x++)
                {
                    DrawSingleCell(g, x, y, RedrawAll);
                }
            }
        }

        /// <summary>
        /// Raises LifeChange when a handler is attached; derived classes can override it to react
        /// to each kind of change.
        /// </summary>
        protected virtual void OnLifeChange(LifeEvent le)
        {
            if (LifeChange != null) LifeChange(this, new LifeChangeEventArgs(le));
        }

        #endregion

        #region Private functions

        /// <summary>
        /// Converts pixel coordinates to a cell by integer division: with cellSize 16, pixel (35,
        /// 70) is cell (2, 4). X and Y are tested for being negative because division truncates
        /// toward zero, which would map pixels -1 to -15 onto column or row 0. With CheckCell set,
        /// the cell last toggled is skipped.
        /// </summary>
        private void InvertCell(int X, int Y, bool CheckCell)
        {
            int tx = X / cellSize;
            int ty = Y / cellSize;
            if (X >= 0 && tx < fieldSize.Width && Y >= 0 && ty < fieldSize.Height)
            {
                if (!CheckCell || oldCellX != tx || oldCellY != ty)
                {
                    oldCellX = tx;
                    oldCellY = ty;
                    // Any state other than Survive, dying states included, becomes Survive;
                    // Survive becomes Dead.
                    if (cells[tx, ty].NextState != CellState.Survive)
                    {
                        cells[tx, ty].NextState = CellState.Survive;
                    }
                    else
                    {
                        cells[tx, ty].NextState = CellState.Dead;
                    }
                    cells[tx, ty].CurState = cells[tx, ty].NextState;
                    // Invalidates just this cell's area, so only those pixels are repainted.
                    Rectangle r = new Rectangle(tx * cellSize, ty * cellSize, cellSize, cellSize);
                    Invalidate(r);
                    OnLifeChange(LifeEvent.Cell);
                }
            }
        }

        /// <summary>
        /// Counts live neighbours, 0 to 8, among the eight cells around (X, Y), reading only
        /// CurState so dying cells count as dead. In the closed field out-of-range coordinates wrap
        /// to the opposite edge: on a 16-wide field column -1 becomes 15 and column 16 becomes 0.
        /// </summary>
        private int NeighboursCount(int X, int Y)
        {
            int Result = 0;
            if (closed)
            {
                for (int a = X - 1; a <= X + 1; a++)
                {
                    for (int b = Y - 1; b <= Y + 1; b++)
                    {
                        int nx = a, ny = b;
                        if (nx < 0) nx = fieldSize.Width - 1;
                        if (nx > fieldSize.Width - 1) nx = 0;
                        if (ny < 0) ny = fieldSize.Height - 1;
                        if (ny > fieldSize.Height - 1) ny = 0;
                        // After wrapping the bounds test always passes; the cell itself is
                        // excluded by comparing coordinates.
                        if (((nx >= 0) && (ny >= 0) && (nx < fieldSize.Width) && (ny < fieldSize.Height)
                            && ((nx != X) || (ny != Y)))
                            && ((cells[nx, ny].CurState == CellState.Survive)))
                            Result++;
                    }
                }
            }
            else
            {
                // Open field: positions beyond the edges are simply not counted.
                for (int a = X - 1; a <= X + 1; a++)
                {
                    for (int b = Y - 1; b <= Y + 1; b++)
                    {
                        if (a >= 0 && b >= 0 && a < fieldSize.Width && b < fieldSize.Height)
                        {
                            if (((a != X) || (b != Y)) && ((cells[a, b].CurState == CellState.Survive)))
                                Result++;
                        }
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// Applies the Life rules to each cell, writing only NextState. Three neighbours give
        /// Survive and two keep a live cell alive; a live cell with 0 or 1 neighbours becomes
        /// Loneliness and with 4 or more Overcrowding; every other cell becomes Dead. Dying states
        /// are not Survive, so next generation they count as dead and turn Dead unless born again.
        /// </summary>
        private void ResetCells()
        {
            Random Rnd = new Random();
            for (int y = 0; y < fieldSize.Height; y++)
            {
                for (int x = 0; x < fieldSize.Width; x++)
                {
                    switch (NeighboursCount(x, y))
                    {
                        case 2:
                            if (cells[x, y].CurState == CellState.Survive)
                                cells[x, y].NextState = cells[x, y].CurState;
                            else
                                cells[x, y].NextState = CellState.Dead;
                            break;
                        case 3:
                            cells[x, y].NextState = CellState.Survive;
                            break;
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                            if (cells[x, y].CurState == CellState.Survive)
                                cells[x, y].NextState = CellState.Overcrowding;
                            else
                                cells[x, y].NextState = CellState.Dead;
                            break;
                        case 0:
                        case 1:
                            if (cells[x, y].CurState == CellState.Survive)
                                cells[x, y].NextState = CellState.Loneliness;
                            else
                                cells[x, y].NextState = CellState.Dead;
                            break;
                    }
                    // Random birth overrides the rules: Rnd.Next(randomLife) is 0 with chance
                    // 1/randomLife, so RandomLife 1 makes every cell live and 10 about one cell in
                    // ten.
                    if ((randomLife > 0) && (Rnd.Next(randomLife) == 0))
                        cells[x, y].NextState = CellState.Survive;
                }
            }
        }

        /// <summary>
        /// Commits the computed generation; dying states also become CurState, where
        /// NeighboursCount treats them as dead.
        /// </summary>
        private void UpdateNext()
        {
            for (int y = 0; y < fieldSize.Height; y++)
            {
                for (int x = 0; x < fieldSize.Width; x++)
                {
                    cells[x, y].CurState = cells[x, y].NextState;
                }
            }
        }

        /// <summary>
        /// The extra pixel holds the last row and column of grid dots: a 16x16 field of 16-pixel
        /// cells needs 257x257.
        /// </summary>
        private void CalculateSize()
        {
            Size = new Size((fieldSize.Width * cellSize) + 1, (fieldSize.Height * cellSize) + 1);
            Invalidate();
        }

        #endregion

        #region Properties

        [Category("Life"), Description("Background color"), DefaultValue(typeof(Color), "Black")]
        public Color ColorBackground
        {
            get { return colorBackground; }
            // BackColor is kept in step so the control's own background painting matches the
            // dead-cell colour.
            set
            {
                colorBackground = value;
                BackColor = colorBackground;
                Invalidate();
            }
        }

        [Category("Life"), Description("Grid color"), DefaultValue(typeof(Color), "Silver")]
        public Color ColorGrid
        {
            get { return colorGrid; }
            set
            {
                colorGrid = value;
                Invalidate();
            }
        }

        [Category("Life"), Description("Loneliness cell color"), DefaultValue(typeof(Color), "Gray")]
        public Color ColorLoneliness
        {
            get { return colorLoneliness; }
            set
            {
                colorLoneliness = value;
                Invalidate();
            }
        }

        [Category("Life"), Description("Overcrowding cell color"), DefaultValue(typeof(Color), "White")]
        public Color ColorOvercrowding
        {
            get { return colorOvercrowding; }
            set
            {
                colorOvercrowding = value;
                Invalidate();
            }
        }

        [Category("Life"), Description("Survive cell color"), DefaultValue(typeof(Color), "Silver")]
        public Color ColorSurvive
        {
            get { return colorSurvive; }
            set
            {
                colorSurvive = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Read by NeighboursCount, so a change takes effect at the next generation without a
        /// repaint or event.
        /// </summary>
        [Category("Life"), Description("Closes the Life surface by the cross sides"), DefaultValue(true)]
        public bool Closed
        {
            get { return closed; }
            set { closed = value; }
        }

        [Category("Life"), Description("Size of Life field in cells"), DefaultValue(typeof(Size), defFieldSizeStr)]
        public Size FieldSize
        {
            get { return fieldSize; }
            // Clamped to at least 8x8. A real change discards all cells, resizes the control and
            // raises Resize; assigning the current size keeps the field.
            set
            {
                if (value.Width < 8) value.Width = 8;
                if (value.Height < 8) value.Height = 8;
                if (fieldSize.Width != value.Width || fieldSize.Height != value.Height)
                {
                    fieldSize = value;
                    cells = new Cell[fieldSize.Width, fieldSize.Height];
                    CalculateSize();
                    OnLifeChange(LifeEvent.Resize);
                }
            }
        }

        [Category("Life"), Description("Size of Life cell"), DefaultValue(defCellSize)]
        public int CellSize
        {
            get { return cellSize; }
            // The cells are kept; only the control's pixel size and painting change.
            set
            {
                if (cellSize != value)
                {
                    cellSize = value;
                    CalculateSize();
                    OnLifeChange(LifeEvent.Resize);
                }
            }
        }

        [Category("Life"), Description("Random life chance, value can be 0 or more. 0 means no random life, all other values mean 1/RandomLife chance for each cell."), DefaultValue(0)]
        public int RandomLife
        {
            get { return randomLife; }
            // Negative values are stored as 0.
            set { if (value < 0) value = 0; randomLife = value; }
        }

        [Category("Life"), Description("Cell shape. Standard shape can be square and circle, csCustomDraw enables DrawCell event."), DefaultValue(CellShape.Square)]
        public CellShape CellShape
        {
            get { return cellShape; }
            set { cellShape = value; Invalidate(); }
        }

        [Category("Life"), Description("Shows and hides the Life field coordinate grid."), DefaultValue(true)]
        public bool ShowGrid
        {
            get { return showGrid; }
            set { showGrid = value; Invalidate(); }
        }

        [Category("Life"), Description("Enables drawing of dying cells."), DefaultValue(true)]
        public bool ShowDying
        {
            get { return showDying; }
            set { showDying = value; Invalidate(); }
        }

        [Category("Life"), Description("Relative density of random filling of Life field in percents. Can be between 0 and 50."), DefaultValue(defFillDensity)]
        public int FillDensity
        {
            get { return fillDensity; }
            // Clamped to 0 through defFillDensity, which is 50.
            set { if (value < 0) value = 0; if (value > defFillDensity) value = defFillDensity; fillDensity = value; }
        }

        [Browsable(false)]
        public int TotalCellCount
        {
            get { return FieldSize.Width * FieldSize.Height; }
        }

        [Browsable(false)]
        public int SurviveCellCount
        {
            // Counts cells whose displayed state is Survive, scanning the whole field on every
            // read.
            get
            {
                int res = 0;
                for (int y = 0; y < fieldSize.Height; y++)
                {
                    for (int x = 0; x < fieldSize.Width; x++)
                    {
                        if (cells[x, y].NextState == CellState.Survive)
                            res++;
                    }
                }
                return res;
            }
        }

        [Browsable(false)]
        public int Generation
        {
            get { return generation; }
        }

        /// <summary>
        /// Percentage of live cells: 64 of 256 gives 25.
        /// </summary>
        [Browsable(false)]
        public float SurviveDensity
        {
            get { return (SurviveCellCount * 100f) / TotalCellCount; }
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised for each drawn cell, only when CellShape is CustomDraw.
        /// </summary>
        [Category("Life"), Description("Event for custom cell drawing.")]
        public event DrawCellEventHandler DrawCell;

        [Category("Life"), Description("Fires when Life's field is changed.")]
        public event LifeChangeEventHandler LifeChange;

        #endregion

        #region Cell type implementation

        /// <summary>
        /// CurState is what the rules read; NextState is what is displayed and returned by GetCell.
        /// Every writer sets both together except ResetCells, so they differ only until UpdateNext
        /// runs.
        /// </summary>
        internal struct Cell
        {
            public CellState CurState;
            public CellState NextState;
        }
        #endregion

    }

    #region Custom designer
    /// <summary>
    /// Hides inherited properties and events from the designer so the Life settings stand out; Size
    /// is hidden because CalculateSize derives it from FieldSize and CellSize, and BackColor
    /// because ColorBackground sets it.
    /// </summary>
    internal class LifeControlDesigner : System.Windows.Forms.Design.ControlDesigner
    {
        protected override void PostFilterEvents(IDictionary events)
        {
            events.Remove("Scroll");
            events.Remove("AutoSizeChanged");
            events.Remove("BackColorChanged");
            events.Remove("BackgroundImageChanged");
            events.Remove("BackgroundImageLayoutChanged");
            events.Remove("FontChanged");
            events.Remove("ForeColorChanged");
            events.Remove("RightToLeftChanged");
            base.PostFilterEvents(events);
        }
        protected override void PostFilterProperties(IDictionary properties)
        {
            properties.Remove("BackColor");
            properties.Remove("BackgroundImage");
            properties.Remove("BackgroundImageLayout");
            properties.Remove("Font");
            properties.Remove("ForeColor");
            properties.Remove("RightToLeft");
            properties.Remove("UseWaitCursor");
            properties.Remove("AutoScroll");
            properties.Remove("AutoScrollMinSize");
            properties.Remove("AutoScrollMargins");
            properties.Remove("AutoSize");
            properties.Remove("AutoSizeMode");
            properties.Remove("AutoScroll");
            properties.Remove("AutoScrollMargin");
            properties.Remove("AutoScrollMinSize");
            properties.Remove("MaximumSize");
            properties.Remove("MinimumSize");
            properties.Remove("Size");
            base.PostFilterProperties(properties);
        }
    }
    #endregion
}
