/*
 * Tests that fill the form's temperature table by uploading from a simulated logger and check what
 * reads that table: the record grid and summary labels, text and CSV export, the history curve,
 * import into the curve and printing. Recorded logs in, presets and lets a set number of records
 * accumulate, and Upload then returns the form's "dtTemperature" table once the upload button
 * comes back. StartLongUpload presets a start a day in the past instead, so there are far more
 * records than a test waits for, and it returns while the upload is still running. Each test
 * closes its FormParent before the logger is disposed.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using Xunit;
using static TEMPerLive.Tests.Program;

namespace TEMPerLive.Tests
{
    // Upload and what uses the uploaded records: export, print, the history curve and import.
    public class UploadTests
    {
        // Logs in, presets with a 1 s interval and stops the recording after records records.
        internal static FormParent Recorded(Logger logger, int records, out FormMain formMain)
        {
            // Start logs in and hands back the device window through formMain; the later steps all
            // act on that window.
            FormParent parent = logger.Start(out formMain);
            PresetTests.SetPreset(formMain, 1, 30, 10);
            PresetTests.Preset(formMain);
            // The wait looks for the logger reporting record records - 1, so records are counted
            // from zero and this is the last one wanted, with up to 20 s to get there.
            Assert.True(WaitFor(() => logger.Said("record " + (records - 1) + " at"), 20000));
            formMain.StopRecord();
            return parent;
        }

        /// <summary>
        /// Runs an upload on tab 1 and waits up to 60 s for btnUpload to be enabled again, because
        /// the button stays disabled while an upload runs; the returned table is the form's own
        /// instance, so rows it receives later show up in it.
        /// </summary>
        internal static DataTable Upload(FormMain formMain)
        {
            Tab(formMain, 1);
            Click(formMain, "btnUpload");
            Assert.True(WaitFor(() => Find<Button>(formMain, "btnUpload").Enabled, 60000));
            return Get<DataTable>(formMain, "dtTemperature");
        }

        // Presets the logger a day ago, one record a second, and starts uploading the records.
        internal static void PresetDayAgo(FormMain formMain)
        {
            DateTime then = DateTime.Now.AddDays(-1);
            byte[] preset = { 36, 3, 17, 0, 1, 1, 0, 0, 0, 0, 0, 0, 0, (byte)(then.Year - 2000), (byte)then.Month, (byte)then.Day, (byte)then.Hour, (byte)then.Minute, (byte)then.Second, 1, 85 };
            // The bytes go straight to the form's serial port without any of the form's own preset
            // steps; the 300 ms pump gives the logger time to take them.
            Get<SerialPort>(formMain, "SP").Write(preset, 0, preset.Length);
            Pump(300);
        }

        /// <summary>
        /// With a start a day ago and one record a second, the logger holds tens of thousands of
        /// records, so the upload is still running after 64 rows and the caller can stop it part
        /// way.
        /// </summary>
        internal static DataTable StartLongUpload(FormMain formMain)
        {
            PresetDayAgo(formMain);
            Tab(formMain, 1);
            Click(formMain, "btnUpload");
            DataTable records = Get<DataTable>(formMain, "dtTemperature");
            // This wait uses WaitFor's default timeout.
            Assert.True(WaitFor(() => records.Rows.Count >= 64));
            return records;
        }

        [Fact]
        public void UploadShowsTheRecordsAndTheirSummary()
        {
            using (Logger logger = new Logger("21.5 22.0 -3.4"))
            {
                FormMain formMain;
                FormParent parent = Recorded(logger, 4, out formMain);
                DataTable records = Upload(formMain);
                Assert.Equal(4, records.Rows.Count);
                // Row 0 has number 1, the first temperature with a C suffix and an empty note
                // because 21.5 is within the limits.
                Assert.Equal(new object[] { 1, "21.5C", "" }, new[] { records.Rows[0][0], records.Rows[0][2], records.Rows[0][3] });
                Assert.Equal("22.0C", records.Rows[1][2]);
                // -3.4 is below the low limit, so its note is filled in.
                Assert.Equal(new object[] { "-3.4C", "Under the down limit" }, new[] { records.Rows[2][2], records.Rows[2][3] });
                DateTime first = DateTime.Parse((string)records.Rows[0][1]);
                // The interval is 1 s, so the fourth record's time is three seconds after the
                // first.
                Assert.Equal(first.AddSeconds(3), DateTime.Parse((string)records.Rows[3][1]));
                Assert.Equal("Records: 4", Text(formMain, "LabTotalLog"));
                Assert.Equal("Max: 22.0C", Text(formMain, "LabMaxTEMP"));
                Assert.Equal("Min: -3.4C", Text(formMain, "LabMinTemp"));
                // 15.4 is the mean of four records if the three temperatures repeat so that the
                // fourth reads 21.5 again: (21.5 + 22.0 - 3.4 + 21.5) / 4 = 15.4.
                Assert.Equal("Average: 15.4C", Text(formMain, "LabAverageTemp"));
                Assert.Equal("Used: ", Text(formMain, "labelUse"));

                // The unit is read at upload time, so the table is uploaded again in Fahrenheit; C
                // is checked again before the assertions so the next window starts in Celsius.
                Find<RadioButton>(formMain, "RBunitF").Checked = true;
                records = Upload(formMain);
                Find<RadioButton>(formMain, "RBunitC").Checked = true;
                // Each value is C × 1.8 + 32 rounded to one place, for example -3.4 × 1.8 + 32 =
                // 25.88, shown as 25.9F.
                Assert.Equal(new object[] { "70.7F", "71.6F", "25.9F" }, new[] { records.Rows[0][2], records.Rows[1][2], records.Rows[2][2] });
                parent.Close();
            }
        }

        [Fact]
        public void UploadOfAnEmptyLoggerSaysThereIsNoData()
        {
            using (Logger logger = new Logger())
            {
                FormMain formMain;
                FormParent parent = logger.Start(out formMain);
                Assert.Equal(0, Upload(formMain).Rows.Count);
                Assert.Equal("There is no data", Get<ToolStripStatusLabel>(formMain, "toolLabMain").Text);
                parent.Close();
            }
        }

        [Fact]
        public void StoppedUploadKeepsTheRowsAndFreesThePort()
        {
            using (Logger logger = new Logger())
            {
                FormMain formMain;
                FormParent parent = logger.Start(out formMain);
                // Stopping mid-upload must keep the rows already received: at least the 64 waited
                // for, and fewer than a full day's worth.
                DataTable records = StartLongUpload(formMain);
                Click(formMain, "btnStopUpload");
                Assert.True(WaitFor(() => Find<Button>(formMain, "btnUpload").Enabled));
                Assert.InRange(records.Rows.Count, 64, 80000);
                // A read on the port after the stop gets an answer, so the stopped upload has let
                // go of the port.
                Assert.Equal(0, formMain.readAddressValue(new byte[] { 0x24, 0x70, 0x03, 0x00, 0x00, 93, 0x55 }));
                // SIGSTOP suspends the logger's process, so the next upload gets no answers, and
                // the 90 s wait checks that it gives up and enables the button again rather than
                // hanging.
                Process.Start("kill", "-STOP " + Get<Process>(logger, "standIn").Id);
                Click(formMain, "btnUpload");
                Assert.True(WaitFor(() => Find<Button>(formMain, "btnUpload").Enabled, 90000));
                parent.Close();
            }
        }

        [Fact]
        public void ReadsBeforeConnectingLeaveTheWindowFree()
        {
            using (Logger logger = new Logger())
            {
                FormMain formMain;
                // Start opens the window without logging in, so the reads on tab 4 and the first
                // upload run with no connection.
                FormParent parent = Start(out formMain);
                Tab(formMain, 4);
                Pump(500);
                // getWhatDoing returning 0 is taken as the window being idle again after the tab's
                // read.
                Assert.True(WaitFor(() => formMain.getWhatDoing() == 0));
                Upload(formMain);
                Assert.True(logger.Login(formMain, "1234"));
                Tab(formMain, 3);
                Click(formMain, "btnReadNow");
                Assert.True(WaitFor(() => Find<ListView>(formMain, "lvwRealTime").Items.Count > 0));
                Click(formMain, "btnStopRead");
                Upload(formMain);
                Tab(formMain, 4);
                // The logger must have received that command exactly twice, which pins down how
                // many times the connected steps sent it.
                Assert.True(WaitFor(() => logger.Output.FindAll(line => line == "<- 24 20 01 00 55").Count == 2));
                parent.Close();
            }
        }

        [Fact]
        public void ExportWritesTheSummaryAndTheRecords()
        {
            using (Logger logger = new Logger("21.5 22.0 -3.4"))
            {
                FormMain formMain;
                FormParent parent = Start(out formMain);
                // A GUID in the file name keeps runs from finding each other's files.
                string name = Path.Combine(Path.GetTempPath(), "export." + Guid.NewGuid().ToString("N"));
                string txt = name + ".txt", csv = name + ".csv";
                Tab(formMain, 1);
                Answer(DialogResult.OK, delegate { Click(formMain, "btnExportData"); }, FileName(txt));
                // With nothing uploaded, export only reports the lowercase status text and writes
                // no file.
                Assert.Equal("there is no data", Get<ToolStripStatusLabel>(formMain, "toolLabMain").Text);
                Assert.False(File.Exists(txt));
                parent.Close();

                parent = Recorded(logger, 3, out formMain);
                Upload(formMain);
                // A cancelled save dialog must also not fall back to writing a default
                // Thermograph_ file in the working folder.
                Answer(DialogResult.OK, delegate { Click(formMain, "btnExportData"); }, dialog => dialog.DialogResult = DialogResult.Cancel);
                Assert.Empty(Directory.GetFiles(".", "Thermograph_*"));
                Answer(DialogResult.OK, delegate { Click(formMain, "btnExportData"); }, FileName(txt));
                Answer(DialogResult.OK, delegate { Click(formMain, "btnExportData"); }, FileName(csv));
                string[] lines = File.ReadAllLines(txt);
                // Ten lines are six summary lines, the column header at index 6, then the three
                // records at 7 to 9.
                Assert.Equal(10, lines.Length);
                Assert.StartsWith("Set time: ", lines[0]);
                Assert.Equal("NO\tDate and time\tTemperature\tNote", lines[6]);
                Assert.EndsWith("\t-3.4C\tUnder the down limit", lines[9]);
                lines = File.ReadAllLines(csv);
                Assert.Equal("NO,Date and time,Temperature,Note", lines[6]);
                Assert.StartsWith("1,", lines[7]);
                // Row 2 is 22.0 with an empty note, so the line ends in a separator followed by
                // nothing.
                Assert.EndsWith(",22.0C,", lines[8]);

                // An exported file adds a series to the curve; another type is refused.
                Tab(formMain, 2);
                // The imported file becomes a second series, CurveList[1], with one point for each
                // of its three records.
                Answer(DialogResult.OK, delegate { Click(formMain, "btnBrowse"); }, FileName(csv));
                Assert.Equal(3, Find<AxTeeChart.AxTChart>(formMain, "axTChart1").GraphPane.CurveList[1].Points.Count);
                File.Move(txt, name + ".dat");
                // Answer returns the texts of the message boxes it answered; a .dat extension is
                // refused even though the content is a valid export.
                Assert.Equal(new[] { "File type error !" }, Answer(DialogResult.OK, delegate { Click(formMain, "btnBrowse"); }, FileName(name + ".dat")));
                parent.Close();
            }
        }

        [Fact]
        public void HistoryCurveHasAPointARecord()
        {
            using (Logger logger = new Logger())
            {
                FormMain formMain;
                FormParent parent = Start(out formMain);
                TabControl tabs = Find<TabControl>(formMain, "tabMain");
                tabs.SelectedIndex = 2;
                // With no records, Start curve asks before doing anything, and answering Yes
                // switches to the Upload tab at index 1.
                Assert.Equal(new[] { "There are not enough records. Go to the Upload page?" }, Answer(DialogResult.Yes, delegate { Click(formMain, "btnStartCurve"); }));
                Assert.Equal(1, tabs.SelectedIndex);
                parent.Close();

                parent = Recorded(logger, 5, out formMain);
                Upload(formMain);
                Tab(formMain, 2);
                Click(formMain, "btnStartCurve");
                // The uploaded records are drawn as the first series, one point for each of the
                // five.
                Assert.Equal(5, Find<AxTeeChart.AxTChart>(formMain, "axTChart1").GraphPane.CurveList[0].Points.Count);
                parent.Close();
            }
        }

        [Fact]
        public void PrintedPageHoldsTheTitleTheSummaryAndTheRows()
        {
            using (Logger logger = new Logger("21.5 22.0 -3.4"))
            {
                FormMain formMain;
                FormParent parent = Recorded(logger, 3, out formMain);
                Upload(formMain);
                Click(formMain, "btnPrint");
                Assert.True(Find<Panel>(formMain, "plPrint").Visible);
                // Three rows fit on one page, so the page list has a single entry.
                Assert.Equal(1, Find<ComboBox>(formMain, "cboPrint").Items.Count);
                Find<TextBox>(formMain, "txtPrintTitle").Text = "Cold store";
                // The PDF folder in the user's profile is emptied first so that the file found
                // afterwards comes from this print.
                string pdfs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
                if (Directory.Exists(pdfs))
                    Directory.Delete(pdfs, true);
                Answer(DialogResult.OK, delegate { Click(formMain, "btnPrintAPage"); }, dialog => dialog.DialogResult = DialogResult.OK);
                Assert.True(WaitFor(() => Directory.Exists(pdfs) && Directory.GetFiles(pdfs).Length > 0, 30000));
                Pump(1000);
                // pdftotext with "-" writes the page text to standard output, which is read back
                // as a string.
                System.Diagnostics.Process text = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "\"" + Directory.GetFiles(pdfs)[0] + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
                string page = text.StandardOutput.ReadToEnd();
                Assert.Contains("Cold store", page);
                Assert.Contains("Set time:", page);
                Assert.Contains("-3.4C", page);
                DataTable records = Get<DataTable>(formMain, "dtTemperature");
                // Rows 4 to 20000 are added directly to the table to make many pages without
                // uploading that many records.
                for (int i = 4; i <= 20000; i++)
                    records.Rows.Add(i, "", "", "");
                Click(formMain, "btnPrint");
                ComboBox pages = Find<ComboBox>(formMain, "cboPrint");
                // Choosing the page count as the text selects the last page.
                pages.Text = pages.Items.Count.ToString();
                // The print handler is called directly with graphics from a 1×1 bitmap, so no
                // printer or dialog is involved; the assertion only looks at what the handler left
                // unread in MySReader.
                Call(formMain, "printDocumentMain_PrintPage", null, new PrintPageEventArgs(Graphics.FromImage(new Bitmap(1, 1)), Rectangle.Empty, Rectangle.Empty, null));
                // The last page must still reach row 20000, shown as its number followed by
                // spaces.
                Assert.Contains("20000  ", Get<StringReader>(formMain, "MySReader").ReadToEnd());
                parent.Close();
            }
        }
    }
}
