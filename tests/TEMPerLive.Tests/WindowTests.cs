/*
 * Tests of the device window when no logger is connected: its layout at start, the preset controls
 * and the text they derive, settings carried into a newly opened window, language switching and
 * status-bar hints. Each test opens the window with Start and closes the FormParent at the end.
 * The language test writes back English in a finally block, because the chosen language is stored
 * and read by windows opened later.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static TEMPerLive.Tests.Program;

namespace TEMPerLive.Tests
{
    // What the window does without a logger.
    public class WindowTests
    {
        [Fact]
        public void ProgramStartsWithOneDeviceWindow()
        {
            FormMain formMain;
            FormParent parent = Start(out formMain);
            Assert.True(formMain.Visible);
            TabControl tabs = Find<TabControl>(formMain, "tabMain");
            // The window has nine tabs, with Upload at index 1.
            Assert.Equal(9, tabs.TabCount);
            Assert.Equal("Upload", tabs.TabPages[1].Text);
            Assert.Equal("NO:", Text(formMain, "lblTemperNO"));
            Assert.True(Find<Button>(formMain, "btnConnect").Enabled);
            // DropDown lets a port name be typed as well as picked.
            Assert.Equal(ComboBoxStyle.DropDown, Find<ComboBox>(formMain, "cboPortName").DropDownStyle);
            parent.Close();
        }

        [Fact]
        public void PresetSettingsAreShownAndKeptForTheNextWindow()
        {
            FormMain formMain;
            FormParent parent = Start(out formMain);
            Find<NumericUpDown>(formMain, "lstIntervalH").Value = 0;
            Find<NumericUpDown>(formMain, "lstIntervalM").Value = 1;
            Find<NumericUpDown>(formMain, "lstIntervalS").Value = 30;
            Assert.Equal("Interval: 00:01:30", Text(formMain, "labShowInterval"));
            // An interval of 90 s times 100000 records is 9,000,000 s, which is 104 days
            // (8,985,600 s) plus 14,400 s, or 4 hours.
            Assert.Equal("Longest recording: 104d 4h 0m 0s", Text(formMain, "labMaxTime"));
            Find<NumericUpDown>(formMain, "NupUpLimit").Value = 35;
            Find<NumericUpDown>(formMain, "NUPreadMS").Value = 500;
            Find<RadioButton>(formMain, "RBunitF").Checked = true;
            // Both unit labels follow the radio button.
            Assert.Equal("F", Text(formMain, "labUint"));
            Assert.Equal("F", Text(formMain, "labUnitTow"));

            // The second window is opened from the same parent, and the values set above must
            // appear in it.
            FormMain next = parent.OpenFormMain();
            Pump(100);
            Assert.Equal(30, Find<NumericUpDown>(next, "lstIntervalS").Value);
            Assert.Equal(35, Find<NumericUpDown>(next, "NupUpLimit").Value);
            Assert.Equal(500, Find<NumericUpDown>(next, "NUPreadMS").Value);
            Assert.True(Find<RadioButton>(next, "RBunitF").Checked);
            Find<RadioButton>(next, "RBunitC").Checked = true;
            Assert.Equal("C", Text(next, "labUint"));
            parent.Close();
        }

        [Fact]
        public void IntervalRulesAndLongSpans()
        {
            FormMain formMain;
            FormParent parent = Start(out formMain);
            NumericUpDown hours = Find<NumericUpDown>(formMain, "lstIntervalH");
            NumericUpDown seconds = Find<NumericUpDown>(formMain, "lstIntervalS");
            seconds.Value = 5;
            hours.Value = 0;
            Find<NumericUpDown>(formMain, "lstIntervalM").Value = 0;
            seconds.Value = 0;
            // With hours and minutes at zero, a seconds value of 0 is raised back to 1, so the
            // interval never reaches zero.
            Assert.Equal(1, seconds.Value);
            // 100000 records of 6 hours do not fit in an int of seconds.
            hours.Value = 6;
            seconds.Value = 0;
            // 21,600 s × 100000 = 2,160,000,000 s, exactly 25000 days.
            Assert.Equal("Longest recording: 25000d 0h 0m 0s", Text(formMain, "labMaxTime"));
            seconds.Value = 1;
            // 21,601 s × 100000 = 2,160,100,000 s, which is 25001 days plus 13,600 s, or 3 h 46 m
            // 40 s.
            Assert.Equal("Longest recording: 25001d 3h 46m 40s", Text(formMain, "labMaxTime"));
            parent.Close();
        }

        [Fact]
        public void ChosenLanguageSwitchesTheTextsAndIsKept()
        {
            FormMain formMain;
            FormParent parent = Start(out formMain);
            ComboBox language = Find<ComboBox>(formMain, "cboLanguageSetting");
            try
            {
                language.SelectedItem = "Chinese";
                Assert.Equal("温度记录仪", formMain.Text);
                Assert.Equal("上传", Find<TabControl>(formMain, "tabMain").TabPages[1].Text);
                Assert.Equal("序号", Find<DataGridView>(formMain, "dgvShowTemperature").Columns[0].HeaderText);
                Assert.Equal("温度", Find<ListView>(formMain, "lvwRealTime").Columns[2].Text);
                Assert.Equal("编号:", Text(formMain, "lblTemperNO"));
                // Choosing a language also stores it as the default, which the next window reads
                // when it opens.
                Assert.Equal("Chinese", LanguageConfig.ReadDefaultLanguage());
                FormMain next = parent.OpenFormMain();
                Pump(100);
                Assert.Equal("温度记录仪", next.Text);
                language.SelectedItem = "English";
                Assert.Equal("Thermograph", formMain.Text);
                Assert.Equal("Upload", Find<TabControl>(formMain, "tabMain").TabPages[1].Text);
            }
            finally
            {
                // Writing English back keeps the stored language from carrying over into later
                // tests, even when an assertion fails.
                LanguageConfig.WriteDefaultLanguage("English");
                parent.Close();
            }
        }

        [Fact]
        public void HintsShowInTheStatusBar()
        {
            FormMain formMain;
            FormParent parent = Start(out formMain);
            ToolStripStatusLabel status = Get<ToolStripStatusLabel>(formMain, "toolLabMain");
            // OnMouseEnter and OnMouseLeave are protected on Control, so they are called through
            // reflection to raise the hover events without a real mouse.
            MethodInfo enter = typeof(Control).GetMethod("OnMouseEnter", BindingFlags.Instance | BindingFlags.NonPublic);
            MethodInfo leave = typeof(Control).GetMethod("OnMouseLeave", BindingFlags.Instance | BindingFlags.NonPublic);
            enter.Invoke(Find<Button>(formMain, "btnExit"), new object[] { EventArgs.Empty });
            Assert.Equal("to exit the application...", status.Text);
            enter.Invoke(Find<Button>(formMain, "btnBrowse"), new object[] { EventArgs.Empty });
            Assert.Equal("Import an exported txt or csv file into the curve", status.Text);
            leave.Invoke(Find<Button>(formMain, "btnBrowse"), new object[] { EventArgs.Empty });
            // Leaving the control clears the hint.
            Assert.Equal("", status.Text);
            // Selecting a tab also puts that tab's hint in the status bar.
            Tab(formMain, 6);
            Assert.Equal("Erase the logger's memory", status.Text);
            Tab(formMain, 8);
            Assert.Equal("About this program", status.Text);
            parent.Close();
        }
    }
}
