/*
 * Shows a week of quarter-hour slots as a read-only DataGridView with seven day rows and 96
 * columns, and paints its own header and cell borders. Load builds the cells, sets m_bLoaded and
 * calls ResizeInternal. Every later resize and LoadOemSkin call ResizeInternal as well, which
 * shares the control's pixels among columns and rows and rewrites all header captions and styles.
 * Header clicks switch the selection mode so that whole columns or rows are selected, and each
 * selection change reaches the host through SelectionChanged. The host colours the selection with
 * ModifySelection or single cells with SetCell and reads values back with GetCell; SetCell and
 * GetCell do nothing until Load has run.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Reflection;
using VstTools;

namespace DialogInterface
{
  /// <summary>
  //  This is the schedule grid UserControl class.
  //  
  //  The look and feel of the grid is defined by this class.
  /// </summary>
  public class ScheduleGrid : UserControl
  {
    // Events.
    public event EventHandler SelectionChanged;
    /// <summary>
    /// Raises SelectionChanged with this control as sender, so the host never sees the inner grid.
    /// </summary>
    protected virtual void OnSelectionChanged(EventArgs e)
    {
      // With no subscriber the event is null and the raise is skipped.
      if (SelectionChanged != null)
      {
        SelectionChanged(this, e);
      }
    }

    // Private variables.

    // Set once the control has been loaded
    private bool m_bLoaded;
    // Designer components
    private System.ComponentModel.IContainer components;
    // The schedule grid
    private System.Windows.Forms.DataGridView Grid1;

    // Schedule grid header strings
    private string m_sShortWH = "W\\H";
    /// <summary>
    /// Corner caption and tooltip defaults, replaced by LoadOemSkin when Schedule.ini loads and
    /// shown by the next ResizeInternal.
    /// </summary>
    private string m_sLongWH = "Week \\ Hour";
    // Schedule INI file strings object
    private CIniFileTools m_oIniFile = new CIniFileTools();
    /// <summary>
    /// Holds the Global.ini strings that supply the short and long weekday names for the row
    /// headers.
    /// </summary>
    private CIniFileTools m_oIniFileGlobal = new CIniFileTools();
    // The number of columns in the schedule grid
    private int COLS = 96;
    // The pen used to draw schedule grid
    private Pen m_penGrayDash =
      new Pen(Color.DarkGray, 1) { DashPattern = new float[] { 1, 1 } };
    /// <summary>
    /// Solid pen for hour boundaries and bottom edges; the dashed pen above marks the quarter-hour
    /// lines inside an hour.
    /// </summary>
    private Pen m_penGray =
      new Pen(Color.DarkGray, 1);
    // The font shared by all header cells
    private Font m_fontHeader =
      new Font("Segoe UI", 8.25F, FontStyle.Regular);


    /// <summary>
    /// This class constructor
    /// </summary>
    public ScheduleGrid()
    {
      // Create the components
      InitializeComponent();
    }


    // ********************************************************************
    // Public and private methods
    // ********************************************************************

    /// <summary>
    /// This is a bit of Microsoft used to eliminate flicker
    /// </summary>
    //https://stackoverflow.com/questions/1610559/datagridview-flickering-on-updatesor setDoubleBuffered(dataGrid1, true)
    public static void SetDoubleBuffered(System.Windows.Forms.Control control)
    {
      // double buffering is always enabled under on Terminal server session
      // skip this because it causes slowness inGridView scrolling
      if (System.Windows.Forms.SystemInformation.TerminalServerSession)
        return;

      // DoubleBuffered is a protected property of Control, so it is set by reflection on the
      // non-public instance member.
      System.Reflection.BindingFlags binding_flags = BindingFlags.Instance | BindingFlags.NonPublic;
      typeof(System.Windows.Forms.Control).InvokeMember("DoubleBuffered", binding_flags | BindingFlags.SetProperty, null, control, new object[] { true });
    }

    /// <summary>
    /// Set up the grid when the control is loaded
    /// </summary>
    private void ScheduleGrid_Load(object sender, EventArgs e)
    {
      // Flicker free
      SetDoubleBuffered(Grid1);

      // Set the loaded flag
	    m_bLoaded = true;
      // Hide the grid
      Grid1.Visible = false;
	    // Set the instance of the grid
	    Grid1.ColumnCount = COLS;
	    // One row per weekday, indexed 0 to 6; SetCell, GetCell and the header loops all assume
	    // exactly seven rows.
	    Grid1.RowCount = 7;
	    // Set the location
	    Grid1.Location = new Point(0,0);
	    // Set the rows and columns to read only
	    for (int i = 0; i < 7; i++)
		    for (int j = 0; j < COLS; j++)
			    Grid1[j, i].ReadOnly = true;

      // Set the header border styles
      Grid1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
      // The single header borders set in InitializeComponent are turned off here because
      // Grid1_CellPainting draws its own lines.
      Grid1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
      Grid1.CellBorderStyle = DataGridViewCellBorderStyle.None;

      // Resize
      ResizeInternal();

      // Clear all selected cells
      Grid1.ClearSelection();

      // Show the grid
      Grid1.Visible = true;

    }

    /// <summary>
    /// Resize events can arrive before Load; ResizeInternal ignores those through m_bLoaded.
    /// </summary>
    private void ScheduleGrid_Resize(object sender, EventArgs e)
    {
      ResizeInternal();
    }


    /// <summary>
    /// Sizes the grid to fill the control and spreads leftover pixels one at a time over the first
    /// columns and rows, so the cells cover the whole width and height without gaps.
    /// </summary>
    private void ResizeInternal()
    {
      // Skipped until Load has created the rows and columns, because the code below indexes them.
      if (!m_bLoaded)
        return;

      // Full grid control size
      Grid1.Size = this.Size;

      // Make sure we have theme borders first thing new .net4
      Grid1.EnableHeadersVisualStyles = true; /* Change back to false at end of method */

      // Column sizes
      int TEN_WIDTH = 45;
      // The 45-pixel row header is taken off first. Example: at the default width of 656, (656 -
      // 45) / 96 = 6, which leaves a remainder of 611 - 576 = 35.
      int nColWidth = (Grid1.Width - TEN_WIDTH) / COLS;
      // Keep track of the remainder to spread it around the columns
      int nColWidthRemainder = Grid1.Width - TEN_WIDTH - nColWidth * COLS;
      // Row sizes
      int nRowHeight = Grid1.Height / 8;
      // Keep track of the remainder to spread it around the rows
      int nRowHeightRemainder = Grid1.Height - nRowHeight * 8;
      // The header row counts as one of eight equal rows. Example: a height of 361 gives 45 pixels
      // each with a remainder of 1.
      Grid1.RowHeadersWidth = TEN_WIDTH;
      // Header height can only be set while resizing is enabled; it is disabled again after the
      // loop.
      Grid1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;


      for (int i = 0; i < 8; i++)
      {
        // Index 0 is the column header, the others are the seven day rows.
        // Teach row to distribute it's remainder and update nRowHeightRemainder.
        int row = nRowHeight;
        // The first rows take one extra pixel each until the remainder is used up. In the 361
        // example, the header gets 46 and the seven day rows get 45.
        if (nRowHeightRemainder > 0)
        {
          row = row + 1;
          nRowHeightRemainder = nRowHeightRemainder - 1;
        }

        // Pass 0 sizes the column header, and passes 1 to 7 size day rows 0 to 6.
        if (i == 0)
        {
          Grid1.ColumnHeadersHeight = row;
        }
        else
        {
          Grid1.Rows[i - 1].Height = row;
        }


      }


      // If there is left over let give it to row 6.
      if (nRowHeightRemainder > 0)
      {
        Grid1.Rows[6].Height = Grid1.Rows[6].Height + nRowHeightRemainder;
      }

      // Stop them from doing anything.
      Grid1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

      // Sets the header style, stops sorting and sets the width of every column on each call,
      // because the width changes with every resize.
      for (int i = 0; i < COLS; i++)
      {
        Grid1.Columns[i].HeaderCell.Style.BackColor = Color.FromArgb(192, 192, 192);
        Grid1.Columns[i].HeaderCell.Style.ForeColor = Color.Black;
        Grid1.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        Grid1.Columns[i].HeaderCell.Style.Font = m_fontHeader;

        Grid1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;

        int col = nColWidth;
        // In the 656 example, columns 0 to 34 get 7 pixels and columns 35 to 95 get 6, for a total
        // of 611.
        if (nColWidthRemainder > 0)
        {
          col = col + 1;
          nColWidthRemainder = nColWidthRemainder - 1;
        }
        Grid1.Columns[i].Width = col;


      }

      // Do the math to get it right on the screen
      if (nColWidthRemainder > 0)
      {
        Grid1.Columns[COLS - 1].Width = Grid1.Columns[COLS - 1].Width + nColWidthRemainder;

      }


      // Keeps the row header at the 45 pixels set above.
      Grid1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;


      // Set the column header values
      for (int i = 0; i < 24; i++)
      {
        // Each hour's two digits go into the second and third quarter columns of that hour.
        // Example: hour 13 puts 1 in column 53 and 3 in column 54.
        Grid1.Columns[i * 4 + 1].HeaderCell.Value = i / 10;
        Grid1.Columns[i * 4 + 2].HeaderCell.Value = i % 10;
      }


      // Set the row header values
      for (int i = 0; i < 7; i++)
      {
        // Captions are reread on every call so that names loaded by LoadOemSkin show up at the
        // next resize.
        Grid1.Rows[i].HeaderCell.Value = m_oIniFileGlobal.GetShortWeekday(i);
        Grid1.Rows[i].HeaderCell.ToolTipText = m_oIniFileGlobal.GetLongWeekday(i);

        Grid1.Rows[i].HeaderCell.Style.BackColor = Color.FromArgb(192, 192, 192);
        Grid1.Rows[i].HeaderCell.Style.ForeColor = Color.Black;
        Grid1.Rows[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        Grid1.Rows[i].HeaderCell.Style.Font = m_fontHeader;
      }

      // Set the top left corner header value.
      Grid1.TopLeftHeaderCell.Style.BackColor = Color.FromArgb(192, 192, 192);
      // Visual styles are switched off at the end of the method so that these header colours take
      // effect.
      Grid1.TopLeftHeaderCell.Style.ForeColor = Color.Black;
      Grid1.TopLeftHeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
      Grid1.TopLeftHeaderCell.Style.Font = m_fontHeader;

      Grid1.TopLeftHeaderCell.Value = m_sShortWH;
      Grid1.TopLeftHeaderCell.ToolTipText = m_sLongWH;

      // Stop them from doing anything.
      Grid1.EnableHeadersVisualStyles = false;
    }

    // Handles all of the cell rendering for each cell in the grid
    private void Grid1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
    {
      // Reject if not loaded.
      if (!m_bLoaded)
        return;


      // The event fires for every cell. Header cells take the first branch, and data cells take
      // the second.
      Rectangle cellBounds = e.CellBounds;

      // If row and col == -1 then we are drawing the corner cell.
      // If only the column is -1 we are drawing a row header, if only the row is -1 then we are drawing a column header
      if (e.ColumnIndex == -1 && e.RowIndex > -1 ||
          e.RowIndex == -1 && e.ColumnIndex > -1 ||
          e.ColumnIndex == -1 && e.RowIndex == -1)
      {

        // Paints only the background. The text is drawn below, centred, with a black brush.
        e.PaintBackground(cellBounds, false);

        // Draw the text
        using (SolidBrush cellBrush = new SolidBrush(Color.Black))
        using (StringFormat sf = new StringFormat())
        {
          sf.Alignment = StringAlignment.Center;
          sf.LineAlignment = StringAlignment.Center;

          // It is possible to try to draw a cell value of null. In the cell headers this is a NO_OP.
          if (e.Value != null)
          {
            e.Graphics.DrawString(e.Value.ToString(), e.CellStyle.Font,
                                  cellBrush, e.CellBounds, sf);
          }
        }

        // Draw the bottom bounds
        Point lb_corner = new Point(cellBounds.Location.X,
                                    cellBounds.Location.Y + cellBounds.Height - 1);
        // The bottom line ends one pixel inside the cell so that it stays within the cell's own
        // bounds.
        Point rb_corner = new Point(cellBounds.Location.X + cellBounds.Width - 1,
                                    cellBounds.Location.Y + cellBounds.Height - 1);

        // Draw the left bound
        if (e.ColumnIndex % 4 == 0)
        {
          // Only columns whose index is a multiple of 4 get a left line, marking the start of each
          // hour. Row headers and the corner have index -1, and -1 % 4 is -1 in C#, so they never
          // get one.
          e.Graphics.DrawLine(m_penGray, cellBounds.Location, lb_corner);
        }


        e.Graphics.DrawLine(m_penGray, lb_corner, rb_corner);

        // Handled stops the grid from drawing its default header over this painting.
        e.Handled = true;
        return;
      }

      // Row and column are both not -1, so this is a normal cell.
      if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
      {
        // Draw all layers but the border layer and the content foreground.
        // https://docs.microsoft.com/en-us/dotnet/api/system.windows.forms.datagridviewpaintparts?view=netframework-4.8
        DataGridViewPaintParts paintParts =
            DataGridViewPaintParts.All ^ DataGridViewPaintParts.Border;
        // ContentForeground is also removed, so a cell's Value text is never drawn; a data cell
        // shows only its back colour, selection highlight and the lines drawn here.
        paintParts &= ~DataGridViewPaintParts.ContentForeground;

        e.Paint(e.CellBounds, paintParts);

        // Draw the left bound
        if (e.ColumnIndex % 4 == 0)
        {
          // A solid line marks the start of each hour, and the dashed pen marks the other
          // quarter-hour lines.
          e.Graphics.DrawLine(m_penGray, cellBounds.Location,
              new Point(cellBounds.Location.X, cellBounds.Location.Y + cellBounds.Height - 1));
        }
        else
        {
          e.Graphics.DrawLine(m_penGrayDash, cellBounds.Location,
              new Point(cellBounds.Location.X, cellBounds.Location.Y + cellBounds.Height - 1));
        }

        // Draw the bottom bounds
        Point lb_corner = new Point(cellBounds.Location.X,
                                    cellBounds.Location.Y + cellBounds.Height - 1);
        Point rb_corner = new Point(cellBounds.Location.X + cellBounds.Width - 1,
                                    cellBounds.Location.Y + cellBounds.Height - 1);
        e.Graphics.DrawLine(m_penGray, lb_corner, rb_corner);

        // Without Handled, the grid would repaint the cell with its default borders.
        e.Handled = true;
      }
    }




    /// <summary>
    /// Handle the mouse click in the column header. This selects all the
    /// cells within that column.
    /// </summary>
    private void Grid1_ColumnHeaderMouseClick(object sender,
                                              DataGridViewCellMouseEventArgs e)
    {
      // Clear any existing selections
      Grid1.ClearSelection();

      // Set the mode so that when they click the row, they select
      //  the cells below it, and not the row header
      for (int i = 0; i < 7; i++)
      {
        // Selects all seven day cells below the clicked hour-quarter column, replacing the
        // previous selection.
        Grid1[e.ColumnIndex, i].Selected = true;
      }

    }

    private void Grid1_MouseDown(object sender, MouseEventArgs e)
    {
      // The top-left corner of cell (0,0) separates the row header area on the left from the
      // column header area above.
      Rectangle gridCorner = Grid1.GetCellDisplayRectangle(0, 0, false);

      // Ignore clicks inside the cell area
      if (e.X >= gridCorner.X && e.Y >= gridCorner.Y)
        return;

      // A click above the cells and to the right of the row headers is in the column headers. Any
      // other click here, including one on the corner, is treated as a row header click.
      if (e.X >= gridCorner.X)
      {
        Grid1.SelectionMode = DataGridViewSelectionMode.ColumnHeaderSelect;
      }
      else
      {
        Grid1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
      }
    }

    private void Grid1_SelectionChanged(object sender, EventArgs e)
    {
      // Passes every change of the inner grid's selection on to the host, including the ones
      // caused by ClearSelection.
      OnSelectionChanged(e);
    }

    // Determine if something is selected in the schedule grid
    public bool IsSelectionEmpty()
    { return (Grid1.SelectedCells.Count <= 0); }


    // Clear the selection in the schedule grid
    public void ClearSelection()
    { Grid1.ClearSelection(); }


    // Called to change the selection in the schedule grid
    public void ModifySelection(string sText, string sToolTip,
                                Color oForeColor, Color oBackColor)
    {
      // Loop for every cell in the selection
      foreach (DataGridViewCell c in Grid1.SelectedCells)
      {
        // Value is stored for GetCell but is not painted, because CellPainting leaves out the
        // content foreground.
        c.Value = sText;
        c.Style.BackColor = oBackColor;
        c.Style.ForeColor = oForeColor;
        c.ToolTipText = sToolTip;
      }
    }


    // Set a particular cell in a day
    public void SetCell(int nCol, int nRow, string sText,
                        string sToolTip, Color oForeColor, Color oBackColor)
    {
      // Do the check on the column and row and the loaded state of the control
      if ((nCol < 0) || (nCol >= COLS) || (nRow < 0) || (nRow >= 7) || (m_bLoaded != true))
        return;

      // Modify it
      Grid1[nCol, nRow].Value = sText;
      // A style set on the cell itself overrides the grid's defaults, so only this cell changes
      // colour.
      Grid1[nCol, nRow].Style.BackColor = oBackColor;
      Grid1[nCol, nRow].Style.ForeColor = oForeColor;
      Grid1[nCol, nRow].ToolTipText = sToolTip;
    }


    // Get a cell to determine what to do with it
    public string GetCell(int nCol, int nRow)
    {
      // Do the check on the column and row and the loaded state of the control
      if ((nCol < 0) || (nCol >= COLS) || (nRow < 0) || (nRow >= 7) || (m_bLoaded != true))
        return null;

      // Return it
      object oValue = Grid1[nCol, nRow].Value;
      // Returns null both for an empty cell and for out-of-range or not-yet-loaded input.
      return (oValue == null) ? null : oValue.ToString();
    }


    // Called to load a new skin on the schedule control
    public void LoadOemSkin(string oPath, string sLang)
    {
      // Set when either file loads, so that the headers are rebuilt once at the end.
      bool bUpdateSchedule = false;

      // Load the global strings
      if (m_oIniFileGlobal.SetNewPathAndFileName(oPath,
                                         @"\Captions\" + sLang + @"\",
                                         "Global.ini") == true)
      {
        // Weekday names come from Global.ini in the Captions folder for the given language.
        m_oIniFileGlobal.ReadCalendarStrings();
        bUpdateSchedule = true;
      }

      // Load the strings
      if (m_oIniFile.SetNewPathAndFileName(oPath,
                                           @"\Captions\" + sLang + @"\",
                                           "Schedule.ini") == true)
      {
        // Do the normal controls
        m_oIniFile.LoadOemStringsFromTag(this.Controls);

        // Read the day headers
        m_sShortWH = m_oIniFile.Read("LABELS", "LB_GRID_WEEK_HOUR", "W\\H");
        // Both captions fall back to the built-in defaults when a key is missing.
        m_sLongWH = m_oIniFile.Read("LABELS", "LB_GRID_LONG_WEEK_HOUR", "Week \\ Hour");

        // The new captions only appear once ResizeInternal runs. Before Load, that call returns at
        // once and Load shows them later.
        bUpdateSchedule = true;
      }

      // Only update the schedule if necessary
      if (bUpdateSchedule)
        ResizeInternal();
    }


    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Only the designer container is disposed here; base.Dispose then disposes the child
      // controls, including Grid1.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }


    /// <summary>
    /// Create and lay out the child controls
    /// </summary>
    private void InitializeComponent()
    {
      this.Grid1 = new System.Windows.Forms.DataGridView();
      ((System.ComponentModel.ISupportInitialize)(this.Grid1)).BeginInit();
      this.SuspendLayout();
      // 
      // Grid1
      // 
      this.Grid1.AllowUserToAddRows = false;
      this.Grid1.AllowUserToDeleteRows = false;
      this.Grid1.AllowUserToResizeColumns = false;
      this.Grid1.AllowUserToResizeRows = false;
      this.Grid1.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.Grid1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
      this.Grid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.Grid1.Location = new System.Drawing.Point(3, 3);
      this.Grid1.Name = "Grid1";
      this.Grid1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
      this.Grid1.ScrollBars = System.Windows.Forms.ScrollBars.None;
      this.Grid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
      this.Grid1.Size = new System.Drawing.Size(621, 268);
      this.Grid1.TabIndex = 0;
      this.Grid1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.Grid1_CellPainting);
      this.Grid1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.Grid1_ColumnHeaderMouseClick);
      this.Grid1.SelectionChanged += new System.EventHandler(this.Grid1_SelectionChanged);
      this.Grid1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Grid1_MouseDown);
      // 
      // ScheduleGrid
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.Controls.Add(this.Grid1);
      this.DoubleBuffered = true;
      this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Name = "ScheduleGrid";
      this.Size = new System.Drawing.Size(656, 361);
      this.Load += new System.EventHandler(this.ScheduleGrid_Load);
      this.Resize += new System.EventHandler(this.ScheduleGrid_Resize);
      ((System.ComponentModel.ISupportInitialize)(this.Grid1)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
