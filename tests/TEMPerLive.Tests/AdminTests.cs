/*
 * Drives the admin window and the parent window's device list from the user interface, against one
 * or two Logger objects. Each Logger sits in a using block, so it is disposed even when an
 * assertion fails. The tests check both the labels shown and the lines reported through Said, and
 * each test closes the parent window at its end.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using static TEMPerLive.Tests.Program;

namespace TEMPerLive.Tests
{
    // The admin window and the main window's device list.
    public class AdminTests
    {
        /// <summary>
        /// Switches formMain to tab 7, clicks btnAdmin and returns the last FormAdmin in
        /// Application.OpenForms, or null if none is open.
        /// </summary>
        private static FormAdmin OpenAdmin(FormMain formMain)
        {
            Tab(formMain, 7);
            Click(formMain, "btnAdmin");
            FormAdmin admin = null;
            foreach (Form form in Application.OpenForms)
            {
                if (form is FormAdmin)
                    admin = (FormAdmin)form;
            }
            return admin;
        }

        [Fact]
        public void LedTestReadMaxAndRepairStatus()
        {
            using (Logger logger = new Logger("20.0"))
            {
                FormMain formMain;
                FormParent parent = logger.Start(out formMain);
                FormAdmin admin = OpenAdmin(formMain);
                Assert.Equal(" Error repair Didn't init", Text(admin, "labAdminSysRepair"));
                Find<CheckBox>(admin, "chbAdminLED1").Checked = true;
                Find<CheckBox>(admin, "chbAdminLED2").Checked = true;
                Assert.True(logger.Said("<- 24 08 01 01 55"));
                Assert.True(logger.Said("<- 24 08 01 03 55"));
                Call(formMain, "timerRealTime_Tick", null, System.EventArgs.Empty);
                Click(admin, "btnReadMax");
                Assert.Equal("20.0C", Text(admin, "labMaxTemp"));
                // Disposing takes this window out of Application.OpenForms, so OpenAdmin then
                // returns the new one.
                admin.Dispose();
                formMain.isErrorRepair = true;
                formMain.errorRepair = 2.7;
                Assert.Equal(" Error repair:2.7", Find<Label>(OpenAdmin(formMain), "labAdminSysRepair").Text);
                parent.Close();
            }
        }

        [Fact]
        public void InitAllResetsEachPart()
        {
            using (Logger logger = new Logger())
            {
                FormMain formMain;
                FormParent parent = logger.Start(out formMain);
                formMain.writeAddressValue(new byte[] { 0x24, 0x71, 0x04, 0x00, 0x00, 93, 5, 0x55 });
                FormAdmin admin = OpenAdmin(formMain);
                Click(admin, "btnAdminInit");
                Assert.Equal(" password was change \"aaaa\"\n life cleared\n init MaxTemp sucess\n init use tiems", Text(admin, "labAdminInitInfo"));
                Assert.True(logger.Said("<- 24 71 04 00 00 5d 00 55"));
                Click(formMain, "btnDisconnect");
                Assert.True(logger.Login(formMain, "aaaa"));
                parent.Close();
            }
        }

        [Fact]
        public void TestRecordStartsRecordingEverySecond()
        {
            using (Logger logger = new Logger())
            {
                FormMain formMain;
                FormParent parent = logger.Start(out formMain);
                FormAdmin admin = OpenAdmin(formMain);
                Click(admin, "btnTestRecord");
                Assert.Equal("Test record start!", Text(admin, "labTestRecord"));
                Assert.True(WaitFor(() => logger.Said("record 1 at"), 5000));
                Click(formMain, "btnDisconnect");
                Click(admin, "btnTestRecord");
                Assert.Equal("Test record eror", Text(admin, "labTestRecord"));
                Assert.Equal(Color.Red, Find<Label>(admin, "labTestRecord").ForeColor);
                parent.Close();
            }
        }

        [Fact]
        public void EepromTestsReportEachBank()
        {
            using (Logger logger = new Logger("--bad-bank 2"))
            {
                FormMain formMain;
                FormParent parent = logger.Start(out formMain);
                FormAdmin admin = OpenAdmin(formMain);
                Assert.Equal(new[] { "EEPORM1 read test OK" }, Answer(DialogResult.OK, delegate { Click(admin, "btnAdminERead"); }));
                Find<RadioButton>(admin, "radAdminWritEEPORM3").Checked = true;
                Assert.Equal(new[] { "EEPorm 3 writ OK" }, Answer(DialogResult.OK, delegate { Click(admin, "btnAdminEwrit"); }));
                Find<RadioButton>(admin, "radAdminEEPORM2").Checked = true;
                Assert.Equal(new[] { "EEPORM2 read error!" }, Answer(DialogResult.OK, delegate { Click(admin, "btnAdminERead"); }));
                parent.Close();
            }
        }

        [Fact]
        public void ParentListsLogsInAndUploadsEachWindow()
        {
            using (Logger first = new Logger("--password 1234"))
            using (Logger second = new Logger("--password 1234 --serial T002"))
            {
                FormMain formMain;
                FormParent parent = Start(out formMain);
                FormMain[] windows = { formMain, parent.OpenFormMain() };
                Logger[] loggers = { first, second };
                for (int i = 0; i < 2; i++)
                {
                    Find<ComboBox>(windows[i], "cboPortName").Text = loggers[i].Port;
                    Click(windows[i], "btnConnect");
                }
                ToolStrip tools = Find<ToolStrip>(parent, "toolStripMain");
                tools.Items["txtLoginAllPassword"].Text = "1234";
                tools.Items["btnLoginAll"].PerformClick();
                // Runs the message loop past the parent's 500 ms refresh tick, so the list rows
                // are filled.
                Pump(1000);
                ListView list = Find<ListView>(parent, "lvwInfo");
                Assert.Equal(new[] { first.Port, "T001" + new string(' ', 16), "Free" }, new[] { list.Items[0].SubItems[1].Text, list.Items[0].SubItems[2].Text, list.Items[0].SubItems[3].Text });
                Assert.Equal(second.Port, list.Items[1].SubItems[1].Text);
                Assert.StartsWith("T002", list.Items[1].SubItems[2].Text);

                UploadTests.PresetDayAgo(windows[0]);
                UploadTests.PresetDayAgo(windows[1]);
                tools.Items["btnUploadAll"].PerformClick();
                foreach (FormMain window in windows)
                    Assert.True(WaitFor(() => Get<DataTable>(window, "dtTemperature").Rows.Count >= 64));
                Pump(600);
                Assert.StartsWith("Uploading ", list.Items[1].SubItems[3].Text);
                Assert.Contains("/", list.Items[1].SubItems[3].Text);
                foreach (FormMain window in windows)
                {
                    Click(window, "btnStopUpload");
                    Assert.True(WaitFor(() => window.getWhatDoing() == 0));
                }
                parent.Close();
            }
        }
    }
}
