/*
 * Shows a game calendar in a read-only grid, in one of two layouts chosen by ShowDay, ShowWeek or
 * ShowMonth, each of which clears the grid and sets the shared MonthView flag. In the day layout
 * each column is one date, with that date in its Tag, and each row is one working hour from
 * Config.START_HOUR. A task fills the cell of its start hour and marks the cells below it as
 * continuation cells. In the month layout, rows alternate between a thin date-number row and a
 * content row that lists task titles. Custom painting, the selection handler and the selection
 * getters all branch on MonthView to decide how to read the cell tags.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Entrepreneur.World;

namespace Entrepreneur.UI.Calendar
{
	public class CalendarDayControl : System.Windows.Forms.DataGridView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Background colors for both layouts; MONTHHEADER also draws the column separators in the
		/// month layout, because the designer turns cell borders off.
		/// </summary>
		Color PAST = Color.LightGray;
		Color WORKDAY = Color.LightYellow;
		Color WEEKENDDAY = Color.PaleGoldenrod;
		Color TASKCOLOR = Color.White;
		Color MONTHHEADER = Color.DarkGray;

		#region delegates and events  
  
		/// <summary>
		/// Raised from the selection and double-click handlers with the selected date-time and the
		/// selected task, which may be null.
		/// </summary>
		public event CalendarEntrySelectedEvent CalendarEntrySelected;
		public event CalendarEntrySelectedEvent CalendarEntryDoubleClick;
		/// <summary>
		/// When set, today's column in the day layout gets a larger header and sizes itself to its
		/// contents.
		/// </summary>
		public bool HighlightToday;
		#endregion delegates and events
  
		/// <summary>
		/// True after ShowMonth and false after ShowDay or ShowWeek; it decides how cell tags are
		/// read and how cells are painted.
		/// </summary>
		bool MonthView;

		public CalendarDayControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region Public Methods

		public void ShowDay(Entrepreneur.World.Calendar calendar, DateTime day)
		{
			Columns.Clear();
			Rows.Clear();
			MonthView = false;
			AddOneDay(calendar, day);
		}

		/// <summary>
		/// Adds one column per day starting at day; for example, numberOfDays 7 from a Monday gives
		/// Monday through Sunday.
		/// </summary>
		public void ShowWeek(Entrepreneur.World.Calendar calendar, DateTime day, int numberOfDays)
		{
			Columns.Clear();
			Rows.Clear();
			SelectionMode = DataGridViewSelectionMode.CellSelect;
			MonthView = false;
			for (int i=0; i < numberOfDays; i++)
			{
				AddOneDay(calendar, day.AddDays(i));
			}
		}

		void AddOneDay(Entrepreneur.World.Calendar calendar, DateTime day)
		{
			// The column name and header are both the short date, and the column's Tag keeps the
			// DateTime for GetSelectedDateTime.
			int i = Columns.Add(day.ToShortDateString(), day.ToShortDateString());
			Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			Columns[i].Tag = day;
			Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;

			// Hour rows are created only once, when the first column after a clear is added; later
			// columns reuse them.
			if (Rows.Count == 0)
				ConfigureHours();

			if (day.ToShortDateString() == Game.Today.ToShortDateString())
				Columns[i].HeaderCell.Style.Font = new Font(this.Font, FontStyle.Bold);

			// Colors the eleven hour rows: past dates are gray, the first eight rows of a weekday
			// use the working-hour color, and the remaining rows and weekends use the weekend
			// color. With START_HOUR 9, rows 0 to 7 cover 9:00 to 16:00.
			for (int j=0; j<11; j++)
			{
				DataGridViewCell cell = Rows[j].Cells[i];
				if (day < Game.Today && !day.IsSameDate(Game.Today))
					cell.Style.BackColor = PAST;
				else if (j < 8 && day.DayOfWeek != DayOfWeek.Saturday && day.DayOfWeek != DayOfWeek.Sunday)
					cell.Style.BackColor = WORKDAY;
				else
					cell.Style.BackColor = WEEKENDDAY;
			}

			CalendarDay cday = calendar.GetDay(day);
			if (cday != null)
			{
				foreach(CalendarTask task in cday)
				{
                    // The row index is the start hour minus START_HOUR, so a task at 11:00 lands
                    // in row 2.
                    int rowI = HourToRowIndex(task.StartTime.Hour);
					DataGridViewCell cell = Rows[rowI].Cells[i];
					cell.Value = task.Title;
					cell.Tag = task;
                    if (day >= Game.Today)
						cell.Style.BackColor = TASKCOLOR;
					// Cells covered by the rest of the task get string.Empty as their Tag; a
					// 3-hour task in row 2 marks rows 3 and 4. The selection handler and the
					// painter recognise these continuation cells by that tag.
					for(int j = 1; j < task.Length; j++)
					{
						DataGridViewCell celli = Rows[rowI + j].Cells[i];
						celli.Tag = string.Empty;
					}
				}
			}

			// Relies on the bold header font set above for today, whose font family is reused here
			// at size 14.
			if (day == Game.Today && HighlightToday) {
				Columns [i].HeaderCell.Style.Font = new Font (Columns [i].HeaderCell.Style.Font.FontFamily, 14);
				Columns [i].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			}
		}

		/// <summary>
		/// Adds Config.WORK_HOUR_PER_DAY rows labelled with their times; the fixed date in t only
		/// carries the hour for formatting.
		/// </summary>
		void ConfigureHours()
		{
			RowHeadersVisible = true;
			DateTime t = new DateTime(2000, 1, 1, Config.START_HOUR, 0, 0);
			for(int i=0; i<Config.WORK_HOUR_PER_DAY; i++)
			{
				Rows.Add();
				Rows[i].HeaderCell.Value = t.ToShortTimeString();
				t = t.AddHours(1);
			}
			// Clears any selection left on the new rows, so nothing starts out selected.
			if (SelectedCells.Count > 0)
				SelectedCells[0].Selected = false;
		}

		public void ShowMonth(Entrepreneur.World.Calendar calendar, DateTime day)
		{
			Columns.Clear();
			Rows.Clear();

			MonthView = true;
			RowHeadersVisible = false;
			// Steps back from the first of the month to the Monday on or before it, so the grid
			// starts on a full week.
			DateTime dt = new DateTime(day.Year, day.Month, 1);

			while (dt.DayOfWeek != DayOfWeek.Monday)
				dt = dt.AddDays(-1);

			// Adds seven columns, Monday through Sunday, each named after its weekday, and later
			// lookups use that name to find a day's cell. The loop leaves dt one week ahead, so it
			// is moved back seven days.
			do
			{
				DataGridViewColumn c = Columns[Columns.Add(dt.DayOfWeek.ToString(), dt.DayOfWeek.ToString())];
				c.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
				c.SortMode = DataGridViewColumnSortMode.NotSortable;
				dt = dt.AddDays(1);
			}
			while (dt.DayOfWeek != DayOfWeek.Monday);

			dt = dt.AddDays(-7);
			DataGridViewRow row = null;
			DataGridViewRow rowHeader = null;
			// Fills days until it reaches the first Monday outside the month, which completes the
			// last week. Even rows are date rows and odd rows are content rows, and OnCellPainting
			// relies on that order.
			do
			{
				// Each Monday opens a week with a 16-pixel date row followed by a content row. The
				// content height splits the space below the headers into six weeks: a height of
				// 456 with 20-pixel headers gives 436 / 6 - 16 - 2 = 54.
				if(dt.DayOfWeek == DayOfWeek.Monday)
				{
					rowHeader = Rows[Rows.Add()];
					rowHeader.Height = 16;
					rowHeader.Resizable = DataGridViewTriState.False;
					row = Rows[Rows.Add()];
					row.Height = (Height - ColumnHeadersHeight) / 6 - rowHeader.Height - 2;
				}

				// Date cells also carry the date in their Tag, so GetSelectedDateTime works
				// whichever of the two rows is selected.
				DataGridViewCell header = rowHeader.Cells[dt.DayOfWeek.ToString()];
				if(dt.ToShortDateString() == Game.Today.ToShortDateString())
					header.Style.Font = new Font(this.Font, FontStyle.Bold);
				header.Value = dt.Day.ToString();
				header.Style.BackColor = MONTHHEADER;
				header.Style.Alignment = DataGridViewContentAlignment.TopRight;
				header.Tag = dt;

				AddOneDayToMonth(calendar, dt, row.Cells[dt.DayOfWeek.ToString()]);

				dt = dt.AddDays(1);
			}
			while (!(dt.Month != day.Month & dt.DayOfWeek == DayOfWeek.Monday));

			ClearSelection();
		}

		/// <summary>
		/// Joins task titles with newlines, which OnCellPaintingMonth splits back into lines; the
		/// cell Tag is the date.
		/// </summary>
		void AddOneDayToMonth(Entrepreneur.World.Calendar calendar, DateTime day, DataGridViewCell cell)
		{
			CalendarDay cday = calendar.GetDay(day);
			cell.Value = string.Empty;
			cell.Tag = day;
			cell.Style.Alignment = DataGridViewContentAlignment.TopLeft;
			if (cday != null)
			{
				foreach (CalendarTask task in cday)
				{
					if (cell.Value.ToString() != string.Empty)
						cell.Value += "\n";
					cell.Value += task.Title;
				}
			}
			if (day < Game.Today)
				cell.Style.BackColor = PAST;
			else if (day.IsOnWeekend())
				cell.Style.BackColor = WEEKENDDAY;
			else
				cell.Style.BackColor = WORKDAY;
		}

		/// <summary>
		/// Returns DateTime.MinValue when nothing is selected. In the day layout the hour comes
		/// from the row: row 3 with START_HOUR 9 gives 12, and AddHours moves the column's date to
		/// that hour.
		/// </summary>
		public DateTime GetSelectedDateTime()
		{
			if (SelectedCells.Count == 0)
				return DateTime.MinValue;
			if (MonthView)
				return (DateTime)SelectedCells[0].Tag;
			DateTime date = (DateTime)SelectedCells[0].OwningColumn.Tag;
            byte hour = RowIndexToHour(SelectedCells[0].OwningRow.Index);
			date = date.AddHours(hour - date.Hour);
			return date;
		}

		/// <summary>
		/// Returns null when nothing is selected, in the month layout, or on an empty hour cell; a
		/// start cell returns its task directly.
		/// </summary>
		public CalendarTask GetSelectedTask()
		{
			if (SelectedCells.Count == 0)
				return null;
			if (MonthView)
				return null;
			if (SelectedCells[0].Tag == null)
				return null;
			if (SelectedCells[0].Tag is CalendarTask)
				return (CalendarTask)SelectedCells[0].Tag;
			int i = SelectedCells[0].RowIndex;
			int j = SelectedCells[0].ColumnIndex;
			do
				i--;
			while (Rows[i].Cells[j].Tag is CalendarTask);
			return (CalendarTask)Rows[i].Cells[j].Tag;
		}
		#endregion Public Methods

		#region Private Methods
		
        byte HourToRowIndex(int hour)
		{
			return (byte)(hour - Config.START_HOUR);
		}

        byte RowIndexToHour(int index)
		{
			return (byte)(index + Config.START_HOUR);
		}
		#endregion Private Methods

		#region Event Handlers
		/// <summary>
		/// Acts only when a cell is selected and the grid has more than seven rows; subscribers
		/// receive the date-time and task of the selection.
		/// </summary>
		void CalendarDayControl_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (SelectedCells.Count > 0 && Rows.Count > 7)
			{
				if (CalendarEntryDoubleClick != null)
					CalendarEntryDoubleClick(GetSelectedDateTime(), GetSelectedTask());
			}
		}

		void CalendarDayControl_SelectionChanged(object sender, EventArgs e)
		{
			if (MonthView)
				return;
			if (SelectedCells.Count > 0 && Rows.Count > 7)
			{
				// A continuation cell moves the selection one row up. That raises SelectionChanged
				// again, so the selection climbs until it reaches the task's start cell. The test
				// compares against the exact string.Empty reference assigned in AddOneDay.
				if (SelectedCells[0].Tag == (object)string.Empty)
				{
					int i = SelectedCells[0].RowIndex;
					int j = SelectedCells[0].ColumnIndex;
					SelectedCells[0].Selected = false;
					Rows[i - 1].Cells[j].Selected = true;
				}
				else
				{
					// Repaints the whole grid, because a task block drawn from its start cell
					// spans several rows.
					Invalidate();
					if (CalendarEntrySelected != null)
						CalendarEntrySelected(GetSelectedDateTime(), GetSelectedTask());
				}
			}
		}

		/// <summary>
		/// Only data cells are custom-painted; headers keep the default painting. In the month
		/// layout only the odd content rows are custom-painted, so date rows are drawn from their
		/// cell styles. base is still called, which raises CellPainting for subscribers with
		/// Handled already set.
		/// </summary>
		protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
		{
			if (e.Handled)
				return;
			if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
			{
				if (!MonthView)
				{
					OnCellPaintingDay(e);
					e.Handled = true;
				}
				else if (e.RowIndex % 2 == 1)
				{
					OnCellPaintingMonth(e);
					e.Handled = true;
				}
			}
			base.OnCellPainting(e);
		}
		void OnCellPaintingDay(DataGridViewCellPaintingEventArgs e)
		{
			DataGridViewCell cell = Rows[e.RowIndex].Cells[e.ColumnIndex];
			Rectangle rect = e.CellBounds;
			Brush colorBrush;
			if ((e.State & DataGridViewElementStates.Selected) > 0)
				colorBrush = new SolidBrush(DefaultCellStyle.SelectionBackColor);
			else
				colorBrush = new SolidBrush(cell.Style.BackColor);
			// Cells with no task get a plain fill and a border.
			if (cell.Tag == null)
			{
				Pen p = new Pen(SystemColors.ActiveBorder, 1);
				e.Graphics.FillRectangle(colorBrush, rect);
				e.Graphics.DrawRectangle(p, rect);
				p.Dispose();
				colorBrush.Dispose();
				return;
			}

			// A start cell paints a block Length rows tall, with the title and a border.
			// Continuation cells paint nothing, so that block stays visible over them.
			if (cell.Value != null)
			{
				if (cell.Tag is CalendarTask)
				{
					CalendarTask task = (CalendarTask)cell.Tag;
					Rectangle newRect = rect;
					newRect.Height *= task.Length;
					e.Graphics.FillRectangle(colorBrush, newRect);
					Rectangle newTextRect = newRect;
					newTextRect.Inflate(-2, -2);
					e.Graphics.DrawString(task.Title, this.Font, Brushes.Black, newTextRect);
					using (Pen taskBorder = new Pen(Color.Black, 2))
						e.Graphics.DrawRectangle(taskBorder, newRect.Left + 1, newRect.Top,
							newRect.Width - 1, newRect.Height);
				}
			}
			colorBrush.Dispose();
		}

		void OnCellPaintingMonth(DataGridViewCellPaintingEventArgs e)
		{
			DataGridViewCell cell = Rows[e.RowIndex].Cells[e.ColumnIndex];
			Rectangle rect = e.CellBounds;
			Brush colorBrush;
			Brush textBrush;
			if ((e.State & DataGridViewElementStates.Selected) > 0)
			{
				colorBrush = new SolidBrush(DefaultCellStyle.SelectionBackColor);
				textBrush = new SolidBrush(DefaultCellStyle.SelectionForeColor);
			}
			else
			{
				colorBrush = new SolidBrush(cell.Style.BackColor);
				textBrush = new SolidBrush(DefaultCellStyle.ForeColor);
			}
			e.Graphics.FillRectangle(colorBrush, rect);
			// Draws the right edge as a column separator, because cell borders are off.
			using (Pen line = new Pen(MONTHHEADER))
				e.Graphics.DrawLine(line, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom);
			if (cell.Value != null)
			{
				// Draws each non-empty line one font height below the previous one, starting at
				// the top of the cell.
				int i = rect.Top;
				string[] s = cell.Value.ToString().Split(new char[] {'\n'});
				foreach (string ss in s)
				{
					if (ss != string.Empty)
					{
						e.Graphics.DrawString(ss, this.Font, textBrush, rect.Left, i);
						i += this.Font.Height;
					}
				}
			}
			colorBrush.Dispose();
			textBrush.Dispose();
		}
		#endregion Event Handlers
 
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// CalendarDayControl
			// 
			this.AllowUserToAddRows = false;
			this.AllowUserToDeleteRows = false;
			this.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.DefaultCellStyle = dataGridViewCellStyle1;
			this.MultiSelect = false;
			this.ReadOnly = true;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
			this.RowTemplate.Height = 44;
			this.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.Size = new System.Drawing.Size(509, 456);
			this.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CalendarDayControl_CellDoubleClick);
			this.SelectionChanged += new System.EventHandler(this.CalendarDayControl_SelectionChanged);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
		}
        #endregion Windows Form Designer generated code
	}
}
