/*
 * Shows a project plan as a task grid on the left and a Gantt-style bar chart on the right, where
 * each bar is drawn level with its task's grid row. ShowProjectPlan or ShowProjectPlanWithBaseline
 * stores the plan and resets the chart's left edge to the plan start. It then fills the grid
 * through LoadProjectToGrid, which calls UpdateGrid; UpdateGrid sets the scroll range and
 * invalidates the chart, so pnlChart_Paint redraws the header, bars, dependency arrows and today
 * line. Zoom level and splitter distance are also kept in static fields, so a newly loaded
 * instance reuses the last values. Selecting rows in the grid, or clicking a row band on the
 * chart, rebuilds SelectedTasks and raises TaskSelectionChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Entrepreneur.World;

namespace Entrepreneur.UI.Project
{
    public partial class ProjectChartControl : UserControl
    {
        /// <summary>
        /// Shared by every instance; the zoom menu handlers write it and Load reads it. Paint
        /// understands only 1 (days), 5 (weeks) and 25 (months).
        /// </summary>
        private static int ZOOM = 1;
        /// <summary>
        /// Shared by every instance; SplitterMoved records it only while the control is visible,
        /// and Load applies it.
        /// </summary>
        private static int SPLITTER_DIST = 238;

        private ProjectPlan MyPlan;
        private ProjectPlan BaseLine;
        /// <summary>
        /// Date drawn at x = 0 of the chart; any date's x is its whole days after this date times
        /// the per-day width.
        /// </summary>
        private DateTime CurrentDate;
        public List<ProjectTask> SelectedTasks = new List<ProjectTask>();
        private int Zoom = ZOOM;
        /// <summary>
        /// Rectangles of the current-plan bars, rebuilt on every paint in grid row order;
        /// GetBarPosition reads it at TaskID - 1.
        /// </summary>
        private List<Rectangle> TaskPositions = new List<Rectangle>();

        public event EventHandler TaskSelectionChanged;

        public ProjectChartControl()
        {
            InitializeComponent();
        }

        public void ShowProjectPlan(ProjectPlan plan)
        {
            ShowProjectPlanWithBaseline(plan, null);
        }
        /// <summary>
        /// baseLine may be null, but plan is dereferenced at once. Scroll steps follow Zoom; at
        /// zoom 1 a small step is 1 day and a large step is 10.
        /// </summary>
        public void ShowProjectPlanWithBaseline(ProjectPlan plan, ProjectPlan baseLine)
        {
            MyPlan = plan;
            BaseLine = baseLine;
            CurrentDate = plan.StartDate;

            this.SelectedTasks.Clear();

            LoadProjectToGrid();

            this.scrHorizontal.SmallChange = this.Zoom;
            this.scrHorizontal.LargeChange = this.Zoom * 10;
        }
        public void UpdateProjectPlan()
        {
            UpdateGrid();
        }

        /// <summary>
        /// Rewrites the computed columns of rows that already exist. For example, one named
        /// employee plus two null Responsibles entries gives that name followed by ",2 person".
        /// Tasks with nobody assigned get an empty string.
        /// </summary>
        private void UpdateGrid()
        {
            if (MyPlan == null)
                return;

            foreach (DataGridViewRow row in gridTasks.Rows)
            {
                ProjectTask task = (ProjectTask)row.Tag;
                row.Cells["colDuration"].Value = String.Format("{0}d", task.RemainingWorkDays());
                row.Cells["colStart"].Value = task.StartDate.ToShortDateString();
                row.Cells["colFinish"].Value = task.EndDate().ToShortDateString();
                string resources = "";
                if (task.AnybodyAssigned())
                {
                    int unassigned = 0;
                    foreach (Employee e in task.Responsibles)
                    {
                        if (e != null)
                        {
                            if (resources != "") resources += ",";
                            resources += e.Name;
                        }
                        else
                            unassigned++;
                    }
                    if (unassigned > 0)
                    {
                        if (resources != "") resources += ",";
                        resources += String.Format("{0} person", unassigned);
                    }
                }
                    

                row.Cells["colResources"].Value = resources;
            }
            // The range is the plan span in days plus 7. A 30-day plan gives Maximum 37; with
            // LargeChange 10, the scrollbar thumb can reach at most 37 - 10 + 1 = 28.
            this.scrHorizontal.Maximum = new TimeSpan(MyPlan.EndDate().Ticks - MyPlan.StartDate.Ticks).Days + 7;
            pnlChart.Invalidate();
        }

        private void LoadProjectToGrid()
        {
            this.gridTasks.Rows.Clear();
            if (MyPlan == null) return;

            // Header cells get 1-based row numbers, although the designer hides row headers.
            int rownum=1;
            foreach (ProjectTask t in MyPlan.GetTasks())
            {
                this.gridTasks.Rows.Add();
                DataGridViewRow row = this.gridTasks.Rows[this.gridTasks.Rows.Count-1];
                row.Selected = false;
                row.Tag = t;
                row.HeaderCell.Value = rownum.ToString();

                if (t.IsReady())
                    row.Cells["colIcon"].Value = this.imgTaskIcons.Images[0];
                else
                    row.Cells["colIcon"].Value = new Bitmap(1, 1);
                row.Cells["colName"].Value = t.Name;
                // PercentReady is a fraction; 0.375 becomes "38%".
                row.Cells["colReady"].Value = (t.PercentReady() * 100).ToString("0") + "%";

                rownum++;
            }
            // A scroll value is a day offset from the plan start, so Minimum -10 lets the view
            // begin 10 days early, and Value 0 puts the plan start at the left edge.
            this.scrHorizontal.Minimum = -10;
            this.scrHorizontal.Value = 0;

            this.spltMain.SplitterDistance = this.gridTasks.Right;
            // The % column appears only once the plan's start is on or before the game's current
            // day.
            colReady.Visible = MyPlan.StartDate <= Game.Today;

            UpdateGrid();
        }

        /// <summary>
        /// dayWidth is half the header height: 40 / 2 gives 20 px per day column at day zoom. The
        /// top header half carries date labels and the bottom half carries per-column names.
        /// </summary>
        private void pnlChart_Paint(object sender, PaintEventArgs e)
        {
            TaskPositions.Clear();
            if (MyPlan == null) return;

            Brush back = new SolidBrush(this.gridTasks.ColumnHeadersDefaultCellStyle.BackColor);
            e.Graphics.FillRectangle(back, 0, 0, pnlChart.Width, gridTasks.ColumnHeadersHeight);
            using (Brush fill = new SolidBrush(this.BackColor))
                e.Graphics.FillRectangle(fill, 0, this.gridTasks.ColumnHeadersHeight, this.Width, this.Height);
            float dayWidth = this.gridTasks.ColumnHeadersHeight / 2;

            float dateWidth = dayWidth;
            DateTime lastDate = CurrentDate;
            string dateFormat = Application.CurrentCulture.DateTimeFormat.ShortDatePattern;
            dateFormat = "yyyy.MMMdd";
            Brush nonworkBrush = new SolidBrush(this.gridTasks.ColumnHeadersDefaultCellStyle.BackColor);
            Brush foreBrush = new SolidBrush(this.ForeColor);
            string headFormat = "ddd";
            int headersChars = 2;
            // At week zoom each 20 px column spans 7 days, so one day is 20/7 px and drawing
            // starts at the preceding Monday. At month zoom one day is 20/30 px and drawing starts
            // on the 1st of the month.
            if (Zoom == 5)
            {
                headFormat = "dd";
                dateFormat = "yyyy.MMM";
                dateWidth = dayWidth / 7;
                while (lastDate.DayOfWeek != DayOfWeek.Monday) lastDate = lastDate.AddDays(-1);
            }
            else if (Zoom == 25)
            {
                headFormat = "MMMM";
                dateFormat = "yyyy";
                dateWidth = dayWidth / 30;
                lastDate = new DateTime(lastDate.Year, lastDate.Month, 1);
            }
            // x of the game's current day; it is negative when that day is before CurrentDate, and
            // then no line is drawn.
            float todayLine = new TimeSpan(Game.Today.Ticks - this.CurrentDate.Ticks).Days * dateWidth;
            // Starts at or left of 0 because lastDate may have been moved back. At week zoom, a
            // Wednesday CurrentDate moves lastDate to Monday and gives -2 * 20/7 ≈ -5.7.
            float currentX = -new TimeSpan(this.CurrentDate.Ticks - lastDate.Ticks).Days * dateWidth;
            int columnHeadersHeight_2 = gridTasks.ColumnHeadersHeight / 2;
            while (currentX < this.Width)
            {
                // Column labels are cut to two characters: "ddd" gives "MON", shown as "MO".
                string day = lastDate.ToString(headFormat).ToUpper();
                if (day.Length > headersChars)
                    day = day.Substring(0, headersChars);
                e.Graphics.DrawString(day, this.Font, foreBrush, currentX, columnHeadersHeight_2);
                if (Zoom == 1)
                {
                    if (lastDate.DayOfWeek == DayOfWeek.Saturday || lastDate.DayOfWeek == DayOfWeek.Sunday)
                        e.Graphics.FillRectangle(nonworkBrush, currentX, 2 * columnHeadersHeight_2, dayWidth, this.Height);
                }

                // Full-height lines with a date label mark the culture's first day of the week at
                // day zoom, a month's first week at week zoom, and January at month zoom. Other
                // columns get only a tick in the lower header half.
                if (((Zoom == 1 && lastDate.DayOfWeek == Application.CurrentCulture.DateTimeFormat.FirstDayOfWeek) ||
                    (Zoom == 5 && lastDate.Day <= 7) ||
                    (Zoom == 25 && lastDate.Month == 1)))
                {
                    e.Graphics.DrawString(lastDate.ToString(dateFormat), this.Font, foreBrush, currentX, 0);
                    e.Graphics.DrawLine(Pens.Black, currentX, 0, currentX, this.Height);
                }
                else
                {
                    e.Graphics.DrawLine(Pens.Black, currentX, columnHeadersHeight_2, currentX, 2 * columnHeadersHeight_2);
                }

                if (Zoom == 25)
                {
                    // Months advance by their real length, so columns line up with bars scaled per
                    // day: a 28-day month is 28 * 20/30 ≈ 18.7 px.
                    float monthDays = new TimeSpan(lastDate.AddMonths(1).Ticks - lastDate.Ticks).Days;
                    currentX += dateWidth * monthDays;
                    lastDate = lastDate.AddMonths(1);
                }
                else if (Zoom == 5)
                {
                    lastDate = lastDate.AddDays(7);
                    currentX += dateWidth * 7;
                }
                else if (Zoom == 1)
                {
                    lastDate = lastDate.AddDays(1);
                    currentX += dateWidth;
                }
            }
            back.Dispose();
            nonworkBrush.Dispose();
            foreBrush.Dispose();
            // Bars use each row's displayed top in the grid, so the chart follows the grid's
            // vertical scroll and header height. With a baseline, the row is split into thirds,
            // with the current bar in the first third and the baseline bar in the second; without
            // one, it is split into halves.
            foreach (DataGridViewRow row in gridTasks.Rows)
            {
                ProjectTask t = (ProjectTask)row.Tag;
                int y = this.gridTasks.GetRowDisplayRectangle(row.Index, true).Top;
                int barHeight = row.Cells[0].Size.Height / (BaseLine!=null ? 3 : 2);
                if (this.BaseLine != null)
                {
                    this.DrawTask(e.Graphics, this.BaseLine.GetTaskByTaskID(t.TaskID), true, dateWidth, y + barHeight, barHeight);
                }
                this.DrawTask(e.Graphics, t, false, dateWidth, y, barHeight);
            }

            e.Graphics.DrawLine(Pens.Black, 0, this.gridTasks.ColumnHeadersHeight / 2,
                        this.Width, this.gridTasks.ColumnHeadersHeight / 2);
            e.Graphics.DrawLine(Pens.Black, 0, this.gridTasks.ColumnHeadersHeight,
                        this.Width, this.gridTasks.ColumnHeadersHeight);

            if (todayLine >= 0)
                e.Graphics.DrawLine(Pens.Red, todayLine, 0, todayLine, this.Height);
        }

        /// <summary>
        /// x is the whole days from CurrentDate to the task start. The length counts the end day
        /// too: a start on the 1st and an end on the 3rd gives (2 + 1) * 20 = 60 px at day zoom.
        /// Baseline bars use PlannedEndDate with a white fill; current bars use EndDate with a blue
        /// fill and are recorded for arrows.
        /// </summary>
        private void DrawTask(Graphics g, ProjectTask task, bool IsBaseLine, float DayWidth, int top, int barHeight)
        {
            Point barPosition = new Point();

            TimeSpan barStart = new TimeSpan(task.StartDate.Ticks - this.CurrentDate.Ticks);
            barPosition.X = (int)(barStart.Days * DayWidth);
            barPosition.Y = top;

            DateTime TaskEnd;
            if (IsBaseLine)
                TaskEnd = task.PlannedEndDate();
            else
                TaskEnd = task.EndDate();
            int TaskLength = new TimeSpan(TaskEnd.Ticks - task.StartDate.Ticks).Days;
            float BarLength = (TaskLength+1) * DayWidth;
            Rectangle r = new Rectangle(barPosition.X, barPosition.Y, (int)BarLength, barHeight);
            Brush b;
            if (!IsBaseLine)
                b = new SolidBrush(Color.Blue);
            else
                b = new SolidBrush(Color.White);
            g.FillRectangle(b, r);
            b.Dispose();
            g.DrawRectangle(Pens.Black, r);

            if (!IsBaseLine)
            {
                TaskPositions.Add(r);
                // A dependency gets an arrow only if its TaskID is within the count of bars
                // already recorded in this paint; otherwise GetBarPosition returns Empty.
                foreach (ProjectTask t in MyPlan.GetDependencies(task))
                {
                    Rectangle r2 = GetBarPosition(t.TaskID);
                    if (r2 != System.Drawing.Rectangle.Empty)
                        ConnectTasks(g, r2, r);
                }
            }
        }

        /// <summary>
        /// Draws a line from the middle of the predecessor's right edge across to 5 px inside the
        /// target's left edge, then down to the target's top. A 4 px downward triangle ends at that
        /// top.
        /// </summary>
        private void ConnectTasks(Graphics g, Rectangle from, Rectangle to)
        {
            int ArrowTop = to.Y;
            int RoutedLeft = to.X + 5;
            g.DrawLine(Pens.Black, from.Right, from.Top + from.Height / 2, RoutedLeft, from.Top + from.Height / 2);
            g.DrawLine(Pens.Black, RoutedLeft, from.Top + from.Height / 2, RoutedLeft, ArrowTop);

            int ArrowLength = 4;
            g.FillPolygon(Brushes.Black, new Point[] {
				new Point(RoutedLeft - ArrowLength, ArrowTop - ArrowLength),
				new Point(RoutedLeft + ArrowLength, ArrowTop - ArrowLength),
				new Point(RoutedLeft, ArrowTop)
			});
        }

        /// <summary>
        /// IDs outside 1..count return Empty, which callers treat as no bar.
        /// </summary>
        private Rectangle GetBarPosition(int TaskID)
        {
            if (TaskID < 1 || TaskID > TaskPositions.Count)
                return Rectangle.Empty;
            return TaskPositions[TaskID - 1];
        }

        /// <summary>
        /// The scroll value is a day count whatever the zoom; zooming changes only the step sizes.
        /// </summary>
        private void scrHorizontal_Scroll(object sender, ScrollEventArgs e)
        {
            this.CurrentDate = MyPlan.StartDate.AddDays(scrHorizontal.Value);
            pnlChart.Invalidate();
        }

        private void gridTasks_SelectionChanged(object sender, EventArgs e)
        {
            this.SelectedTasks.Clear();
            foreach (DataGridViewRow row in gridTasks.SelectedRows)
            {
                ProjectTask newSelected = null;
                if (row != null)
                {
                    newSelected = (ProjectTask)row.Tag;
                    this.SelectedTasks.Add(newSelected);
                }
            }
            if (this.TaskSelectionChanged != null)
                this.TaskSelectionChanged(sender, e);
        }

        /// <summary>
        /// Compares the panel's y directly with grid row bounds, because chart rows are drawn at
        /// those same tops. Selecting the row fires SelectionChanged, which updates SelectedTasks.
        /// </summary>
        private void pnlChart_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                foreach (DataGridViewRow row in gridTasks.Rows)
                {
                    Rectangle r = gridTasks.GetRowDisplayRectangle(row.Index, true);
                    if (r.Top <= e.Y && gridTasks.GetRowDisplayRectangle(row.Index, true).Bottom >= e.Y)
                    {
                        gridTasks.ClearSelection();
                        row.Selected = true;
                        
                    }
                }
            }
        }

        private void pnlChart_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Scrolls so the first selected task starts at the left edge. Setting Value in code does
        /// not raise Scroll, so the handler is called directly.
        /// </summary>
        private void gridTasks_DoubleClick(object sender, EventArgs e)
        {
            if (this.SelectedTasks.Count == 0) return;
            ProjectTask t = this.SelectedTasks[0];
            int offset = new TimeSpan(t.StartDate.Ticks - MyPlan.StartDate.Ticks).Days;
            this.scrHorizontal.Value = offset;
            this.scrHorizontal_Scroll(sender,null);
        }

        /// <summary>
        /// Writes both the instance zoom and the shared static, so later instances open at this
        /// scale.
        /// </summary>
        private void mnuZoomDays_Click(object sender, EventArgs e)
        {
            this.Zoom = 1;
            this.scrHorizontal.SmallChange = this.Zoom;
            this.scrHorizontal.LargeChange = this.Zoom * 10;
            pnlChart.Invalidate();
            ZOOM = Zoom;
        }

        private void mnuZoomWeeks_Click(object sender, EventArgs e)
        {
            this.Zoom = 5;
            this.scrHorizontal.SmallChange = this.Zoom;
            this.scrHorizontal.LargeChange = this.Zoom * 10;
            pnlChart.Invalidate();
            ZOOM = Zoom;
        }

        private void mnuZoomMonths_Click(object sender, EventArgs e)
        {
            this.Zoom = 25;
            this.scrHorizontal.SmallChange = this.Zoom;
            this.scrHorizontal.LargeChange = this.Zoom * 10;
            pnlChart.Invalidate();
            ZOOM = Zoom;
        }

        /// <summary>
        /// The distance is recorded only while the control is visible, so layout passes on a hidden
        /// control do not overwrite the shared value.
        /// </summary>
        private void spltMain_SplitterMoved(object sender, SplitterEventArgs e)
        {
            if (ProjectChartControl.SPLITTER_DIST != this.spltMain.SplitterDistance)
                if (this.Visible)
                    ProjectChartControl.SPLITTER_DIST = this.spltMain.SplitterDistance;
        }

        /// <summary>
        /// Restores the shared zoom and splitter distance when the control loads.
        /// </summary>
        private void ProjectChartControl_Load(object sender, EventArgs e)
        {
            Zoom = ZOOM;
            this.spltMain.SplitterDistance = ProjectChartControl.SPLITTER_DIST;
        }
    }
}
