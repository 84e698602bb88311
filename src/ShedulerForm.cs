/*
 * Edits two yearly on/off switching schedules, one per channel, and loads and saves them as a
 * binary .shd file. The two DataGridViews are the only store of schedule data. Each row holds a
 * "y/m/d" date string and an "HH:MM" time string, and the row's ForeColor carries the event kind:
 * green for on, red for off, gray for empty. Loading, saving, checking, copying and PDF export all
 * recover the schedule by parsing those strings and comparing those colours, so every edit path
 * must keep both formats and colours intact. Opening a file and copying table 1 to table 2 only
 * raise flags, and the timer tick does the work. Chanel_curr, set by clicking a grid, picks the
 * grid that the edit buttons act on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using iTextSharp;
using iTextSharp.text.pdf;
using Phrase = iTextSharp.text.Phrase;
using BaseColor = iTextSharp.text.BaseColor;

namespace ShedulerFormApp
{
    /// <summary>
    /// Every handler runs on the UI thread, including the Windows Forms timer ticks, so the scratch
    /// fields below are shared between handlers but never touched concurrently.
    /// </summary>
    public class ShedulerForm : Form
    {
	
	// Time_Zone Parameters

	public double lat = 55.75222;
	/// <summary>
	/// Coordinates passed to the sun-time calculation in button_CreateBySun_Click together with
	/// t_zone; nothing else in this form reads them.
	/// </summary>
	public double lon = 37.61556;
	public int t_zone = 3;
	/// <summary>
	/// Minutes subtracted from the computed sunrise before it becomes an off event, e.g. a 05:00
	/// sunrise with 35 gives 04:25.
	/// </summary>
	public int prev_min = 35;
	/// <summary>
	/// Minutes added to the computed sunset before it becomes an on event, e.g. 20:00 with 35 gives
	/// 20:35.
	/// </summary>
	public int post_min = 35;
	public volatile int fw_flag = 0;
	/// <summary>
	/// Set to 1 by button1_Click; timer1_Tick runs CopyTabl on its next tick and then clears it.
	/// </summary>
	public int fl_need_copy = 0;
	/// <summary>
	/// Set to 1 once a file is chosen in the open dialog; timer1_Tick loads from path on its next
	/// tick and then clears it.
	/// </summary>
	public int fl_need_load = 0;

        /// <summary>
        /// Header values last read from or written to a file; the labels in the file-properties box
        /// mirror them.
        /// </summary>
        private static ShHeader_t ShHeader;
        /// <summary>
        /// Scratch date reused by load, save, check and empty-day insertion. When loading, y holds
        /// the header's two-digit year. When parsing grid cells, y holds the full year from the
        /// text.
        /// </summary>
        private date_t sDate;
        /// <summary>
        /// Start date from the loaded header; each table's load loop restarts its day counting from
        /// here.
        /// </summary>
        private date_t Date_start;
        private ushort dir0size;
        private ushort dir1size;
        private ushort sw_descr;
        /// <summary>
        /// One-based day of the year while loading. It starts at the start date's day number and
        /// advances on each end-of-day descriptor.
        /// </summary>
        private int day_in_year;
        private int Chanels;
        /// <summary>
        /// 0 selects dataGridView1 and 1 selects dataGridView2; the grid click handlers set it, and
        /// remove, add, check, insert-empty-days and create-by-sun all branch on it.
        /// </summary>
        private int Chanel_curr;
        /// <summary>
        /// Scratch decoded form of one 16-bit switch descriptor, shared by the load, save and check
        /// routines.
        /// </summary>
        private SwitchDescriptor_t SwitchDescriptor;
        /// <summary>
        /// Day being processed by button_CreateBySun_Click, counted backwards from 31 December.
        /// </summary>
        private DateTime date;
        private bool isSunrise;
        private bool isSunset;
        /// <summary>
        /// Filled by reference by the sun-time call, then shifted by prev_min and post_min.
        /// </summary>
        private DateTime sunrise;
        private DateTime sunset;
        /// <summary>
        /// File chosen in the open dialog, kept so the deferred load in timer1_Tick knows what to
        /// read.
        /// </summary>
        private string path;

        /// <summary>
        /// Event kinds returned by get_event_type_of_line and accepted by PlaceEvent; inside a grid
        /// they exist only as row colours (off is red, on is green, empty is gray).
        /// </summary>
        enum EventType
        {
            Event_off = 0,
            Event_on = 1,
            Event_empty = 2
        } 
        /// <summary>
        /// Chanel_curr starts at 0, so the edit buttons target grid 1 until grid 2 is clicked.
        /// </summary>
        public ShedulerForm()
        {
            InitializeComponent();
            // Placeholder start values; Load_Sch_from_file overwrites day_in_year and sDate before
            // it uses them.
            day_in_year=1;
            sDate.y=0;
            sDate.m=0;
            sDate.d=0;
            Chanels=2;
            Chanel_curr=0;
        }

        /// <summary>
        /// Locks every column of both grids against sorting and typing and starts the polling
        /// timer.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
           // Здесь запрещаем сортировку
            foreach (DataGridViewColumn dgvc in this.dataGridView1.Columns) 
            {                
                // Sorting would reorder rows, but PlaceEvent, CheckSedule and saving all assume
                // rows run in chronological order.
                dgvc.SortMode = DataGridViewColumnSortMode.NotSortable;
                // Read-only cells keep the "y/m/d" and "HH:MM" text that other methods split and
                // parse; rows change only through the buttons.
                dgvc.ReadOnly = true;
            }
            foreach (DataGridViewColumn dgvc in this.dataGridView2.Columns)
            {
                dgvc.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvc.ReadOnly = true;
            }
            // The wait box stays hidden until a deferred job is queued; timer1_Tick hides it again
            // after each tick.
            textBox_fw.Visible=false;
            timer1.Start();

        }


        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clears both grids, asks for a .shd file, and queues the load for the timer instead of
        /// reading the file here.
        /// </summary>
        private void openFileToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // The grids are emptied before the dialog opens, so cancelling the dialog still leaves
            // both tables empty.
            dataGridView1.Rows.Clear();
            dataGridView2.Rows.Clear();

           // Открытые файлы, имеющие расширения .shd, отображаются в диалоговом окне
            openFileDialog1.Filter = "Файлы расписаний|*.shd";

            // Отображение диалогового окна выбора файла
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return;

            // Получение и вывод на экран имени выбранного файла
            string file_name = openFileDialog1.FileName;
            label_file_name.Text = file_name;
            // Stored for timer1_Tick, which passes it to Load_Sch_from_file.
            path = file_name;
            fw_flag = 0;
			
            textBox_fw.Visible=true;
			// Loading on a later tick first hands control back to the message loop, so the wait
			// box just made visible can be drawn before the long grid fill starts.
			fl_need_load=1;
        }

		/// <summary>
		/// Reads a 14-byte header: six single-byte start fields, then day count, version and size.
		/// Next come two tables, each a 16-bit count followed by 16-bit descriptors, one grid row
		/// per descriptor. All multi-byte values are big-endian. The count is only shown in a
		/// label. Each table's loop instead runs until an end-of-day descriptor closes day
		/// Number_of_days. A file that ends early makes BinaryReader throw EndOfStreamException,
		/// which the caller, timer1_Tick, reports.
		/// </summary>
		private void Load_Sch_from_file(string path )
		{
		

            // The whole file is read into memory first. BinaryReader decodes little-endian, so
            // every 16- and 32-bit field below is passed through swap_bytes or change_bytes_order.
            BinaryReader bin_hdl = new BinaryReader(new MemoryStream(File.ReadAllBytes(path)));

            ShHeader.begin_year = bin_hdl.ReadByte();
            ShHeader.begin_month = bin_hdl.ReadByte();
            ShHeader.begin_day = bin_hdl.ReadByte();
            ShHeader.begin_hour = bin_hdl.ReadByte();
            ShHeader.begin_min = bin_hdl.ReadByte();
            ShHeader.begin_sec = bin_hdl.ReadByte();

            // Example: the bytes 0x01 0x6E are read as 0x6E01 and swapped to 0x016E, which is 366.
            ShHeader.Number_of_days = swap_bytes(bin_hdl.ReadUInt16());
            ShHeader.Shedule_version = swap_bytes(bin_hdl.ReadUInt16());
            ShHeader.Shedule_size = change_bytes_order(bin_hdl.ReadUInt32());

            label13.Text = ShHeader.Number_of_days.ToString();
            label14.Text = ShHeader.Shedule_version.ToString();
            label15.Text = ShHeader.Shedule_size.ToString();
            // The year byte holds years after 2000, so the "20" prefix turns 12 into "2012".
            label16.Text = String.Format("20{0}/{1}/{2} ", ShHeader.begin_year, ShHeader.begin_month, ShHeader.begin_day);
            Date_start.d = ShHeader.begin_day;
            Date_start.m = ShHeader.begin_month;
            Date_start.y = ShHeader.begin_year;

            sDate.d = ShHeader.begin_day;
            sDate.m = ShHeader.begin_month;
            sDate.y = ShHeader.begin_year;

            dir0size = swap_bytes(bin_hdl.ReadUInt16());
            label17.Text = dir0size.ToString();
            // j is the grid row index, one row per descriptor read.
            int j=0;
            sDate=Date_start;
            // Turns the start date into its day-of-year number, e.g. 1 January gives 1.
            dat2n(sDate, out day_in_year);
            // ts holds the previous descriptor's end-of-day flag, and fs flips whenever a new day
            // begins, so days alternate background colours.
            int ts = 0,fs=0;
            string s;
          

            // Ends only through the break below, when the last day is closed.
            while (true)
            {
                sw_descr = swap_bytes(bin_hdl.ReadUInt16());
                // Bits 0–10 hold the minute of the day, bit 11 the on flag, bit 12 the off flag
                // and bit 15 the end-of-day flag. For example, 0x89E0 decodes to minute 480
                // (08:00), on, and the last event of its day.
                SwitchDescriptor.MinNum = sw_descr & 0x07FF;
                SwitchDescriptor.OnFlag = (sw_descr >> 11) & 0x0001;
                SwitchDescriptor.OffFlag = (sw_descr >> 12) & 0x0001;
                SwitchDescriptor.EndFlag = (sw_descr >> 15) & 0x0001;
                // Minute of day to clock time, e.g. 480 gives hour 8 and minute 0.
                SwitchDescriptor.Hour = SwitchDescriptor.MinNum / 60;
                SwitchDescriptor.Min = SwitchDescriptor.MinNum % 60;
               
                // Making the new row current lets the styling below address it through
                // CurrentRow.Index, which equals j here.
                dataGridView1.Rows.Add();
                dataGridView1.Rows[j].Selected = true;
                dataGridView1.CurrentCell = dataGridView1[0, j];
                // The colour stores the event kind for the rest of the program; on wins if both
                // flags are set, and a descriptor with neither flag becomes a gray, empty row.
                if (SwitchDescriptor.OnFlag==0x01)
                {
                    dataGridView1.Rows[dataGridView1.CurrentRow.Index].DefaultCellStyle.ForeColor = Color.Green;
                    dataGridView1.Rows[dataGridView1.CurrentRow.Index].DefaultCellStyle.Font = new Font(dataGridView1.DefaultCellStyle.Font, FontStyle.Bold);
                }
                else
                    if (SwitchDescriptor.OffFlag==0x01)
                    {
                        dataGridView1.Rows[dataGridView1.CurrentRow.Index].DefaultCellStyle.ForeColor = Color.Red;
                        dataGridView1.Rows[dataGridView1.CurrentRow.Index].DefaultCellStyle.Font = new Font(dataGridView1.DefaultCellStyle.Font, FontStyle.Bold);
                    }
                    else
                    {
                        dataGridView1.Rows[dataGridView1.CurrentRow.Index].DefaultCellStyle.ForeColor = Color.Gray;
                        dataGridView1.Rows[dataGridView1.CurrentRow.Index].DefaultCellStyle.Font = new Font(dataGridView1.DefaultCellStyle.Font, FontStyle.Bold);
                    }
               // A row that follows an end-of-day row starts a new day, so fs flips; the first day
               // is cyan, the second yellow, and so on.
               if (ts==1)
                   if (fs == 0) fs = 1; else fs = 0;
               if (fs==0)
                   dataGridView1.Rows[dataGridView1.CurrentRow.Index].DefaultCellStyle.BackColor = Color.LightCyan;
               else
                   dataGridView1.Rows[dataGridView1.CurrentRow.Index].DefaultCellStyle.BackColor = Color.LightYellow;
               
                // Converts the running day number into month and day within sDate's year, e.g. day
                // 61 of a leap year gives 3/1.
                n2dat(day_in_year, ref sDate);
                // The text has a trailing space; Convert.ToInt32 accepts trailing whitespace, so
                // later Split('/') parsing still works.
                s = string.Format("20{0:00}/{1}/{2} ",  sDate.y, sDate.m, sDate.d);
                dataGridView1[0, j].Value = s;
                s = string.Format("{0:00}:{1:00}", SwitchDescriptor.Hour, SwitchDescriptor.Min);
                dataGridView1[1, j].Value = s;
             

                ts = SwitchDescriptor.EndFlag;
                j = j + 1;
                // An end-of-day descriptor moves to the next day, unless the day just closed is
                // Number_of_days. With a start of 1 January and 366 days, the loop stops after the
                // end flag on day 366.
                if (SwitchDescriptor.EndFlag == 0x01)
                {
                    if (day_in_year == ShHeader.Number_of_days)
                    { 
                        break;
                    }
                    day_in_year = day_in_year + 1;     
                }
                
            }

            // The second table uses the same layout and is decoded the same way into
            // dataGridView2.
            dir1size = swap_bytes(bin_hdl.ReadUInt16());
            label21.Text = dir1size.ToString();
            j = 0;
            // Resets the date, day counter and colour phase so the second table starts on the
            // header's start day, like the first.
            sDate = Date_start;
            dat2n(sDate, out day_in_year);
            ts = 0;fs=0;

            while (true)
            {
                sw_descr = swap_bytes(bin_hdl.ReadUInt16());
                SwitchDescriptor.MinNum = sw_descr & 0x07FF;
                SwitchDescriptor.OnFlag = (sw_descr >> 11) & 0x0001;
                SwitchDescriptor.OffFlag = (sw_descr >> 12) & 0x0001;
                SwitchDescriptor.EndFlag = (sw_descr >> 15) & 0x0001;
                SwitchDescriptor.Hour = SwitchDescriptor.MinNum / 60;
                SwitchDescriptor.Min = SwitchDescriptor.MinNum % 60;

                dataGridView2.Rows.Add();
                dataGridView2.Rows[j].Selected = true;
                dataGridView2.CurrentCell = dataGridView2[0, j];
                if (SwitchDescriptor.OnFlag == 0x01)
                {
                    dataGridView2.Rows[dataGridView2.CurrentRow.Index].DefaultCellStyle.ForeColor = Color.Green;
                    dataGridView2.Rows[dataGridView2.CurrentRow.Index].DefaultCellStyle.Font = new Font(dataGridView2.DefaultCellStyle.Font, FontStyle.Bold);
                }
                else
                    if (SwitchDescriptor.OffFlag == 0x01)
                    {
                        dataGridView2.Rows[dataGridView2.CurrentRow.Index].DefaultCellStyle.ForeColor = Color.Red;
                        dataGridView2.Rows[dataGridView2.CurrentRow.Index].DefaultCellStyle.Font = new Font(dataGridView2.DefaultCellStyle.Font, FontStyle.Bold);
                    }
                    else
                    {
                        dataGridView2.Rows[dataGridView2.CurrentRow.Index].DefaultCellStyle.ForeColor = Color.Gray;
                        dataGridView2.Rows[dataGridView2.CurrentRow.Index].DefaultCellStyle.Font = new Font(dataGridView2.DefaultCellStyle.Font, FontStyle.Bold);
                    }
                if (ts == 1)
                    if (fs == 0) fs = 1; else fs = 0;
                if (fs == 0)
                    dataGridView2.Rows[dataGridView2.CurrentRow.Index].DefaultCellStyle.BackColor = Color.LightCyan;
                else
                    dataGridView2.Rows[dataGridView2.CurrentRow.Index].DefaultCellStyle.BackColor = Color.LightYellow;
 
                n2dat(day_in_year, ref sDate);
                s = String.Format("20{0:00}/{1}/{2} ", sDate.y, sDate.m, sDate.d);
                dataGridView2[0, j].Value = s;
                s = String.Format("{0:00}:{1:00}", SwitchDescriptor.Hour, SwitchDescriptor.Min);
                dataGridView2[1, j].Value = s;

                ts = SwitchDescriptor.EndFlag;
                j = j + 1;
                if (SwitchDescriptor.EndFlag == 0x01)
                {
                    if (day_in_year == ShHeader.Number_of_days)
                    {
                        break;
                    }
                    day_in_year = day_in_year + 1;
                }

            }

            bin_hdl.Close();
            // timer1_Tick restarts the timer after this method returns.
            timer1.Stop();

		}
        /// <summary>
        /// Exchanges the two bytes of a 16-bit value, e.g. 0x1234 becomes 0x3412. Swapping twice
        /// restores the input, so the same call serves reading and writing.
        /// </summary>
        static UInt16 swap_bytes(UInt16 src)
        {
            UInt16 resu;
            // The cast drops the bits shifted past 16, leaving only the low byte moved to the top.
            resu = (UInt16)(src << 8);
            return (UInt16)(resu | src >> 8);
        }

        /// <summary>
        /// Reverses the four bytes of a 32-bit value, e.g. 0x11223344 becomes 0x44332211; like
        /// swap_bytes it undoes itself.
        /// </summary>
        static UInt32 change_bytes_order(UInt32 src)
        {
            UInt32 resu=0;
            resu = (src<<24)&0xff000000;
            resu = resu | (src<<8 &0x00ff0000);
            resu = resu | (src>>8 &0x0000ff00);
            resu = resu | (src>>24 &0x000000ff);
            return resu;
        }

        /// <summary>
        /// Converts a one-based day number n into month and day for date.y, leaving the year as it
        /// is. If n is outside 1 to 365, or 1 to 366 in a leap year, date is left unchanged.
        /// </summary>
        private static void n2dat(int n, ref date_t date)
        {
            bool vis;
            // Days per month; February is filled in from the leap-year test below.
            int[] DAY = { 31, 0, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31};



            // Gregorian leap rule. The two-digit year 12 and the full year 2012 both count as
            // leap, so either form of y gives the same month lengths here.
            if ((date.y % 4) == 0 && (date.y % 100) != 0 || (date.y % 400) == 0) { vis = true; DAY[1] = 29; }
            else { vis = false; DAY[1] = 28; }

            if (n >= 1 && n <= (vis == true ? 366 : 365))
            {
                int d = 0;
                int m = 0;
                // Adds whole months until the running total reaches n, then steps back one month.
                // For n = 61 in a leap year the total goes 31, 60, 91. Stepping back gives 60 and
                // month index 2, so the result is month 3, day 61 − 60 = 1.
                while (d < n)
                    d += DAY[m++];
                d -= DAY[--m];
                d = n - d;
                date.m = m + 1;
                date.d = d;
            }
        }
        /// <summary>
        /// Converts a date into its one-based day of the year. mDay[0] is 0, so summing indices
        /// below m adds only the months before m. For example, 2012/3/1 gives 0 + 31 + 29 + 1 = 61.
        /// Month and day are not range-checked.
        /// </summary>
        private static void dat2n(date_t date, out int n)
        {
            n = 0;
            bool vis;
            if ((((date.y % 4) == 0) && ((date.y % 100) != 0)) || ((date.y % 400) == 0)) vis = true; else vis = false;
            int[] mDay = { 0, 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31};
            if (vis == true)
                mDay[2] = 29;
           
            for (int i = 0; i < date.m; i++)
            {
                n = n + mDay[i];
            }

            n = n + date.d;
        }
		
			/// <summary>
			/// Maps a row's ForeColor back to an EventType value. It returns -1 for an index past
			/// the grid and -2 for any other colour, which includes the new-row entry's default
			/// colour.
			/// </summary>
			private int get_event_type_of_line(int nline,ref DataGridView dgv)
			{
			int nlines;
			nlines = dgv.RowCount;
			if (nline >= nlines) return -1;
			if (dgv.Rows[nline].DefaultCellStyle.ForeColor == Color.Red)
			{
				return (int)EventType.Event_off;
			} else
			if (dgv.Rows[nline].DefaultCellStyle.ForeColor == Color.Green)
			{
              return (int)EventType.Event_on; 
			} else
				if (dgv.Rows[nline].DefaultCellStyle.ForeColor == Color.Gray)
				{ 
				 return (int)EventType.Event_empty;
				}
			return -2;
			
			}
			


			/// <summary>
			/// Parses a row's date and time cells into a DateTime with the year always 2012,
			/// whatever year the cell shows. It returns 0 on success, -1 for the grid's last row or
			/// beyond, and -2 when the text does not parse. In both failure cases the date is set
			/// to 2012-01-01 00:00.
			/// </summary>
			private int get_date_of_line(int nline,out DateTime date_of_lines,ref DataGridView dgv)
			{
				int nlines;
				nlines = dgv.RowCount;
			
				// RowCount - 1 is the grid's new-row entry, which has no values to parse.
				if (nline >= nlines - 1) { date_of_lines = new DateTime(2012,1,1); return -1; }
				try
				{
				string s = dgv[0, nline].Value.ToString();
				string[] words = s.Split('/');
				int yy = Convert.ToInt32(words[0]);
				int mm = Convert.ToInt32(words[1]);
				int dd = Convert.ToInt32(words[2]);
				s = dgv[1, nline].Value.ToString();
				words = s.Split(':');
				int HH = Convert.ToInt32(words[0]);
				int MM = Convert.ToInt32(words[1]);
				// 2012 is a leap year, so 29 February cells parse without an ArgumentException.
				date_of_lines = new DateTime(2012, mm, dd,HH,MM,0);
				
				}
				catch (FormatException)
				{
					date_of_lines = new DateTime(2012,1,1);return -2;
				}
				catch (OverflowException)
				{
					date_of_lines = new DateTime(2012,1,1);return -2;
				}
				catch (ArgumentException)
				{
					date_of_lines = new DateTime(2012,1,1);return -2;
				}
				
				return 0;
			}
			
			/// <summary>
			/// Finds where a new event belongs: the first row whose date and time are equal to or
			/// later than date_ins. When no row qualifies, it returns RowCount - 1, the new-row
			/// entry, so the event goes last. Example: with rows 1/1 08:00 and 1/1 20:00, inserting
			/// 1/1 12:00 gives index 1. An equal time lands before the existing row.
			/// </summary>
			private int GetStrNum_inTables(DateTime date_ins, out int nline,ref DataGridView dgv)
			{
				int nlines;
				nlines = dgv.RowCount;
				
				for (int i = 0 ; i < nlines - 1 ; i++)
				{
					
					DateTime tt;
					
					// The status is ignored; a row that fails to parse compares as 2012-01-01
					// 00:00.
					get_date_of_line(i, out tt,ref dgv);
					
					int t = date_ins.CompareTo(tt);
				
					if (t <= 0) { nline = i; return 0;}
						
				}
				
				nline = nlines - 1;
				return 0;
			}
			
			/// <summary>
			/// Inserts one event row at its chronological position. The target row is made current,
			/// and the new row is inserted at that index. The code relies on the current row moving
			/// down one place, so CurrentRow.Index - 1 then addresses the inserted row. It styles
			/// that row and refreshes the row-count label of the grid it was given.
			/// </summary>
			private int PlaceEvent(DateTime date_ins,int event_type,ref DataGridView dgv)
			{
				int nline=0;
				GetStrNum_inTables(date_ins, out nline,ref dgv);
				dgv.Rows[nline].Selected = true;
				dgv.CurrentCell = dgv[0, nline];
				// Writes the full year without leading zeros, e.g. "2012/3/1", the same shape as
				// the other date cells.
				string s = date_ins.Year.ToString() + '/' + date_ins.Month.ToString() + '/' + date_ins.Day.ToString();
				dgv.Rows.Insert(dgv.CurrentRow.Index, s, date_ins.Hour.ToString("00") + ":" + date_ins.Minute.ToString("00"));
				// An event_type matching none of the three kinds, such as -2, leaves the row's
				// default colour; saving then writes it as an empty event.
				if (event_type == (int)EventType.Event_off) dgv.Rows[dgv.CurrentRow.Index-1].DefaultCellStyle.ForeColor = Color.Red;
				if (event_type == (int)EventType.Event_on) dgv.Rows[dgv.CurrentRow.Index-1].DefaultCellStyle.ForeColor = Color.Green;
				if (event_type == (int)EventType.Event_empty) dgv.Rows[dgv.CurrentRow.Index-1].DefaultCellStyle.ForeColor = Color.Gray;
				dgv.Rows[dgv.CurrentRow.Index-1].DefaultCellStyle.Font = new Font(dgv.DefaultCellStyle.Font, FontStyle.Bold);
				// Background follows day-of-year parity: odd days are cyan and even days yellow,
				// so 1 January is cyan.
				int day_in_year=date_ins.DayOfYear;
				if (day_in_year % 2 == 0)
					dgv.Rows[dgv.CurrentRow.Index-1].DefaultCellStyle.BackColor = Color.LightYellow;
				else
					dgv.Rows[dgv.CurrentRow.Index-1].DefaultCellStyle.BackColor = Color.LightCyan;
				
				(dgv == dataGridView2 ? label21 : label17).Text = (dgv.RowCount-1).ToString();
				return 0;
			}
			
			/// <summary>
			/// Returns the month name, prefixed with a space, to follow a day number in the PDF;
			/// any month outside 1–12 returns an empty string.
			/// </summary>
			private string get_month(ref DateTime dt)
			{
				switch (dt.Month)
				{
					case 1:
						return " Января";
					case 2:
						return " Февраля";
					case 3:
						return " Марта";
					case 4:
						return " Апреля";
					case 5:
						return " Мая";
					case 6:
						return " Июня";
					case 7:
						return " Июля";
					case 8:
						return " Августа";
					case 9:
						return " Сентября";
					case 10:
						return " Октября";
					case 11:
						return " Ноября";
					case 12:
						return " Декабря";
					default:
						return "";
				}
			}
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Makes grid 1 the current channel, bolds its caption, and copies the clicked row's date
        /// and time into the picker and spinners so a matching event can be added.
        /// </summary>
        private void MouseClick_on_Grid1(object sender, MouseEventArgs e)
        {
            int t, nrows;
            String s;

            nrows = dataGridView1.RowCount;
            Chanel_curr = 0;
            label23.Text = Chanel_curr.ToString();
            label19.Font = new Font(label19.Font, FontStyle.Bold);
            label20.Font = new Font(label20.Font, FontStyle.Regular);
            // A grid with only its new-row entry has nothing to copy.
            if (nrows == 1)
                return;
            t = dataGridView1.CurrentRow.Index;
            // A click on the new-row entry is clamped to the last real row, which has values to
            // read.
            if (t > nrows - 2)
            {
                t = nrows - 2;
            }
            s = dataGridView1[0, t].Value.ToString();
            string[] words = s.Split('/');
            // The year is forced to 2012 to match the schedule year and
            // dateTimePicker1_ValueChanged.
            dateTimePicker1.Value = new DateTime(2012, Convert.ToInt32(words[1]), Convert.ToInt32(words[2]));

            s = dataGridView1[1, t].Value.ToString();
            words = s.Split(':');
            numericUpDown_hours.Value = Convert.ToInt32(words[0]);
            numericUpDown_minutes.Value = Convert.ToInt32(words[1]);
            label_curr_str.Text = dataGridView1.CurrentRow.Index.ToString();
            label18.Text = (dataGridView1.RowCount - 1).ToString();
            // Refreshes the grid 1 size label from the row count, excluding the new-row entry.
            label17.Text = (dataGridView1.RowCount - 1).ToString();

        }

        /// <summary>
        /// Same as MouseClick_on_Grid1 but for grid 2, channel 1 and its own caption and size
        /// label.
        /// </summary>
        private void dataGridView2_MouseClick(object sender, MouseEventArgs e)
        {
            int t, nrows;
            String s;
            nrows = dataGridView2.RowCount;
            Chanel_curr = 1;
            label23.Text = Chanel_curr.ToString();
            label20.Font = new Font(label20.Font, FontStyle.Bold);
            label19.Font = new Font(label19.Font, FontStyle.Regular);
            if (nrows == 1)
                return;
            t = dataGridView2.CurrentRow.Index;
            if (t > nrows - 2)
            {
                t = nrows - 2;
            }
            s = dataGridView2[0, t].Value.ToString();
            string[] words = s.Split('/');
            dateTimePicker1.Value = new DateTime(2012, Convert.ToInt32(words[1]), Convert.ToInt32(words[2]));

            s = dataGridView2[1, t].Value.ToString();
            words = s.Split(':');
            numericUpDown_hours.Value = Convert.ToInt32(words[0]);
            numericUpDown_minutes.Value = Convert.ToInt32(words[1]);
            label_curr_str.Text = dataGridView2.CurrentRow.Index.ToString();
            label18.Text = (dataGridView2.RowCount - 1).ToString();
            label21.Text = (dataGridView2.RowCount - 1).ToString();
        }

        /// <summary>
        /// Deletes the current row of the grid chosen by Chanel_curr.
        /// </summary>
        private void butt_RemoveLine_Click(object sender, EventArgs e)
        {
            int t, nrows;

            if (Chanel_curr == 0)
            {
                nrows = dataGridView1.RowCount;
                t = dataGridView1.CurrentRow.Index;
                // Clamping keeps the new-row entry from being removed, since the grid throws on
                // removing it.
                if (t > nrows - 2)
                {
                    t = nrows - 2;
                }
                // When only the new-row entry exists, t is -1 and nothing is removed.
                if (t >= 0)
                    dataGridView1.Rows.RemoveAt(t);
                label17.Text = (dataGridView1.RowCount - 1).ToString();
            }
            if (Chanel_curr == 1)
            {
                nrows = dataGridView2.RowCount;
                t = dataGridView2.CurrentRow.Index;
                if (t > nrows - 2)
                {
                    t = nrows - 2;
                }
                if (t >= 0)
                    dataGridView2.Rows.RemoveAt(t);
                label21.Text = (dataGridView2.RowCount - 1).ToString();
            }
        }

        /// <summary>
        /// Adds on events to the current grid at the time set in the spinners. With the all-days
        /// box checked it adds one per day from 1 January; otherwise it adds one on the picker's
        /// month and day.
        /// </summary>
        private void butt_add_on_Click(object sender, EventArgs e)
        {
            int hh, mm;
            DateTime t;
            if (checkBox_alldays.Checked)
            {
                hh = Convert.ToInt32(numericUpDown_hours.Value);
                mm = Convert.ToInt32(numericUpDown_minutes.Value);
                t = new DateTime(2012, 1, 1,hh,mm,0);
                if (Chanel_curr == 0)
                {
                    // 366 iterations cover 2012 from 1 January to 31 December because 2012 is a
                    // leap year. Each PlaceEvent rescans the grid, so this takes longer as the
                    // table grows.
                    for (int i = 0; i < 366; i++)
                    {
                        PlaceEvent(t, (int)EventType.Event_on, ref dataGridView1);
                        t = t.AddDays(1);
                    }
                }
                if (Chanel_curr == 1)
                {
                    for (int i = 0; i < 366; i++)
                    {
                        PlaceEvent(t, (int)EventType.Event_on, ref dataGridView2);
                        t = t.AddDays(1);
                    }
                }
            }
            else
            {
                hh = Convert.ToInt32(numericUpDown_hours.Value);
                mm = Convert.ToInt32(numericUpDown_minutes.Value);
                // Only month and day come from the picker; the year is always 2012, like every
                // other schedule date.
                t = new DateTime(2012, dateTimePicker1.Value.Month, dateTimePicker1.Value.Day, hh, mm, 0);
                if (Chanel_curr == 0)
                {
                    PlaceEvent(t, (int)EventType.Event_on, ref dataGridView1);
                }
                if (Chanel_curr == 1)
                {
                    PlaceEvent(t, (int)EventType.Event_on, ref dataGridView2);
                }

            }
        }

        /// <summary>
        /// Same as butt_add_on_Click but the events are red off events.
        /// </summary>
        private void butt_add_off_Click(object sender, EventArgs e)
        {
            int hh, mm;
            DateTime t;
            if (checkBox_alldays.Checked)
            {
                hh = Convert.ToInt32(numericUpDown_hours.Value);
                mm = Convert.ToInt32(numericUpDown_minutes.Value);
                t = new DateTime(2012, 1, 1, hh, mm, 0);
                if (Chanel_curr == 0)
                {
                    for (int i = 0; i < 366; i++)
                    {
                        PlaceEvent(t, (int)EventType.Event_off, ref dataGridView1);
                        t = t.AddDays(1);
                    }
                }
                if (Chanel_curr == 1)
                {
                    for (int i = 0; i < 366; i++)
                    {
                        PlaceEvent(t, (int)EventType.Event_off, ref dataGridView2);
                        t = t.AddDays(1);
                    }
                }
            }
            else
            {
                hh = Convert.ToInt32(numericUpDown_hours.Value);
                mm = Convert.ToInt32(numericUpDown_minutes.Value);
                t = new DateTime(2012, dateTimePicker1.Value.Month, dateTimePicker1.Value.Day, hh, mm,0);
                if (Chanel_curr == 0)
                {
                    PlaceEvent(t, (int)EventType.Event_off, ref dataGridView1);
                }
                if (Chanel_curr == 1)
                {
                    PlaceEvent(t, (int)EventType.Event_off, ref dataGridView2);
                }
            }
        }

        /// <summary>
        /// Runs when the save dialog is confirmed and writes the file in the layout
        /// Load_Sch_from_file reads. The header is fixed: start 1 January of year byte 12, at
        /// 00:00:00, 366 days, version 1. Each grid is then written as a row count and one
        /// descriptor per row. The tables are written as they stand; buttCheckGrid_Click is the
        /// separate step that validates them.
        /// </summary>
        private void saveFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            
            string path = saveFileDialog1.FileName;

            // 0x0c is 12, which the labels and the loader show as 2012.
            ShHeader.begin_year = 0x0c;
            ShHeader.begin_month = 0x01;
            ShHeader.begin_day = 0x01;
            ShHeader.begin_hour = 0x00;
            ShHeader.begin_min = 0x00;
            ShHeader.begin_sec = 0x00;

            ShHeader.Number_of_days = 366;
            ShHeader.Shedule_version = 0x0001;
            // Counts 16-bit words: each grid's descriptors plus its count word, plus 7 for the
            // 14-byte header. Example: RowCount 501 and 401 give 500 + 1 + 400 + 1 + 7 = 909.
            ShHeader.Shedule_size = (UInt32)((dataGridView1.RowCount) - 1 + 1 + (dataGridView2.RowCount) - 1 + 1 + 7);



            label13.Text = ShHeader.Number_of_days.ToString();
            label14.Text = ShHeader.Shedule_version.ToString();
            label15.Text = ShHeader.Shedule_size.ToString();
            label16.Text = String.Format("20{0}/{1}/{2} ", ShHeader.begin_year, ShHeader.begin_month, ShHeader.begin_day);
            Date_start.d = ShHeader.begin_day;
            Date_start.m = ShHeader.begin_month;
            Date_start.y = ShHeader.begin_year;

            DateTime dtt,dtt1;


            // FileMode.Create replaces any existing file at the path.
            BinaryWriter bin_hdl = new BinaryWriter(new FileStream(path, FileMode.Create));

            bin_hdl.Write(ShHeader.begin_year);
            bin_hdl.Write(ShHeader.begin_month);
            bin_hdl.Write(ShHeader.begin_day);
            bin_hdl.Write(ShHeader.begin_hour);
            bin_hdl.Write(ShHeader.begin_min);
            bin_hdl.Write(ShHeader.begin_sec);
            // Multi-byte header fields are swapped so they land big-endian, matching what the
            // loader swaps back.
            bin_hdl.Write(swap_bytes(ShHeader.Number_of_days));
            bin_hdl.Write(swap_bytes(ShHeader.Shedule_version));
            bin_hdl.Write(change_bytes_order(ShHeader.Shedule_size));

            int nrows;
            int t = 0;

            nrows = dataGridView1.RowCount;
            t = 0;
            // The count excludes the grid's new-row entry.
            bin_hdl.Write(swap_bytes((UInt16)(nrows - 1)));
            
            // The date cell is parsed into sDate, but only minute of day and flags are written;
            // day boundaries exist in the file only through the end-of-day bit.
            for (t = 0; t < nrows - 1; t++)
            {
                string s = dataGridView1[0, t].Value.ToString();
                string[] words = s.Split('/');
                sDate.y = Convert.ToInt32(words[0]);
                sDate.m = Convert.ToInt32(words[1]);
                sDate.d = Convert.ToInt32(words[2]);

                s = dataGridView1[1, t].Value.ToString();
                words = s.Split(':');
                SwitchDescriptor.Hour = Convert.ToInt32(words[0]);
                SwitchDescriptor.Min = Convert.ToInt32(words[1]);
                // Clock time to minute of day, e.g. 20:30 gives 1230.
                SwitchDescriptor.MinNum = SwitchDescriptor.Hour*60 + SwitchDescriptor.Min;
                // Row colour decides the flags; gray, or any colour other than red or green,
                // writes an empty event with both flags clear.
                if (dataGridView1.Rows[t].DefaultCellStyle.ForeColor == Color.Red)
                {
                    SwitchDescriptor.OffFlag = 1;
                    SwitchDescriptor.OnFlag = 0;
                }
                else
                    if (dataGridView1.Rows[t].DefaultCellStyle.ForeColor == Color.Green)
                    {
                        SwitchDescriptor.OffFlag = 0;
                        SwitchDescriptor.OnFlag = 1;
                    }
                    else
                    {
                        SwitchDescriptor.OffFlag = 0;
                        SwitchDescriptor.OnFlag = 0;
                    }

                // A row ends its day when the next row has a different date. For 1/1 08:00, 1/1
                // 20:00, 1/2 08:00, the first row gets 0 and the second gets 1.
                if (t < nrows - 2)
                {
                    get_date_of_line(t, out dtt,ref dataGridView1);
                    get_date_of_line(t + 1, out dtt1,ref dataGridView1);
                    if (dtt.Date == dtt1.Date)
                        SwitchDescriptor.EndFlag = 0; else SwitchDescriptor.EndFlag = 1;
                }

                // The last real row always closes its day, because the loader stops only at an
                // end-of-day descriptor.
                if (t == (nrows - 2))
                    SwitchDescriptor.EndFlag = 1;
                
                UInt16 b = 0x0000;
                // Masking to 11 bits keeps the minute from spilling into the flag bits.
                b = (ushort)(b | (SwitchDescriptor.MinNum & 0x7ff));
                b = (ushort)(b | (SwitchDescriptor.OnFlag << 11));
                b = (ushort)(b | (SwitchDescriptor.OffFlag << 12));
                b = (ushort)(b | (SwitchDescriptor.EndFlag << 15));
                // Swapped so the high byte is written first, as the loader expects.
                bin_hdl.Write(swap_bytes(b));
                label_file_name.Text = path;
            }
 
        
            // The second grid is written the same way, immediately after the first table.
            nrows = dataGridView2.RowCount;
            t = 0;
            bin_hdl.Write(swap_bytes((UInt16)(nrows - 1)));

            for (t = 0; t < nrows - 1; t++)
            {
                string s = dataGridView2[0, t].Value.ToString();
                string[] words = s.Split('/');
                sDate.y = Convert.ToInt32(words[0]);
                sDate.m = Convert.ToInt32(words[1]);
                sDate.d = Convert.ToInt32(words[2]);

                s = dataGridView2[1, t].Value.ToString();
                words = s.Split(':');
                SwitchDescriptor.Hour = Convert.ToInt32(words[0]);
                SwitchDescriptor.Min = Convert.ToInt32(words[1]);
                SwitchDescriptor.MinNum = SwitchDescriptor.Hour * 60 + SwitchDescriptor.Min;
                if (dataGridView2.Rows[t].DefaultCellStyle.ForeColor == Color.Red)
                {
                    SwitchDescriptor.OffFlag = 1;
                    SwitchDescriptor.OnFlag = 0;
                }
                else
                    if (dataGridView2.Rows[t].DefaultCellStyle.ForeColor == Color.Green)
                    {
                        SwitchDescriptor.OffFlag = 0;
                        SwitchDescriptor.OnFlag = 1;
                    }
                    else
                    {
                        SwitchDescriptor.OffFlag = 0;
                        SwitchDescriptor.OnFlag = 0;
                    }

                if (t < nrows - 2)
                {
                    get_date_of_line(t, out dtt,ref dataGridView2);
                    get_date_of_line(t + 1, out dtt1,ref dataGridView2);
                    if (dtt.Date == dtt1.Date)
                        SwitchDescriptor.EndFlag = 0; else SwitchDescriptor.EndFlag = 1;
                }

                if (t == (nrows - 2))
                    SwitchDescriptor.EndFlag = 1;

                UInt16 b = 0x0000;
                b = (ushort)(b | (SwitchDescriptor.MinNum & 0x7ff));
                b = (ushort)(b | (SwitchDescriptor.OnFlag << 11));
                b = (ushort)(b | (SwitchDescriptor.OffFlag << 12));
                b = (ushort)(b | (SwitchDescriptor.EndFlag << 15));
                bin_hdl.Write(swap_bytes(b));
                
            }


            // Closing flushes the buffered bytes to disk.
            bin_hdl.Close();

        }

        /// <summary>
        /// Pins the picker to 2012 and drops any time part. Setting Value re-raises ValueChanged
        /// once, but the value is then already normalised, so the handler does not loop further.
        /// </summary>
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            dateTimePicker1.Value = new DateTime(2012, dateTimePicker1.Value.Month, dateTimePicker1.Value.Day);
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }



        /// <summary>
        /// Only shows the dialog; the file is written by saveFileDialog1_FileOk when the user
        /// confirms.
        /// </summary>
        private void SaveFiletoolStripMenuItem1_Click(object sender, EventArgs e)
        {          
            saveFileDialog1.ShowDialog();
            
        }

        /// <summary>
        /// Checks the current grid, selects the reported row, and shows a message for the result
        /// code. The codes are -1 for broken order, -2 for a missing day, -3 for a first day other
        /// than 1 January, -4 for a last day other than 31 December and -5 for an empty table.
        /// </summary>
        private void buttCheckGrid_Click(object sender, EventArgs e)
        {
            int err=0,err_row=0;
            
            // Chanel_curr is passed by reference but CheckSedule only reads it.
            CheckSedule(out err, out err_row, ref Chanel_curr);
            switch (Chanel_curr)
            {
                case 0:dataGridView1.Rows[err_row].Selected = true;
                    dataGridView1.CurrentCell = dataGridView1[0, err_row]; break;
                case 1:dataGridView2.Rows[err_row].Selected = true;
                    dataGridView2.CurrentCell = dataGridView2[0, err_row]; break;
            }
            
            
            string s;

            switch (err)
            {
                case -1:
                    s = "Расписание " + (Chanel_curr + 1).ToString() +
                        ":\r\nНарушена хронологическая последовательность! \r\nСтрока: " + err_row.ToString();
                    MessageBox.Show(s, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                case -2: 
                    s = "Расписание " + (Chanel_curr + 1).ToString() +
                        ":\r\nПропущенный день! \r\nСтрока: " + err_row.ToString();
                    MessageBox.Show(s, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                case -3: 
                    s = "Расписание " + (Chanel_curr + 1).ToString() +
                        ":\r\nПервый день не 1 января! \r\nСтрока: " + err_row.ToString();
                    MessageBox.Show(s, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                case -4: 
                    s = "Расписание " + (Chanel_curr + 1).ToString() +
                        ":\r\nПоследний день не 31 декабря! \r\nСтрока: " + err_row.ToString();
                    MessageBox.Show(s, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                case -5: 
                    s = "Расписание " + (Chanel_curr + 1).ToString() +
                        ":\r\nТаблица пуста! \r\nСтрока: " + err_row.ToString();
                    MessageBox.Show(s, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                default:
                    s = "Расписание " + (Chanel_curr + 1).ToString() +
                        ":\r\nНет ошибок в расписаниии!";
                    MessageBox.Show(s, "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); break;
            }
        }

        /// <summary>
        /// Checks one grid and stops at the first failure. The grid must have at least one row, and
        /// its first row must fall on day 1. Each row must be strictly later than the previous one,
        /// with no more than one day between them, and the last row must fall on day 366. err_row
        /// reports the failing row.
        /// </summary>
        private void CheckSedule(out int err,out int err_row,ref int Chanel_curr)
        {
            DateTime dt1, dt2;
            int t;
            int d;
            int rows = 0;
            string s = null,r=null;

            err = 0; err_row = 0;
            switch (Chanel_curr)
            {
                case 0: rows = dataGridView1.RowCount; break;
                case 1: rows = dataGridView2.RowCount; break;
            }
            // A RowCount of 1 means only the new-row entry exists.
            if (rows == 1) { err = -5;return; };
            
            int i = 0;
            switch (Chanel_curr)
            {
                case 0: s = dataGridView1[0, i].Value.ToString(); r = dataGridView1[1, i].Value.ToString(); break;
                case 1: s = dataGridView2[0, i].Value.ToString(); r = dataGridView2[1, i].Value.ToString(); break;
            }
            string[] words = s.Split('/');
            sDate.y = Convert.ToInt32(words[0]);
            sDate.m = Convert.ToInt32(words[1]);
            sDate.d = Convert.ToInt32(words[2]);

            words = r.Split(':');
            SwitchDescriptor.Hour = Convert.ToInt32(words[0]);
            SwitchDescriptor.Min = Convert.ToInt32(words[1]);

            // Unlike get_date_of_line, this keeps the year from the cell text, so DayOfYear
            // follows that year's calendar.
            dt1=new DateTime(sDate.y, sDate.m, sDate.d, SwitchDescriptor.Hour, SwitchDescriptor.Min,0) ;
            dt2 = dt1;

            i = 1;
            // The first event must fall on 1 January.
            if (dt1.DayOfYear != 1)
            { err = -3; return; }

            // Runs from row 1 to the last real row. When every row passes, i finishes at rows - 1,
            // the new-row entry, and that becomes err_row.
            for (; i < rows - 1; i++)
            {
                switch (Chanel_curr)
                {
                    case 0: s = dataGridView1[0, i].Value.ToString(); r = dataGridView1[1, i].Value.ToString(); break;
                    case 1: s = dataGridView2[0, i].Value.ToString(); r = dataGridView2[1, i].Value.ToString(); break;
                }

                words = s.Split('/');
                sDate.y = Convert.ToInt32(words[0]);
                sDate.m = Convert.ToInt32(words[1]);
                sDate.d = Convert.ToInt32(words[2]);

                words = r.Split(':');
                SwitchDescriptor.Hour = Convert.ToInt32(words[0]);
                SwitchDescriptor.Min = Convert.ToInt32(words[1]);

                dt1 = new DateTime(sDate.y, sDate.m, sDate.d, SwitchDescriptor.Hour, SwitchDescriptor.Min, 0);
                t = System.DateTime.Compare(dt2, dt1); 
                // Anything but an earlier previous row fails, so two events at the same date and
                // time also count as out of order.
                if(t != -1) { err = -1; break; }
                d = dt1.DayOfYear - dt2.DayOfYear;

                // A gap of more than one day means a day has no row, e.g. 1/5 followed by 1/7
                // gives d = 2.
                if(d>1) { err = -2; break; }
                dt2 = dt1;
            }
            err_row = i;


            switch (Chanel_curr)
            {
                case 0: s = dataGridView1[0, rows - 2].Value.ToString(); r = dataGridView1[1, rows - 2].Value.ToString(); break;
                case 1: s = dataGridView2[0, rows - 2].Value.ToString(); r = dataGridView2[1, rows - 2].Value.ToString(); break;
            }
            words = s.Split('/');
            sDate.y = Convert.ToInt32(words[0]);
            sDate.m = Convert.ToInt32(words[1]);
            sDate.d = Convert.ToInt32(words[2]);

            words = r.Split(':');
            SwitchDescriptor.Hour = Convert.ToInt32(words[0]);
            SwitchDescriptor.Min = Convert.ToInt32(words[1]);

            dt1 = new DateTime(sDate.y, sDate.m, sDate.d, SwitchDescriptor.Hour, SwitchDescriptor.Min, 0);

            // The last real row is checked only when the earlier checks passed. It must be day
            // 366, i.e. 31 December of a leap year such as 2012.
            if (err == 0 && dt1.DayOfYear != 366)
            { err = -4; return; }

        }

        /// <summary>
        /// Repairs the current grid by inserting gray 00:00 "empty" rows until CheckSedule passes.
        /// Rows go at the top when the table is empty or does not start on 1 January, and at a
        /// gap's position when a day is missing. A 31 December row is added at the end when the
        /// table stops short. An order error (-1) cannot be repaired this way and ends the loop, as
        /// does success.
        /// </summary>
        private void buttInsEmptyDay_Click(object sender, EventArgs e)
        {
            DateTime d_prev,d_now;
            int err=0;
            int err_row=0;
            int rows;
            string s=null;

            CheckSedule(out err, out err_row, ref Chanel_curr);
            while (err != 0 && err != -1)
            { 
          

            // An empty table first gets a 1 January row, so the check below can look for further
            // gaps.
            if (err == -5) 
            {
                String d = "2012" + '/' + "1" + '/' + "1";
                switch (Chanel_curr)
                {
                    case 0: dataGridView1.Rows.Insert(0,d, "00:00");
                        dataGridView1.Rows[0].DefaultCellStyle.ForeColor = Color.Gray;
                        dataGridView1.Rows[0].DefaultCellStyle.Font = new Font(dataGridView1.DefaultCellStyle.Font, FontStyle.Bold);
                        dataGridView1.Rows[0].DefaultCellStyle.BackColor = Color.LightCyan;
                        break;
                    case 1: dataGridView2.Rows.Insert(0, d, "00:00");
                        dataGridView2.Rows[0].DefaultCellStyle.ForeColor = Color.Gray;
                        dataGridView2.Rows[0].DefaultCellStyle.Font = new Font(dataGridView2.DefaultCellStyle.Font, FontStyle.Bold);
                        dataGridView2.Rows[0].DefaultCellStyle.BackColor = Color.LightCyan;
                        break;
                }
            }

            // The check is repeated after any -5 insertion, so the branches below act on the
            // current state of the table.
            CheckSedule(out err, out err_row, ref Chanel_curr);


            if (err == -2)
            {
                switch (Chanel_curr)
                {
                    case 0: dataGridView1.Rows[err_row].Selected = true;
                        dataGridView1.CurrentCell = dataGridView1[0, err_row];
                        // err_row - 1 is the row before the gap; a -2 error always has err_row of
                        // at least 1.
                        s = dataGridView1[0, err_row-1].Value.ToString();  break;
                    case 1: dataGridView2.Rows[err_row].Selected = true;
                        dataGridView2.CurrentCell = dataGridView2[0, err_row];
                        s = dataGridView2[0, err_row-1].Value.ToString();  break;
                }
                string[] words = s.Split('/');
                sDate.y = Convert.ToInt32(words[0]);
                sDate.m = Convert.ToInt32(words[1]);
                sDate.d = Convert.ToInt32(words[2]);

                d_prev = new DateTime(sDate.y,sDate.m,sDate.d,0,0,0);
                // The inserted day is the one after the previous row's date, e.g. a gap after 1/1
                // inserts 2012/1/2.
                d_now = d_prev.AddDays(1);
                String d = d_now.Year.ToString() + '/' + d_now.Month.ToString() + '/' + d_now.Day.ToString();

                switch (Chanel_curr)
                {
                    // The row at err_row is current, and the insert pushes it down, so
                    // CurrentRow.Index - 1 is the new gap row.
                    case 0: dataGridView1.Rows.Insert(dataGridView1.CurrentRow.Index, d, "00:00");
                        dataGridView1.Rows[dataGridView1.CurrentRow.Index-1].DefaultCellStyle.ForeColor = Color.Gray;
                        dataGridView1.Rows[dataGridView1.CurrentRow.Index-1].DefaultCellStyle.Font = new Font(dataGridView1.DefaultCellStyle.Font, FontStyle.Bold);
                        // Same day-parity colouring as PlaceEvent.
                        if (d_now.DayOfYear % 2 == 0)
                                dataGridView1.Rows[dataGridView1.CurrentRow.Index-1].DefaultCellStyle.BackColor = Color.LightYellow;
                        else
                                dataGridView1.Rows[dataGridView1.CurrentRow.Index-1].DefaultCellStyle.BackColor = Color.LightCyan;
                        
                        break;
                    case 1: dataGridView2.Rows.Insert(dataGridView2.CurrentRow.Index, d, "00:00");
                        dataGridView2.Rows[dataGridView2.CurrentRow.Index-1].DefaultCellStyle.ForeColor = Color.Gray;
                        dataGridView2.Rows[dataGridView2.CurrentRow.Index-1].DefaultCellStyle.Font = new Font(dataGridView2.DefaultCellStyle.Font, FontStyle.Bold);
                        if (d_now.DayOfYear % 2 == 0)
                            dataGridView2.Rows[dataGridView2.CurrentRow.Index-1].DefaultCellStyle.BackColor = Color.LightYellow;
                        else
                            dataGridView2.Rows[dataGridView2.CurrentRow.Index-1].DefaultCellStyle.BackColor = Color.LightCyan;
                        break;
                }
              
            }
           
            // When the first row is not 1 January, a 1 January row is put in front of it; later
            // passes fill the days in between.
            if (err == -3)
            {
                String d = "2012" + '/' + "1" + '/' + "1";

                    switch (Chanel_curr)
                    {
                        case 0: dataGridView1.Rows.Insert(0, d, "00:00");
                            dataGridView1.Rows[0].DefaultCellStyle.ForeColor = Color.Gray;
                            dataGridView1.Rows[0].DefaultCellStyle.Font = new Font(dataGridView1.DefaultCellStyle.Font, FontStyle.Bold);
                            dataGridView1.Rows[0].DefaultCellStyle.BackColor = Color.LightCyan;
                            break;
                        case 1: dataGridView2.Rows.Insert(0, d, "00:00");
                            dataGridView2.Rows[0].DefaultCellStyle.ForeColor = Color.Gray;
                            dataGridView2.Rows[0].DefaultCellStyle.Font = new Font(dataGridView2.DefaultCellStyle.Font, FontStyle.Bold);
                            dataGridView2.Rows[0].DefaultCellStyle.BackColor = Color.LightCyan;
                            break;
                    }
             }
            
            // A 31 December row is inserted just above the new-row entry, becoming the last real
            // row at index rows - 1.
            if (err == -4)
            {
                String d = "2012" + '/' + "12" + '/' + "31";

                switch (Chanel_curr)
                {
                    case 0: rows = dataGridView1.RowCount;
                            dataGridView1.Rows.Insert(rows-1, d, "00:00");
                            dataGridView1.Rows[rows-1].DefaultCellStyle.ForeColor = Color.Gray;
                            dataGridView1.Rows[rows-1].DefaultCellStyle.Font = new Font(dataGridView1.DefaultCellStyle.Font, FontStyle.Bold);
                            // Yellow matches the parity rule, since 31 December 2012 is day 366,
                            // an even day.
                            dataGridView1.Rows[rows -1].DefaultCellStyle.BackColor = Color.LightYellow;
                            break;
                    case 1: rows = dataGridView2.RowCount; 
                            dataGridView2.Rows.Insert(rows-1, d, "00:00");
                            dataGridView2.Rows[rows-1].DefaultCellStyle.ForeColor = Color.Gray;
                            dataGridView2.Rows[rows-1].DefaultCellStyle.Font = new Font(dataGridView2.DefaultCellStyle.Font, FontStyle.Bold);
                            dataGridView2.Rows[rows -1].DefaultCellStyle.BackColor = Color.LightYellow;
                            break;
                }
            }
          }
        }

        private void Help_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Help text on the workflow: check the tables, remove bad rows, insert empty days,
            // then save. It also explains the colour code and why the year is always 2012.
            MessageBox.Show("Правила пользования программой: \n\n\r"+
                            "Редактор расписания позволяет создавать и редактировать файл\n\r"+
                            "расписания для устройства Бриз РВ. Расписание работает с\n\r"+
                            "двумя таблицами, соответствующими двум направлениям.\n\r"+
                            "Перед сохранением расписания необходимо проверить\n\r"+
                            "корректность таблиц расписания,т.е. убедиться в отсутствии\n\r"+
                            "пропущенных дней и в том, что нет нарушения хронологической \n\r"+
                            "последовательноси переключений. Это автоматически\n\r"+
                            "выполняется нажатием кнопки [Проверить расписание].\n\r"+
                            "В случае наличия пропусков или неправильных начала и конца\n\r"+
                            "необходимо удалить неправильные строки нажимая кнопку \n\r"+
                            "[Удалить строку] и добавляя 'пустые' строки кнопкой \n\r"+
                            "[Вставить пустые дни].\n\r"+
                            "(!) Это необходимо сделать независимо для каждой из двух таблиц \n\r"+
                            "расписания. Если обе таблицы при проверке выдают отсутствие \n\r"+
                            "ошибок, то файл можно сохранить. При нажатии кнопки \n\r"+
                            "[Вставить пустые дни] проводится анализ ВСЕЙ таблицы и вставка\n\r"+
                            "ВСЕХ попущенных дней в году, даже если перед этим была\n\r"+
                            "пустая таблица. Таким способом можно создать таблицу с нуля.\n\r"+
                            "Переключение показанное красным цветом, соответствует\n\r"+
                            "выключению, зеленым - включению, серым - 'пустое'. 'Пустое'\n\r"+
                            "переключение добавляется автоматически при отсутствии переключенийв течении дня.\n\r"+
                            "(!) Год в расписании всегда 2012 (высокосный). Это нормально! \"Бриз РВ\" ИГНОРИРУЕТ год."
                            , "Help", MessageBoxButtons.OK, MessageBoxIcon.Information);
          
          
        }

        private void About_ToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            Form_Help fw = new Form_Help();
            fw.Show();
        }

        private void создатьПоСолнцуToolStripMenuItem_Click(object sender, EventArgs e)
        {
                // Opens the sun-settings dialog modally, owned by this form, which also passes
                // itself to the dialog's constructor.
                FormSunSettings frm = new FormSunSettings(this);
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.Owner = this;
                frm.ShowDialog(this);
        }

        /// <summary>
        /// Rebuilds the current grid from sun times. For each day of 2012, it creates an off event
        /// at sunrise minus prev_min and an on event at sunset plus post_min. Days run backwards
        /// from 31 December and each row is inserted at the top, so the final grid runs forward in
        /// time with each day's off row above its on row.
        /// </summary>
        private void button_CreateBySun_Click(object sender, EventArgs e)
        {
            int firstLinePlaced=0;
            int onoff=0;
            switch (Chanel_curr)
            {
                // Any existing rows of the selected grid are discarded.
                case 0: dataGridView1.Rows.Clear(); break;
                case 1: dataGridView2.Rows.Clear(); break;
            }

            date = new DateTime(2012,12,31);

            for (int i = 0; i < 366; ++i)
            {
                // The colour phase flips on every day after the first. 31 December gets cyan, 30
                // December yellow, and so on back to 1 January, which ends up yellow after 365
                // flips.
                if (firstLinePlaced == 1)
                    if (onoff == 0) onoff = 1; else onoff = 0;

                // Fills the sunrise and sunset fields by reference for date at lat, lon and
                // t_zone.
                SunTimes.Instance.CalculateSunRiseSetTimes(lat, lon, t_zone, date, ref sunrise, ref sunset, ref isSunrise, ref isSunset);
                sunrise = sunrise.AddMinutes(-1 * this.prev_min);
                sunset = sunset.AddMinutes(this.post_min);
                String d=null, t=null;
                // Full year 2012 in the date text, matching rows added by PlaceEvent.
                d = "2012" + '/' + date.Month.ToString() + '/' + date.Day.ToString();
                t = String.Format("{0:00}:{1:00}",sunset.Hour,sunset.Minute);
                switch (Chanel_curr)
                {
                    // The sunset on row goes in first, and the sunrise off row is then inserted
                    // above it, putting sunrise first within the day.
                    case 0: dataGridView1.Rows.Insert(0, d, t);
                        dataGridView1.Rows[0].DefaultCellStyle.ForeColor = Color.Green;
                        dataGridView1.Rows[0].DefaultCellStyle.Font = new Font(dataGridView1.DefaultCellStyle.Font, FontStyle.Bold);
                        if (onoff==0) dataGridView1.Rows[0].DefaultCellStyle.BackColor = Color.LightCyan;
                                    else dataGridView1.Rows[0].DefaultCellStyle.BackColor = Color.LightYellow;
                        break;
                    case 1: dataGridView2.Rows.Insert(0, d, t);
                        dataGridView2.Rows[0].DefaultCellStyle.ForeColor = Color.Green;
                        dataGridView2.Rows[0].DefaultCellStyle.Font = new Font(dataGridView2.DefaultCellStyle.Font, FontStyle.Bold);
                        if (onoff == 0) dataGridView2.Rows[0].DefaultCellStyle.BackColor = Color.LightCyan;
                        else dataGridView2.Rows[0].DefaultCellStyle.BackColor = Color.LightYellow;
                        break;
                }
                t = String.Format("{0:00}:{1:00}", sunrise.Hour, sunrise.Minute);
                switch (Chanel_curr)
                {
                    case 0: dataGridView1.Rows.Insert(0, d, t);
                        dataGridView1.Rows[0].DefaultCellStyle.ForeColor = Color.Red;
                        dataGridView1.Rows[0].DefaultCellStyle.Font = new Font(dataGridView1.DefaultCellStyle.Font, FontStyle.Bold);
                        if (onoff == 0) dataGridView1.Rows[0].DefaultCellStyle.BackColor = Color.LightCyan;
                        else dataGridView1.Rows[0].DefaultCellStyle.BackColor = Color.LightYellow;
                        break;
                    case 1: dataGridView2.Rows.Insert(0, d, t);
                        dataGridView2.Rows[0].DefaultCellStyle.ForeColor = Color.Red;
                        dataGridView2.Rows[0].DefaultCellStyle.Font = new Font(dataGridView2.DefaultCellStyle.Font, FontStyle.Bold);
                        if (onoff == 0) dataGridView2.Rows[0].DefaultCellStyle.BackColor = Color.LightCyan;
                        else dataGridView2.Rows[0].DefaultCellStyle.BackColor = Color.LightYellow;
                        break;
                }

                // Steps back a day; 366 iterations from 31 December end on 1 January 2012.
                date = date.AddDays(-1);
                firstLinePlaced=1;


            }
        }

        /// <summary>
        /// Queues the grid 1 to grid 2 copy for timer1_Tick and shows the wait box meanwhile.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
			textBox_fw.Visible=true;
			fl_need_copy=1;
        }
		
		/// <summary>
		/// Replaces grid 2 with the events of grid 1. Each real row of grid 1 is read back as a
		/// date and an event kind and inserted through PlaceEvent. The copies therefore land in
		/// time order, take the year 2012 and get day-parity backgrounds. PlaceEvent also refreshes
		/// grid 2's size label on each insert.
		/// </summary>
		private void CopyTabl()
		{
			int rows,ev_type;
			DateTime dt;
			rows = dataGridView1.RowCount;
			dataGridView2.Rows.Clear();
			for (int i=0;i<rows - 1;i++)
			{
				get_date_of_line(i, out dt, ref dataGridView1);
				// A row with an unrecognised colour gives -2, which PlaceEvent inserts without
				// setting a colour.
				ev_type = get_event_type_of_line(i, ref dataGridView1);
				PlaceEvent(dt, ev_type,ref dataGridView2);
			}
		
		}
		
		

        /// <summary>
        /// Runs the queued jobs every 200 ms. The timer stops while a job runs, so a long copy or
        /// load cannot overlap another tick. A pending copy runs before a pending load, each flag
        /// is cleared afterwards, and the wait box is hidden before the timer restarts.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();
            if (fl_need_copy == 1)
            {
                CopyTabl();
                fl_need_copy = 0;
            }
			if (fl_need_load == 1)
            {
                // Any failure while reading, such as a missing file or a file shorter than its
                // tables, is shown as a message. The grids keep whatever rows were added before
                // the error.
                try
                {
                    Load_Sch_from_file(path);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Ошибка чтения файла расписания: " + ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                fl_need_load = 0;
            }
            textBox_fw.Visible = false;
            timer1.Start();
        }



        /// <summary>
        /// Exports each grid to its own PDF. Any exception is reported, and if the first export
        /// throws, the second is not attempted.
        /// </summary>
        private void выгрузитьРасписаниеВPDFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                save_table_to_pdf(1, ref dataGridView1);                
                save_table_to_pdf(2, ref dataGridView2);
                MessageBox.Show("Отчет PDF сформирован!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {

                MessageBox.Show("Ошибка формирования отчета PDF: " + ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes one grid to a PDF in the current working directory. The page holds a logo, a
        /// header block with the creation time, and a three-column table of day and month, time and
        /// action, listing on and off events only. Arial is loaded from the system fonts folder
        /// with Identity-H encoding so the Cyrillic text renders. The file name follows
        /// "Направление{dir}_DD-MM-YYYY--HH-MM.pdf", so two exports of the same direction within
        /// one minute write to the same file.
        /// </summary>
        private void save_table_to_pdf(int dir,ref DataGridView dvg)
        {
            BaseFont baseFont = BaseFont.CreateFont(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "arial.ttf"),
                BaseFont.IDENTITY_H, false);
            iTextSharp.text.Font font = new iTextSharp.text.Font(baseFont, 12, iTextSharp.text.Font.NORMAL);
            iTextSharp.text.Font font_red = new iTextSharp.text.Font(baseFont, 12, iTextSharp.text.Font.NORMAL,
                    new BaseColor(Color.Red));

            iTextSharp.text.Font font_green = new iTextSharp.text.Font(baseFont, 12, iTextSharp.text.Font.NORMAL,
                    new BaseColor(Color.Green));

            //Создается объект документа - страницы в заданной выше кодировке
            string path = Directory.GetCurrentDirectory();

            // The creation time is formatted into the name and header before the loop below reuses
            // dt for each row's date.
            DateTime dt = DateTime.Now;
            String pdf_name = "Направление{5}_{0:00}-{1:00}-{2}--{3:00}-{4:00}.pdf";
            pdf_name = String.Format(pdf_name, dt.Day, dt.Month, dt.Year, dt.Hour, dt.Minute,dir);
            path = Path.Combine(path, pdf_name);

            iTextSharp.text.Document pdfDoc = new iTextSharp.text.Document();
            // The stream is closed even when the export fails, so the file is not left locked.
            using (FileStream pdf_stream = new FileStream(path, FileMode.Create))
            {
                PdfWriter.GetInstance(pdfDoc, pdf_stream);
                pdfDoc.Open();


                // The logo bitmap is re-encoded as PNG bytes because iTextSharp builds its image
                // from a byte array.
                System.Drawing.Image im = global::ShedulerFormApp.Properties.Resources.SolnoniaTM_logo;
                MemoryStream logo = new MemoryStream();
                im.Save(logo, System.Drawing.Imaging.ImageFormat.Png);
                iTextSharp.text.Image pic=iTextSharp.text.Image.GetInstance(logo.ToArray());
                pic.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                pdfDoc.Add(pic);

                // Three columns: day with month name, time, and the action word.
                PdfPTable tb1 = new PdfPTable(3);

                String t="-----------------------------------------------------------------------------------------------";
                pdfDoc.Add(new iTextSharp.text.Paragraph(t, font));
                t = "Файл создан программой \"Редактор расписания для БРИЗ-РВ\"";
                pdfDoc.Add(new iTextSharp.text.Paragraph(t, font));
                t = "(с) 2016 Pridarex ТМ";
                pdfDoc.Add(new iTextSharp.text.Paragraph(t, font));
                String t1 = "Дата/время создания файла: {0:00}/{1:00}/{2} {3:00}:{4:00} ";
                t = String.Format(t1, dt.Day, dt.Month, dt.Year, dt.Hour, dt.Minute);
                pdfDoc.Add(new iTextSharp.text.Paragraph(t, font));

                t = "----------------------------------------------------------------------------------------------\n\n";
                pdfDoc.Add(new iTextSharp.text.Paragraph(t, font));


                /*Добавляем иформацию из гридов*/
                PdfPCell zag = new PdfPCell(new Phrase("Расписание включений и выключений. Направление " + dir.ToString(),
                    new iTextSharp.text.Font(baseFont, 12, iTextSharp.text.Font.NORMAL,
                         new BaseColor(Color.Blue))));
                zag.BackgroundColor = new BaseColor(Color.Wheat);
                zag.Padding = 5;
                // The title cell spans all three columns; alignment value 1 is iTextSharp's centre
                // alignment.
                zag.Colspan = 3;
                zag.HorizontalAlignment = 1;
                tb1.AddCell(zag);
                int ev_type;
                // The loop includes the new-row entry. It has no event colour, so
                // get_event_type_of_line gives -2 and the default case skips it, along with gray
                // empty rows.
                for (int i = 0; i < dvg.RowCount; ++i)
                {
                    ev_type = this.get_event_type_of_line(i, ref dvg);
                    // The parse status is ignored; only rows recognised as on or off events print
                    // their date.
                    this.get_date_of_line(i, out dt, ref dvg);
                    switch (ev_type)
                    {
                        case (int)EventType.Event_off:                        
                            t = dt.Day.ToString() + get_month(ref dt);
                            tb1.AddCell(new Phrase(t, font_red));
                            t = String.Format("{0:00}:{1:00}", dt.Hour, dt.Minute);
                            tb1.AddCell(new Phrase(t, font_red));
                            tb1.AddCell(new Phrase("Выключение", font_red));
                            break;
                        case (int)EventType.Event_on:
                            t = dt.Day.ToString() + get_month(ref dt);
                            tb1.AddCell(new Phrase(t, font_green));
                            t = String.Format("{0:00}:{1:00}", dt.Hour, dt.Minute);
                            tb1.AddCell(new Phrase(t, font_green));
                            tb1.AddCell(new Phrase("Включение", font_green));
                            break;
                        default:
                            break;
                    }
                }
                pdfDoc.Add(tb1);

            
                // Closing the document writes out the pages; the using block then closes the file
                // stream.
                pdfDoc.Close();
            }
        }

        /// <summary>
        /// Container for designer-created components such as the context menu and timer1, which are
        /// disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for the form. It wires the grid click handlers, menu items, buttons,
        /// save-dialog FileOk, form Load and a 200 ms timer tick. The hour and minute spinners are
        /// capped at 23 and 59, so the DateTime built by the add handlers always has a valid time.
        /// The picker starts at 2012-01-01, and the save dialog defaults to the .shd extension.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShedulerForm));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.file_properties = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label_file_name = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.Dirs_info = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveFiletoolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.создатьПоСолнцуToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.выгрузитьРасписаниеВPDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.About_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Help_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.label8 = new System.Windows.Forms.Label();
            this.label_curr_str = new System.Windows.Forms.Label();
            this.butt_RemoveLine = new System.Windows.Forms.Button();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.butt_add_on = new System.Windows.Forms.Button();
            this.butt_add_off = new System.Windows.Forms.Button();
            this.groupBox_add_event = new System.Windows.Forms.GroupBox();
            this.checkBox_alldays = new System.Windows.Forms.CheckBox();
            this.numericUpDown_minutes = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_hours = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.buttCheckGrid = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.buttInsEmptyDay = new System.Windows.Forms.Button();
            this.button_CreateBySun = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.textBox_fw = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.file_properties.SuspendLayout();
            this.Dirs_info.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.groupBox_add_event.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_minutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_hours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Date,
            this.Time});
            this.dataGridView1.Location = new System.Drawing.Point(339, 32);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 18;
            this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView1.Size = new System.Drawing.Size(161, 367);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MouseClick_on_Grid1);
            // 
            // Date
            // 
            this.Date.HeaderText = "Дата (г/м/д)";
            this.Date.Name = "Date";
            this.Date.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Date.Width = 80;
            // 
            // Time
            // 
            this.Time.HeaderText = "Время";
            this.Time.Name = "Time";
            this.Time.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Time.Width = 60;
            // 
            // file_properties
            // 
            this.file_properties.Controls.Add(this.label16);
            this.file_properties.Controls.Add(this.label15);
            this.file_properties.Controls.Add(this.label14);
            this.file_properties.Controls.Add(this.label_file_name);
            this.file_properties.Controls.Add(this.label7);
            this.file_properties.Controls.Add(this.label4);
            this.file_properties.Controls.Add(this.label3);
            this.file_properties.Controls.Add(this.label2);
            this.file_properties.Controls.Add(this.label1);
            this.file_properties.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.file_properties.Location = new System.Drawing.Point(12, 27);
            this.file_properties.Name = "file_properties";
            this.file_properties.Size = new System.Drawing.Size(321, 93);
            this.file_properties.TabIndex = 4;
            this.file_properties.TabStop = false;
            this.file_properties.Text = "Параметры файла расписания";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(159, 29);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(31, 13);
            this.label16.TabIndex = 9;
            this.label16.Text = "........";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(159, 68);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(31, 13);
            this.label15.TabIndex = 8;
            this.label15.Text = "........";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(159, 55);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(31, 13);
            this.label14.TabIndex = 7;
            this.label14.Text = "........";
            // 
            // label_file_name
            // 
            this.label_file_name.AutoSize = true;
            this.label_file_name.Location = new System.Drawing.Point(47, 16);
            this.label_file_name.Name = "label_file_name";
            this.label_file_name.Size = new System.Drawing.Size(31, 13);
            this.label_file_name.TabIndex = 5;
            this.label_file_name.Text = "........";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(45, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "Файл : ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(142, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Размер расписания, слов:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(146, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Номер версии расписания:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Дней в расписании:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Старт расписания:";
            // 
            // Dirs_info
            // 
            this.Dirs_info.Controls.Add(this.label21);
            this.Dirs_info.Controls.Add(this.label17);
            this.Dirs_info.Controls.Add(this.label6);
            this.Dirs_info.Controls.Add(this.label5);
            this.Dirs_info.Location = new System.Drawing.Point(12, 126);
            this.Dirs_info.Name = "Dirs_info";
            this.Dirs_info.Size = new System.Drawing.Size(321, 56);
            this.Dirs_info.TabIndex = 5;
            this.Dirs_info.TabStop = false;
            this.Dirs_info.Text = "Параметры расписания направлений";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(162, 33);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(31, 13);
            this.label21.TabIndex = 3;
            this.label21.Text = "........";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(162, 20);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(31, 13);
            this.label17.TabIndex = 2;
            this.label17.Text = "........";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 33);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(154, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "Размер расписания 1, слов :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(154, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Размер расписания 0, слов :";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // menuStrip
            // 
            this.menuStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(673, 24);
            this.menuStrip.TabIndex = 7;
            this.menuStrip.Text = "menuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openFileToolStripMenuItem,
            this.SaveFiletoolStripMenuItem1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // openFileToolStripMenuItem
            // 
            this.openFileToolStripMenuItem.Name = "openFileToolStripMenuItem";
            this.openFileToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.openFileToolStripMenuItem.Text = "Open File...";
            this.openFileToolStripMenuItem.Click += new System.EventHandler(this.openFileToolStripMenuItem_Click);
            // 
            // SaveFiletoolStripMenuItem1
            // 
            this.SaveFiletoolStripMenuItem1.Name = "SaveFiletoolStripMenuItem1";
            this.SaveFiletoolStripMenuItem1.Size = new System.Drawing.Size(133, 22);
            this.SaveFiletoolStripMenuItem1.Text = "Save File...";
            this.SaveFiletoolStripMenuItem1.Click += new System.EventHandler(this.SaveFiletoolStripMenuItem1_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.создатьПоСолнцуToolStripMenuItem,
            this.выгрузитьРасписаниеВPDFToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // создатьПоСолнцуToolStripMenuItem
            // 
            this.создатьПоСолнцуToolStripMenuItem.Name = "создатьПоСолнцуToolStripMenuItem";
            this.создатьПоСолнцуToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.создатьПоСолнцуToolStripMenuItem.Text = "Параметры расчета  по солнцу...";
            this.создатьПоСолнцуToolStripMenuItem.Click += new System.EventHandler(this.создатьПоСолнцуToolStripMenuItem_Click);
            // 
            // выгрузитьРасписаниеВPDFToolStripMenuItem
            // 
            this.выгрузитьРасписаниеВPDFToolStripMenuItem.Name = "выгрузитьРасписаниеВPDFToolStripMenuItem";
            this.выгрузитьРасписаниеВPDFToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.выгрузитьРасписаниеВPDFToolStripMenuItem.Text = "Экспорт расписания в PDF";
            this.выгрузитьРасписаниеВPDFToolStripMenuItem.Click += new System.EventHandler(this.выгрузитьРасписаниеВPDFToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.About_ToolStripMenuItem,
            this.Help_ToolStripMenuItem});
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.aboutToolStripMenuItem.Text = "About";
            // 
            // About_ToolStripMenuItem
            // 
            this.About_ToolStripMenuItem.Name = "About_ToolStripMenuItem";
            this.About_ToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.About_ToolStripMenuItem.Text = "О программе";
            this.About_ToolStripMenuItem.Click += new System.EventHandler(this.About_ToolStripMenuItem_Click_1);
            // 
            // Help_ToolStripMenuItem
            // 
            this.Help_ToolStripMenuItem.Name = "Help_ToolStripMenuItem";
            this.Help_ToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.Help_ToolStripMenuItem.Text = "Help";
            this.Help_ToolStripMenuItem.Click += new System.EventHandler(this.Help_ToolStripMenuItem_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 29);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(93, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "Текущая строка:";
            // 
            // label_curr_str
            // 
            this.label_curr_str.AutoSize = true;
            this.label_curr_str.Location = new System.Drawing.Point(108, 29);
            this.label_curr_str.Name = "label_curr_str";
            this.label_curr_str.Size = new System.Drawing.Size(31, 13);
            this.label_curr_str.TabIndex = 11;
            this.label_curr_str.Text = "........";
            // 
            // butt_RemoveLine
            // 
            this.butt_RemoveLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.butt_RemoveLine.Location = new System.Drawing.Point(174, 194);
            this.butt_RemoveLine.Name = "butt_RemoveLine";
            this.butt_RemoveLine.Size = new System.Drawing.Size(159, 40);
            this.butt_RemoveLine.TabIndex = 13;
            this.butt_RemoveLine.Text = "Удалить строку";
            this.butt_RemoveLine.UseVisualStyleBackColor = true;
            this.butt_RemoveLine.Click += new System.EventHandler(this.butt_RemoveLine_Click);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(9, 32);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(116, 20);
            this.dateTimePicker1.TabIndex = 14;
            this.dateTimePicker1.Value = new System.DateTime(2012, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(36, 13);
            this.label9.TabIndex = 16;
            this.label9.Text = "Дата:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 53);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(43, 13);
            this.label10.TabIndex = 17;
            this.label10.Text = "Время:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(60, 71);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(10, 13);
            this.label11.TabIndex = 19;
            this.label11.Text = ":";
            // 
            // butt_add_on
            // 
            this.butt_add_on.BackColor = System.Drawing.Color.Lime;
            this.butt_add_on.Location = new System.Drawing.Point(9, 97);
            this.butt_add_on.Name = "butt_add_on";
            this.butt_add_on.Size = new System.Drawing.Size(49, 33);
            this.butt_add_on.TabIndex = 20;
            this.butt_add_on.Text = "ВКЛ";
            this.butt_add_on.UseVisualStyleBackColor = false;
            this.butt_add_on.Click += new System.EventHandler(this.butt_add_on_Click);
            // 
            // butt_add_off
            // 
            this.butt_add_off.BackColor = System.Drawing.Color.Coral;
            this.butt_add_off.Location = new System.Drawing.Point(75, 97);
            this.butt_add_off.Name = "butt_add_off";
            this.butt_add_off.Size = new System.Drawing.Size(50, 33);
            this.butt_add_off.TabIndex = 21;
            this.butt_add_off.Text = "ВЫКЛ";
            this.butt_add_off.UseVisualStyleBackColor = false;
            this.butt_add_off.Click += new System.EventHandler(this.butt_add_off_Click);
            // 
            // groupBox_add_event
            // 
            this.groupBox_add_event.Controls.Add(this.checkBox_alldays);
            this.groupBox_add_event.Controls.Add(this.numericUpDown_minutes);
            this.groupBox_add_event.Controls.Add(this.numericUpDown_hours);
            this.groupBox_add_event.Controls.Add(this.dateTimePicker1);
            this.groupBox_add_event.Controls.Add(this.butt_add_off);
            this.groupBox_add_event.Controls.Add(this.butt_add_on);
            this.groupBox_add_event.Controls.Add(this.label9);
            this.groupBox_add_event.Controls.Add(this.label11);
            this.groupBox_add_event.Controls.Add(this.label10);
            this.groupBox_add_event.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox_add_event.Location = new System.Drawing.Point(9, 257);
            this.groupBox_add_event.Name = "groupBox_add_event";
            this.groupBox_add_event.Size = new System.Drawing.Size(156, 162);
            this.groupBox_add_event.TabIndex = 22;
            this.groupBox_add_event.TabStop = false;
            this.groupBox_add_event.Text = "Добавить событие";
            // 
            // checkBox_alldays
            // 
            this.checkBox_alldays.AutoSize = true;
            this.checkBox_alldays.Location = new System.Drawing.Point(9, 136);
            this.checkBox_alldays.Name = "checkBox_alldays";
            this.checkBox_alldays.Size = new System.Drawing.Size(126, 17);
            this.checkBox_alldays.TabIndex = 26;
            this.checkBox_alldays.Text = "Для всех дней года";
            this.checkBox_alldays.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_minutes
            // 
            this.numericUpDown_minutes.Location = new System.Drawing.Point(79, 69);
            this.numericUpDown_minutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDown_minutes.Name = "numericUpDown_minutes";
            this.numericUpDown_minutes.Size = new System.Drawing.Size(46, 20);
            this.numericUpDown_minutes.TabIndex = 24;
            // 
            // numericUpDown_hours
            // 
            this.numericUpDown_hours.Location = new System.Drawing.Point(9, 69);
            this.numericUpDown_hours.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numericUpDown_hours.Name = "numericUpDown_hours";
            this.numericUpDown_hours.Size = new System.Drawing.Size(45, 20);
            this.numericUpDown_hours.TabIndex = 23;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 44);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(96, 13);
            this.label12.TabIndex = 23;
            this.label12.Text = "Строк в таблице: ";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(171, 69);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(31, 13);
            this.label13.TabIndex = 6;
            this.label13.Text = "........";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(108, 44);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(31, 13);
            this.label18.TabIndex = 24;
            this.label18.Text = "........";
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToResizeColumns = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            this.dataGridView2.Location = new System.Drawing.Point(506, 32);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.RowTemplate.Height = 18;
            this.dataGridView2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView2.Size = new System.Drawing.Size(161, 367);
            this.dataGridView2.TabIndex = 25;
            this.dataGridView2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView2_MouseClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Дата (г/м/д)";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 80;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Время";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 60;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label19.ForeColor = System.Drawing.Color.Blue;
            this.label19.Location = new System.Drawing.Point(339, 402);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(97, 13);
            this.label19.TabIndex = 26;
            this.label19.Text = "Направление 1";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label20.ForeColor = System.Drawing.Color.Blue;
            this.label20.Location = new System.Drawing.Point(503, 402);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(97, 13);
            this.label20.TabIndex = 27;
            this.label20.Text = "Направление 2";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "shd";
            this.saveFileDialog1.Filter = "shd files (.shd)|*.shd";
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // buttCheckGrid
            // 
            this.buttCheckGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.buttCheckGrid.Location = new System.Drawing.Point(174, 288);
            this.buttCheckGrid.Name = "buttCheckGrid";
            this.buttCheckGrid.Size = new System.Drawing.Size(159, 40);
            this.buttCheckGrid.TabIndex = 29;
            this.buttCheckGrid.Text = "Проверить расписание";
            this.buttCheckGrid.UseVisualStyleBackColor = true;
            this.buttCheckGrid.Click += new System.EventHandler(this.buttCheckGrid_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label_curr_str);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Location = new System.Drawing.Point(9, 188);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(156, 63);
            this.groupBox1.TabIndex = 30;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Параметры таблицы";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(112, 16);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(41, 13);
            this.label23.TabIndex = 26;
            this.label23.Text = "label23";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 16);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(99, 13);
            this.label22.TabIndex = 25;
            this.label22.Text = "Текущая таблица:";
            // 
            // buttInsEmptyDay
            // 
            this.buttInsEmptyDay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.buttInsEmptyDay.Location = new System.Drawing.Point(174, 241);
            this.buttInsEmptyDay.Name = "buttInsEmptyDay";
            this.buttInsEmptyDay.Size = new System.Drawing.Size(159, 40);
            this.buttInsEmptyDay.TabIndex = 31;
            this.buttInsEmptyDay.Text = "Вставить пустые дни";
            this.buttInsEmptyDay.UseVisualStyleBackColor = true;
            this.buttInsEmptyDay.Click += new System.EventHandler(this.buttInsEmptyDay_Click);
            // 
            // button_CreateBySun
            // 
            this.button_CreateBySun.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_CreateBySun.Location = new System.Drawing.Point(174, 335);
            this.button_CreateBySun.Name = "button_CreateBySun";
            this.button_CreateBySun.Size = new System.Drawing.Size(159, 40);
            this.button_CreateBySun.TabIndex = 32;
            this.button_CreateBySun.Text = "Создать по солнцу";
            this.button_CreateBySun.UseVisualStyleBackColor = true;
            this.button_CreateBySun.Click += new System.EventHandler(this.button_CreateBySun_Click);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button1.Location = new System.Drawing.Point(174, 382);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(159, 37);
            this.button1.TabIndex = 33;
            this.button1.Text = "Скопировать     таблицу 1  в 2 =>>";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // textBox_fw
            // 
            this.textBox_fw.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.textBox_fw.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.textBox_fw.ForeColor = System.Drawing.Color.MidnightBlue;
            this.textBox_fw.Location = new System.Drawing.Point(174, 162);
            this.textBox_fw.Multiline = true;
            this.textBox_fw.Name = "textBox_fw";
            this.textBox_fw.ReadOnly = true;
            this.textBox_fw.Size = new System.Drawing.Size(300, 57);
            this.textBox_fw.TabIndex = 4;
            this.textBox_fw.Text = "   \r\n             Пожалуйста подождите...\r\n";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ShedulerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(673, 432);
            this.Controls.Add(this.textBox_fw);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button_CreateBySun);
            this.Controls.Add(this.buttInsEmptyDay);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttCheckGrid);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.groupBox_add_event);
            this.Controls.Add(this.butt_RemoveLine);
            this.Controls.Add(this.Dirs_info);
            this.Controls.Add(this.file_properties);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.Name = "ShedulerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "БризРВ Редактор расписаний 1.43";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.file_properties.ResumeLayout(false);
            this.file_properties.PerformLayout();
            this.Dirs_info.ResumeLayout(false);
            this.Dirs_info.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.groupBox_add_event.ResumeLayout(false);
            this.groupBox_add_event.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_minutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_hours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox file_properties;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox Dirs_info;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label label_file_name;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label_curr_str;
        private System.Windows.Forms.Button butt_RemoveLine;
        /// <summary>
        /// Picks month and day for new events; its year is held at 2012 by
        /// dateTimePicker1_ValueChanged.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button butt_add_on;
        private System.Windows.Forms.Button butt_add_off;
        private System.Windows.Forms.GroupBox groupBox_add_event;
        /// <summary>
        /// Minute for new events, limited to 0–59 by the designer settings.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_minutes;
        /// <summary>
        /// Hour for new events, limited to 0–23 by the designer settings.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_hours;
        private System.Windows.Forms.ToolStripMenuItem About_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Help_ToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        /// <summary>
        /// Its FileOk event, not the ShowDialog result, is what triggers writing the file.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem SaveFiletoolStripMenuItem1;
        private System.Windows.Forms.Button buttCheckGrid;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Button buttInsEmptyDay;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem создатьПоСолнцуToolStripMenuItem;
        /// <summary>
        /// Table for channel 0. Its columns are date text and time text, and each row's ForeColor
        /// marks the event kind.
        /// </summary>
        public System.Windows.Forms.DataGridView dataGridView1;
        /// <summary>
        /// Table for channel 1, laid out and coloured the same way as dataGridView1.
        /// </summary>
        public System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.Button button_CreateBySun;
        private System.Windows.Forms.CheckBox checkBox_alldays;
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Read-only "please wait" box shown while a deferred load or copy is pending.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_fw;
        /// <summary>
        /// Windows Forms timer whose ticks run on the UI thread, so the deferred jobs may touch the
        /// grids directly.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripMenuItem выгрузитьРасписаниеВPDFToolStripMenuItem;
    }
}
