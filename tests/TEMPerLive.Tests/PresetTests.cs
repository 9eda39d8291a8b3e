using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;
using static TEMPerLive.Tests.Program;

namespace TEMPerLive.Tests
{
    // Presetting the logger for offline recording.
    public class PresetTests
    {
        /// <summary>
        /// Hours and minutes are zeroed after the seconds, so the interval is exactly seconds,
        /// unless all three end at 0 and the window raises the seconds to 1, as
        /// SecondPresetStopsTheRecordingFirst shows.
        /// </summary>
        internal static void SetPreset(FormMain formMain, int seconds, int up, int down, bool celsius = true)
        {
            Find<RadioButton>(formMain, celsius ? "RBunitC" : "RBunitF").Checked = true;
            Find<NumericUpDown>(formMain, "lstIntervalS").Value = seconds;
            Find<NumericUpDown>(formMain, "lstIntervalH").Value = 0;
            Find<NumericUpDown>(formMain, "lstIntervalM").Value = 0;
            Find<NumericUpDown>(formMain, "NupUpLimit").Value = up;
            Find<NumericUpDown>(formMain, "NupDown").Value = down;
            Find<NumericUpDown>(formMain, "lstLED1interval").Value = 1;
            Find<DateTimePicker>(formMain, "dateTimePicker1").Value = DateTime.Now;
        }

        // Clicks Preset and gives the messages shown until the tabs are unlocked again.
        internal static List<string> Preset(FormMain formMain, DialogResult answer = DialogResult.OK)
        {
            return Answer(answer, delegate
            {
                Click(formMain, "btnStartSave");
                // The preset is over when timerSaveInfo has stopped and tabMain is enabled again;
                // a timeout after 30 s fails this assert inside Answer.
                Assert.True(WaitFor(() => !Get<Timer>(formMain, "timerSaveInfo").Enabled && Find<TabControl>(formMain, "tabMain").Enabled, 30000));
            });
        }

        private static byte Read(FormMain formMain, byte address)
        {
            // The read frame carries the address in its sixth byte.
            return formMain.readAddressValue(new byte[] { 0x24, 0x70, 0x03, 0x00, 0x00, address, 0x55 });
        }

        [Fact]
        public void PresetStartsTheRecordingAfterTheDelay()
        {
            using (Logger logger = new Logger())
            {
                FormMain formMain;
                FormParent parent = logger.Start(out formMain);
                SetPreset(formMain, 2, 30, 10);
                // The start is moved 5.5 s ahead, so no record may exist right after the preset,
                // yet with a 2 s interval the first should appear within the 12 s wait below.
                Find<DateTimePicker>(formMain, "dateTimePicker1").Value = DateTime.Now.AddSeconds(5.5);
                Assert.Equal(new[] { "Preset succeeded" }, Preset(formMain));
                Assert.Equal(80, Read(formMain, 69));
                Assert.Equal(60, Read(formMain, 70));
                // Address 93 is the times-used count that labTimes shows; one preset makes it 1.
                Assert.Equal(1, Read(formMain, 93));
                Assert.True(logger.Said("<- 24 05 02 1e 0a 55"));
                string frame = logger.Output.Find(line => line.StartsWith("<- 24 03 11 00 01 "));
                // x2 gives the year minus 2000 as two lowercase hex digits.
                Assert.StartsWith("<- 24 03 11 00 01 02 00 00 00 05 00 00 00 " + (DateTime.Now.Year - 2000).ToString("x2"), frame);
                Assert.False(logger.Said("record 0 at"));
                Assert.True(WaitFor(() => logger.Said("record 1 at"), 12000));
                parent.Close();
            }
        }

        [Fact]
        public void SecondPresetStopsTheRecordingFirst()
        {
            using (Logger logger = new Logger())
            {
                FormMain formMain;
                FormParent parent = logger.Start(out formMain);
                SetPreset(formMain, 1, 30, 10);
                // Minutes 1 and seconds 0 first, then SetPreset with 0 seconds, leaves every
                // interval field at zero, which the window turns into 1 second.
                Find<NumericUpDown>(formMain, "lstIntervalM").Value = 1;
                Find<NumericUpDown>(formMain, "lstIntervalS").Value = 0;
                SetPreset(formMain, 0, 30, 10);
                Assert.Equal(1, Find<NumericUpDown>(formMain, "lstIntervalS").Value);
                Preset(formMain);
                // The first preset started a recording, so the second one asks to stop it; Yes
                // stops it and presets again, giving one preset frame per preset and a count of 2
                // at 93.
                Assert.Equal(new[] { "The logger is recording. Stop it and preset again?", "Preset succeeded" }, Preset(formMain, DialogResult.Yes));
                Assert.True(logger.Said("<- 24 04 01 00 55"));
                Assert.Equal(2, logger.Output.FindAll(line => line != null && line.StartsWith("<- 24 03 11")).Count);
                Assert.Equal(2, Read(formMain, 93));
                Assert.Equal("2x", Text(formMain, "labTimes"));
                parent.Close();
            }
        }

        [Fact]
        public void FahrenheitLimitsAreSentInCelsiusToTheLedView()
        {
            using (Logger logger = new Logger())
            {
                FormMain formMain;
                FormParent parent = logger.Start(out formMain);
                // false checks RBunitF, so the limits 50 and 20 are entered in Fahrenheit.
                SetPreset(formMain, 1, 50, 20, false);
                Preset(formMain);
                Assert.True(logger.Said("<- 24 05 02 0a 7a 55"));
                Find<RadioButton>(formMain, "RBunitC").Checked = true;
                parent.Close();
            }
        }

        [Fact]
        public void PresetWhileBusyShowsTheBusyOperation()
        {
            using (Logger logger = new Logger())
            {
                FormMain formMain;
                FormParent parent = logger.Start(out formMain);
                TabControl tabs = Find<TabControl>(formMain, "tabMain");
                // A real-time read started on tab 3 keeps the window busy, so Preset is turned
                // away: tab 3 comes back, RTB1 names the running read, and no write of 0xff to
                // address 0x40 is sent.
                tabs.SelectedIndex = 3;
                Click(formMain, "btnReadNow");
                tabs.SelectedIndex = 0;
                Click(formMain, "btnStartSave");
                Assert.Equal(3, tabs.SelectedIndex);
                Assert.Equal("read realtime data is going......", Text(formMain, "RTB1"));
                Assert.False(logger.Said("<- 24 71 04 00 00 40 ff 55"));
                parent.Close();
            }
        }

        [Fact]
        public void FailedPresetUnlocksTheWindow()
        {
            FormMain formMain;
            // Without a Logger the port is closed and the preset fails, yet Preset still returns
            // because the window unlocks.
            FormParent parent = Start(out formMain);
            SetPreset(formMain, 1, 30, 10);
            Preset(formMain);
            Assert.Equal("SP is Closed!", Get<ToolStripStatusLabel>(formMain, "toolLabMain").Text);
            parent.Close();
        }
    }
}
