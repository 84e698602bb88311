/*
 * Drives a real ShedulerForm through reflection. Call, Field and Click reach the private handlers
 * and controls, SetTable picks the table they act on, and Check reads the two results that
 * CheckSedule hands back through its first two arguments. Fill and Rows move rows into and out of
 * the grids as strings, and Year repeats events over all 366 days of 2012. Shd writes a binary
 * schedule into a per-test temporary folder that Dispose deletes. The sun tests also call SunTimes
 * and FormSunSettings directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace ShedulerFormApp.Tests
{
    /// <summary>
    /// Each test drives a real ShedulerForm through the private members that its menus and
    /// buttons call. A row is written "2012/m/d HH:MM Colour"; the colour is the event type.
    /// </summary>
    public class ShedulerFormTests : IDisposable
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        /// <summary>
        /// Flag bits of a .shd descriptor word; the low bits hold minutes after midnight, so Off |
        /// 390 is a switch-off at 06:30. A word with End closes its day, and a bare End is an empty
        /// day.
        /// </summary>
        const ushort On = 0x0800, Off = 0x1000, End = 0x8000;

        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets a fresh form and its own
        /// folder.
        /// </summary>
        readonly ShedulerForm form = new ShedulerForm();
        readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public ShedulerFormTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(dir, true);
        }

        static object Call(object target, string name, params object[] args)
        {
            // A misspelt name makes GetMethod return null, so the lookup fails with
            // NullReferenceException before anything runs.
            return target.GetType().GetMethod(name, Private).Invoke(target, args);
        }

        static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, Private).GetValue(target);
        }

        void Click(string handler)
        {
            // Passes a null sender and empty args, as the handlers need neither.
            Call(form, handler, null, EventArgs.Empty);
        }

        void SetTable(int table)
        {
            // 0 selects dataGridView1 and 1 selects dataGridView2 for the buttons that act on the
            // current table.
            typeof(ShedulerForm).GetField("Chanel_curr", Private).SetValue(form, table);
        }

        string Check(int table)
        {
            // Invoke copies ref and out results back into the args array, so the two numbers are
            // read from args after the call.
            object[] args = { 0, 0, table };
            Call(form, "CheckSedule", args);
            return args[0] + "@" + args[1];
        }

        static void Fill(DataGridView grid, params string[] rows)
        {
            foreach (string row in rows)
            {
                string[] parts = row.Split(' ');
                int i = grid.Rows.Add(parts[0], parts[1]);
                // The row's fore colour is what marks the event type, so it is set from the third
                // word by name.
                grid.Rows[i].DefaultCellStyle.ForeColor = Color.FromName(parts[2]);
            }
        }

        static string[] Rows(DataGridView grid)
        {
            // The skipped row is the grid's trailing placeholder for new input. Trim lets padded
            // date text compare equal.
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => r.Cells[0].Value.ToString().Trim() + " " + r.Cells[1].Value + " " + r.DefaultCellStyle.ForeColor.Name)
                .ToArray();
        }

        /// <summary>The given "HH:MM Colour" events on every day of 2012.</summary>
        static string[] Year(params string[] events)
        {
            // 2012 is a leap year, hence 366 days. Rows come day by day, and within a day in the
            // order the events were given.
            return Enumerable.Range(0, 366).Select(n => new DateTime(2012, 1, 1).AddDays(n))
                .SelectMany(d => events.Select(e => "2012/" + d.Month + "/" + d.Day + " " + e)).ToArray();
        }

        /// <summary>A .shd file: header from 2012/1/1, then each table's count and descriptors, big-endian.</summary>
        string Shd(ushort days, ushort[] table1, ushort[] table2)
        {
            // The fourth word is the day count; the rest of the header is passed as it stands.
            // Each table's descriptor count precedes its descriptors.
            var words = new List<ushort> { 0x0C01, 0x0100, 0, days, 1, 0, 0, (ushort)table1.Length };
            words.AddRange(table1);
            words.Add((ushort)table2.Length);
            words.AddRange(table2);
            string path = Path.Combine(dir, "test.shd");
            // Each word is written high byte first.
            File.WriteAllBytes(path, words.SelectMany(w => new[] { (byte)(w >> 8), (byte)w }).ToArray());
            return path;
        }

        [Fact]
        public void OpenShowsBothTablesFromTheFile()
        {
            // Table 1 reads as day 1: Off at 390 min (06:30 Red), On at 1095 min closing the day
            // (18:15 Green); day 2: a bare End (00:00 Gray). Table 2 is On 1200 (20:00) on day 1
            // and Off 360 (06:00) on day 2.
            string path = Shd(2, new ushort[] { Off | 390, On | End | 1095, End }, new ushort[] { On | End | 1200, Off | End | 360 });

            Call(form, "Load_Sch_from_file", path);

            Assert.Equal(new[] { "2012/1/1 06:30 Red", "2012/1/1 18:15 Green", "2012/1/2 00:00 Gray" }, Rows(form.dataGridView1));
            Assert.Equal(new[] { "2012/1/1 20:00 Green", "2012/1/2 06:00 Red" }, Rows(form.dataGridView2));
            // label13 shows the header's day count and label16 its start date.
            Assert.Equal("2", Field<Label>(form, "label13").Text);
            Assert.Equal("2012/1/1", Field<Label>(form, "label16").Text.Trim());
        }

        [Fact]
        public void SaveWritesAFileThatOpensToTheSameRows()
        {
            Fill(form.dataGridView1, Year("06:30 Red", "18:15 Green"));
            Fill(form.dataGridView2, Year("00:00 Gray"));
            string path = Path.Combine(dir, "saved.shd");
            // Setting FileName and calling the FileOk handler directly saves without showing the
            // dialog.
            Field<SaveFileDialog>(form, "saveFileDialog1").FileName = path;

            Call(form, "saveFileDialog1_FileOk", null, new CancelEventArgs());

            // A second form loads the file, so the comparison cannot see rows left over from the
            // first.
            using (var opened = new ShedulerForm())
            {
                Call(opened, "Load_Sch_from_file", path);
                Assert.Equal(Rows(form.dataGridView1), Rows(opened.dataGridView1));
                Assert.Equal(Rows(form.dataGridView2), Rows(opened.dataGridView2));
            }
            // 14 header bytes, then per table a 2-byte count and 2 bytes per descriptor: 732
            // events in table 1 (two per day) and 366 empty days in table 2.
            Assert.Equal(14 + 2 + 732 * 2 + 2 + 366 * 2, new FileInfo(path).Length);
        }

        [Fact]
        public void AddEventPlacesItInTimeOrderOnOneOrEveryDay()
        {
            // With all days checked, one click adds the event to every day of 2012; minutes stay
            // at their default 0.
            Field<CheckBox>(form, "checkBox_alldays").Checked = true;
            Field<NumericUpDown>(form, "numericUpDown_hours").Value = 18;
            Click("butt_add_on_Click");
            Assert.Equal(Year("18:00 Green"), Rows(form.dataGridView1));

            Field<CheckBox>(form, "checkBox_alldays").Checked = false;
            Field<DateTimePicker>(form, "dateTimePicker1").Value = new DateTime(2012, 3, 1);
            Field<NumericUpDown>(form, "numericUpDown_hours").Value = 6;
            Click("butt_add_off_Click");

            string[] rows = Rows(form.dataGridView1);
            Assert.Equal(367, rows.Length);
            // 1 March is preceded by 31 + 29 = 60 days, so its 18:00 row sat at index 60. The new
            // 06:00 row goes in before it, pushing it to index 61.
            Assert.Equal("2012/3/1 06:00 Red", rows[60]);
            Assert.Equal("2012/3/1 18:00 Green", rows[61]);

            // The top of the minutes spinner is still a valid time.
            NumericUpDown minutes = Field<NumericUpDown>(form, "numericUpDown_minutes");
            // With hours still 6, the new 06:59 row lands between 06:00 and 18:00, at index 61.
            minutes.Value = minutes.Maximum;
            Click("butt_add_on_Click");
            Assert.Equal("2012/3/1 06:59 Green", Rows(form.dataGridView1)[61]);
        }

        [Fact]
        public void RemoveLineTakesTheCurrentRowOfTheCurrentTable()
        {
            Fill(form.dataGridView1, "2012/1/1 06:30 Red");
            Fill(form.dataGridView2, "2012/1/1 06:30 Red", "2012/1/1 18:15 Green", "2012/1/2 00:00 Gray");
            SetTable(1);

            form.dataGridView2.CurrentCell = form.dataGridView2[0, 0];
            Click("butt_RemoveLine_Click");
            Assert.Equal(new[] { "2012/1/1 18:15 Green", "2012/1/2 00:00 Gray" }, Rows(form.dataGridView2));

            // On the trailing new-row line the last real row goes.
            form.dataGridView2.CurrentCell = form.dataGridView2[0, 2];
            Click("butt_RemoveLine_Click");
            Assert.Equal(new[] { "2012/1/1 18:15 Green" }, Rows(form.dataGridView2));
            // Table 1 is untouched because the current table is 1.
            Assert.Single(Rows(form.dataGridView1));
        }

        [Fact]
        public void CheckNamesTheFirstFault()
        {
            Func<string[], string> check = rows =>
            {
                form.dataGridView2.Rows.Clear();
                Fill(form.dataGridView2, rows);
                return Check(1);
            };

            // Codes the test pairs with each layout: empty → −5 at 0; first day not 1 January → −3
            // at 0; two rows at the same time → −1 at the second; a skipped day → −2 at the row
            // after the gap; rows ending before the year does → −4 with the row count; a full year
            // → 0 with the row count.
            Assert.Equal("-5@0", check(new string[0]));
            Assert.Equal("-3@0", check(new[] { "2012/1/2 06:00 Red" }));
            Assert.Equal("-1@1", check(new[] { "2012/1/1 18:00 Green", "2012/1/1 18:00 Red" }));
            Assert.Equal("-2@1", check(new[] { "2012/1/1 18:00 Green", "2012/1/3 06:00 Red" }));
            Assert.Equal("-4@2", check(new[] { "2012/1/1 18:00 Green", "2012/1/2 06:00 Red" }));
            Assert.Equal("0@366", check(Year("00:00 Gray")));
        }

        [Fact]
        public void InsertEmptyDaysFillsEveryMissingDay()
        {
            SetTable(1);
            Click("buttInsEmptyDay_Click");
            // An empty table becomes one 00:00 Gray row on every day.
            Assert.Equal(Year("00:00 Gray"), Rows(form.dataGridView2));

            Fill(form.dataGridView1, "2012/1/2 18:00 Green", "2012/1/4 06:00 Red");
            SetTable(0);
            Click("buttInsEmptyDay_Click");

            string[] rows = Rows(form.dataGridView1);
            // Days 2 and 4 keep their own rows, and the other 364 days get a Gray row: 366 in all.
            Assert.Equal(366, rows.Length);
            Assert.Equal(new[] { "2012/1/1 00:00 Gray", "2012/1/2 18:00 Green", "2012/1/3 00:00 Gray", "2012/1/4 06:00 Red" }, rows.Take(4));
            Assert.Equal("0@366", Check(0));
        }

        [Fact]
        public void SunSettingsOkWritesTheFiveValuesToTheForm()
        {
            using (var dialog = new FormSunSettings(form))
            {
                // A fresh form starts at this latitude.
                Assert.Equal(55.75222m, Field<NumericUpDown>(dialog, "numericUpDown_lat").Value);
                Field<NumericUpDown>(dialog, "numericUpDown_lat").Value = 59.93863m;
                Field<NumericUpDown>(dialog, "numericUpDown_lon").Value = 30.31413m;
                Field<NumericUpDown>(dialog, "numericUpDown_tzone").Value = 2;
                Field<NumericUpDown>(dialog, "numericUpDown_prev").Value = 10;
                Field<NumericUpDown>(dialog, "numericUpDown_post").Value = 60;

                // PerformClick needs a shown dialog under Mono; OnClick raises the same Click event.
                Call(Field<Button>(dialog, "button_OK"), "OnClick", EventArgs.Empty);
            }

            // Assert.Equal compares the boxed values with Equals, so each field must hold a value
            // of the same type as the expected one.
            Assert.Equal(new object[] { 59.93863, 30.31413, 2, 10, 60 },
                new object[] { form.lat, form.lon, form.t_zone, form.prev_min, form.post_min });
        }

        [Fact]
        public void CreateBySunSwitchesOffBeforeSunriseAndOnAfterSunset()
        {
            Click("button_CreateBySun_Click");

            string[] rows = Rows(form.dataGridView1);
            // Two rows a day over 366 days.
            Assert.Equal(732, rows.Length);
            // Moscow, +3: sunrise 03:44 and sunset 21:17 on 21 June, 08:57 and 15:57 on 21 December.
            AssertNear("2012/6/21 03:09 Red", rows[2 * 172]);
            AssertNear("2012/6/21 21:52 Green", rows[2 * 172 + 1]);
            AssertNear("2012/12/21 08:22 Red", rows[2 * 355]);
            AssertNear("2012/12/21 16:32 Green", rows[2 * 355 + 1]);
            Assert.Equal("0@732", Check(0));
        }

        static void AssertNear(string expected, string actual)
        {
            string[] e = expected.Split(' '), a = actual.Split(' ');
            // Date and colour must match exactly; Duration makes the time difference absolute, so
            // up to 2 minutes either way passes.
            Assert.Equal(e[0] + e[2], a[0] + a[2]);
            Assert.InRange((TimeSpan.Parse(a[1]) - TimeSpan.Parse(e[1])).Duration().TotalMinutes, 0, 2);
        }

        [Fact]
        public void SunTimesHasNoSunriseOnPolarDayOrNight()
        {
            DateTime rise = DateTime.MinValue, set = DateTime.MinValue;
            // Both flags start true, so the assert shows that the call cleared them.
            bool isRise = true, isSet = true;
            foreach (DateTime date in new[] { new DateTime(2012, 6, 21), new DateTime(2012, 12, 21) })
            {
                // At 78.22° north, cosHa goes past ±1 at both solstices: the sun stays up all of
                // 21 June and down all of 21 December.
                SunTimes.Instance.CalculateSunRiseSetTimes(78.22, 15.65, 1, date, ref rise, ref set, ref isRise, ref isSet);
                Assert.False(isRise || isSet);
            }
        }

        [Fact]
        public void CopyPutsTable1EventsWithTheirColoursIntoTable2()
        {
            Fill(form.dataGridView1, "2012/1/1 06:30 Red", "2012/1/1 18:15 Green", "2012/1/2 00:00 Gray");
            Fill(form.dataGridView2, "2012/5/5 10:00 Green");

            Call(form, "CopyTabl");

            // The 5 May row is gone, so the copy replaces table 2 rather than adding to it.
            Assert.Equal(Rows(form.dataGridView1), Rows(form.dataGridView2));
        }

        [Fact]
        public void PdfHoldsOneRowPerOnOrOffEvent()
        {
            Fill(form.dataGridView2, "2012/6/21 03:09 Red", "2012/6/21 21:52 Green", "2012/6/22 00:00 Gray");
            string cwd = Directory.GetCurrentDirectory();
            // The PDF is written to the current directory, so the test switches to its own folder
            // and restores the old one in finally.
            Directory.SetCurrentDirectory(dir);
            try
            {
                Call(form, "save_table_to_pdf", 2, form.dataGridView2);
            }
            finally
            {
                Directory.SetCurrentDirectory(cwd);
            }

            string pdf = Assert.Single(Directory.GetFiles(dir, "Направление2_*.pdf"));
            // Needs pdftotext on the PATH; the "-" argument sends the text to standard output.
            var info = new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = Encoding.UTF8 };
            string text;
            using (Process p = Process.Start(info))
            {
                text = p.StandardOutput.ReadToEnd();
            }
            Assert.Contains("Расписание включений и выключений. Направление 2", text);
            Assert.Contains("21 Июня", text);
            Assert.Contains("03:09", text);
            Assert.Contains("Выключение", text);
            Assert.Contains("21:52", text);
            Assert.Contains("Включение", text);
            // The Gray empty-day row on 22 June yields no PDF row.
            Assert.DoesNotContain("22 Июня", text);
        }
    }
}
