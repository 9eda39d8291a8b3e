using System.IO.Ports;
using System.Windows.Forms;
using Xunit;
using static TEMPerLive.Tests.Program;

namespace TEMPerLive.Tests
{
    // The Device, Setting, Format and Tools tabs.
    public class SettingTests
    {
        private static byte Read(FormMain formMain, byte address)
        {
            return formMain.readAddressValue(new byte[] { 0x24, 0x70, 0x03, 0x00, 0x00, address, 0x55 });
        }

        [Fact]
        public void DeviceTabShowsMaxLimitsAndUse()
        {
            using (Logger logger = new Logger("21.5 22.0 -3.4"))
            {
                FormMain formMain;
                FormParent parent = UploadTests.Recorded(logger, 3, out formMain);
                // While CheckForIllegalCrossThreadCalls is true, touching a control from another
                // thread throws, so this passes only if the Device tab updates its labels on the
                // UI thread; the flag is static, so it is cleared right after.
                Control.CheckForIllegalCrossThreadCalls = true;
                Tab(formMain, 4);
                Assert.True(WaitFor(() => Find<Label>(formMain, "labelUse").Text == "Used: 3"));
                Control.CheckForIllegalCrossThreadCalls = false;
                Assert.Equal("22.0C", Text(formMain, "labMaxTemprature"));
                Assert.Equal("Limits (up / down): 30 / 10", Text(formMain, "labLimit"));
                // 3 records of 100000 are 3 / 100000 × 100 = 0.003 percent.
                Assert.Equal("0.003%", Text(formMain, "lblPercent"));
                Assert.Equal("Capacity: 100000", Text(formMain, "labelTotal"));

                // A reading right after the Device tab's read keeps every row.
                Assert.True(WaitFor(() => formMain.getWhatDoing() == 0));
                Tab(formMain, 3);
                Click(formMain, "btnReadNow");
                Pump(11000);
                Click(formMain, "btnStopRead");
                Assert.Equal(logger.Output.FindAll(line => line != null && line.StartsWith("<- 24 01 01")).Count, Find<ListView>(formMain, "lvwRealTime").Items.Count);
                Assert.Single(logger.Output.FindAll(line => line == "<- 24 21 01 00 55"));
                parent.Close();
            }
        }

        [Fact]
        public void RestorePermissionIsReadAndWritten()
        {
            using (Logger logger = new Logger())
            {
                FormMain formMain;
                FormParent parent = logger.Start(out formMain);
                Tab(formMain, 5);
                Assert.True(Find<RadioButton>(formMain, "rabPasswordEnable").Checked);
                // Disabling asks a question answered with Yes; enabling below is outside Answer,
                // so it must open no box.
                Answer(DialogResult.Yes, delegate { Find<RadioButton>(formMain, "rabPasswordDisable").Checked = true; });
                Assert.Equal(0x80, Read(formMain, 0x62));
                Find<RadioButton>(formMain, "rabPasswordEnable").Checked = true;
                Assert.Equal(0xff, Read(formMain, 0x62));
                parent.Close();
            }
        }

        [Fact]
        public void CalibrationIsWrittenAndChecked()
        {
            using (Logger logger = new Logger("20.0"))
            {
                FormMain formMain;
                FormParent parent = logger.Start(out formMain);
                Tab(formMain, 5);
                TextBox repair = Find<TextBox>(formMain, "txtRepair");
                repair.Text = "2.7";
                Assert.Equal(new[] { "OK" }, Answer(DialogResult.OK, delegate { Click(formMain, "btnAppReapir"); }));
                // The calibration goes to 0x60 and 0x61, the pair the login test writes by hand.
                Assert.Equal(new[] { 52, 7 }, new int[] { Read(formMain, 0x60), Read(formMain, 0x61) });
                Assert.True(formMain.isErrorRepair);
                Assert.Equal("22.7C", LiveReading(formMain));
                repair.Text = "-1,5";
                Answer(DialogResult.OK, delegate { Click(formMain, "btnAppReapir"); });
                Assert.Equal(new[] { 49, 5 }, new int[] { Read(formMain, 0x60), Read(formMain, 0x61) });
                Assert.Equal("18.5C", LiveReading(formMain));
                Assert.Equal(-1.5, formMain.errorRepair);
                repair.Text = "-0.5";
                Answer(DialogResult.OK, delegate { Click(formMain, "btnAppReapir"); });
                Assert.Equal("19.5C", LiveReading(formMain));
                // Each rejected value opens exactly one box with its reason: 25 is out of range,
                // 2.12 has two decimals, and empty is no number.
                foreach (string[] wrong in new[] { new[] { "25", "The value must be -20 to 20" }, new[] { "2.12", "The tenths digit must be 0 to 9" }, new[] { "", "Please enter a number" } })
                {
                    repair.Text = wrong[0];
                    Assert.Equal(new[] { wrong[1] }, Answer(DialogResult.OK, delegate { Click(formMain, "btnAppReapir"); }));
                }
                parent.Close();
            }
        }

        // One real-time reading of the window, as the Real-time tab shows it.
        private static string LiveReading(FormMain formMain)
        {
            // The tick appends one reading at once without starting the timer, and the last row
            // holds it.
            Call(formMain, "timerRealTime_Tick", null, System.EventArgs.Empty);
            ListView rows = Find<ListView>(formMain, "lvwRealTime");
            return rows.Items[rows.Items.Count - 1].SubItems[2].Text;
        }

        [Fact]
        public void ChangedIdAndPasswordHoldInTheNextConnection()
        {
            using (Logger logger = new Logger())
            {
                FormMain formMain;
                FormParent parent = logger.Start(out formMain);
                Tab(formMain, 5);
                Find<TextBox>(formMain, "txtTEMPerNO").Text = "T001Freezer 3";
                Click(formMain, "btnUpdateTEMPerNO");
                // "T001Freezer 3" has 13 characters, so 7 spaces pad it to 20 after "NO:".
                string number = "NO:T001Freezer 3       ";
                Assert.Equal(number, Text(formMain, "lblTemperNO"));
                // chbPassword opens an input window, not a message box, so it goes to the other
                // callback, which types 4321 into its first control and closes it with OK.
                Assert.Equal(new[] { "Password changed" }, Answer(DialogResult.OK, delegate { Find<CheckBox>(formMain, "chbPassword").Checked = true; }, delegate(Form input)
                {
                    input.Controls[0].Text = "4321";
                    input.DialogResult = DialogResult.OK;
                }));
                Click(formMain, "btnDisconnect");
                // The new password replaces 1234, and the ID reads back unchanged after
                // reconnecting.
                Assert.False(logger.Login(formMain, "1234"));
                Click(formMain, "btnDisconnect");
                Assert.True(logger.Login(formMain, "4321"));
                Assert.Equal(number, Text(formMain, "lblTemperNO"));
                parent.Close();
            }
        }

        [Fact]
        public void ChosenStartPageOpensTheNextWindow()
        {
            FormMain formMain;
            FormParent parent = Start(out formMain);
            ComboBox page = Find<ComboBox>(formMain, "cboStartPage");
            page.SelectedIndex = 1;
            // OpenFormMain makes a new FormMain, which opens on the chosen page 1.
            Assert.Equal(1, Find<TabControl>(parent.OpenFormMain(), "tabMain").SelectedIndex);
            // The choice carries over to later windows, so it goes back to 0 for the tests that
            // follow.
            page.SelectedIndex = 0;
            parent.Close();
        }

        [Fact]
        public void FormatErasesTheRecords()
        {
            using (Logger logger = new Logger())
            {
                FormMain formMain;
                FormParent parent = UploadTests.Recorded(logger, 2, out formMain);
                Tab(formMain, 6);
                // Format asks first, then reports success; afterwards an upload finds no rows and
                // the use label is empty.
                Assert.Equal(new[] { "Erase all records of the logger?", "Format succeeded" }, Answer(DialogResult.Yes, delegate { Click(formMain, "btnDelete"); }));
                Assert.Equal(0, UploadTests.Upload(formMain).Rows.Count);
                Assert.Equal("There is no data", Get<ToolStripStatusLabel>(formMain, "toolLabMain").Text);
                Assert.Equal("Used: ", Text(formMain, "labelUse"));
                parent.Close();
            }
        }

        [Fact]
        public void ToolsWriteReadAndReset()
        {
            using (Logger logger = new Logger())
            {
                FormMain formMain;
                FormParent parent = logger.Start(out formMain);
                Tab(formMain, 7);
                Find<TextBox>(formMain, "txtAddress").Text = "120";
                Find<TextBox>(formMain, "txtAddValue").Text = "7";
                Click(formMain, "btnWriteValue");
                Find<TextBox>(formMain, "txtAddValue").Text = "";
                Click(formMain, "btnReadValue");
                Assert.Equal("7", Text(formMain, "txtAddValue"));
                // The manual reset leaves RTS off, and the value at 120 survives it.
                Click(formMain, "btnManulReset");
                Assert.False(Get<SerialPort>(formMain, "SP").RtsEnable);
                Assert.Equal(7, Read(formMain, 120));
                // An empty address is refused with a message box instead of a read.
                Find<TextBox>(formMain, "txtAddress").Text = "";
                Assert.Equal(new[] { "Please enter a number" }, Answer(DialogResult.OK, delegate { Click(formMain, "btnReadValue"); }));
                parent.Close();
            }
        }
    }
}
