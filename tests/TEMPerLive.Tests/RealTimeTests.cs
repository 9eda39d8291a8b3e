using System;
using System.Windows.Forms;
using Xunit;
using ZedGraph;
using static TEMPerLive.Tests.Program;

namespace TEMPerLive.Tests
{
    // Real-time reading, the live curve and the battery chart.
    public class RealTimeTests
    {
        private static IPointList Points(FormMain formMain, string chart)
        {
            return Find<AxTeeChart.AxTChart>(formMain, chart).GraphPane.CurveList[0].Points;
        }

        [Fact]
        public void RealTimeReadingAddsARowAPeriod()
        {
            using (Logger logger = new Logger("20.0 20.5 21.0"))
            {
                FormMain formMain;
                FormParent parent = logger.Start(out formMain);
                // 0 s plus 400 ms gives a 400 ms period, short enough for three rows within
                // WaitFor's default 10 s.
                Find<NumericUpDown>(formMain, "NUPreadS").Value = 0;
                Find<NumericUpDown>(formMain, "NUPreadMS").Value = 400;
                ListView rows = Find<ListView>(formMain, "lvwRealTime");
                Tab(formMain, 3);
                Click(formMain, "btnReadNow");
                Assert.True(WaitFor(() => rows.Items.Count == 3));
                Click(formMain, "btnStopRead");
                Assert.Equal(new[] { "20.0C", "20.5C", "21.0C" }, new[] { rows.Items[0].SubItems[2].Text, rows.Items[1].SubItems[2].Text, rows.Items[2].SubItems[2].Text });
                Assert.Equal("3", rows.Items[2].Text);
                // A second of pumping after Stop must add no row, so Stop really halts the
                // reading.
                Pump(1000);
                Assert.Equal(3, rows.Items.Count);

                Find<RadioButton>(formMain, "RBunitF").Checked = true;
                Click(formMain, "btnReadNow");
                Assert.True(WaitFor(() => rows.Items.Count == 6));
                Click(formMain, "btnStopRead");
                Find<RadioButton>(formMain, "RBunitC").Checked = true;
                // F = C × 9/5 + 32: 20.5 × 1.8 = 36.9, plus 32 gives 68.9F; the new rows follow
                // the old ones as items 3 to 5.
                Assert.Equal(new[] { "68.0F", "68.9F", "69.8F" }, new[] { rows.Items[3].SubItems[2].Text, rows.Items[4].SubItems[2].Text, rows.Items[5].SubItems[2].Text });
                parent.Close();
            }
        }

        [Fact]
        public void LiveCurveGetsTheReadings()
        {
            using (Logger logger = new Logger("20.0 20.5 21.0"))
            {
                FormMain formMain;
                FormParent parent = logger.Start(out formMain);
                Find<NumericUpDown>(formMain, "NUPreadS").Value = 0;
                Find<NumericUpDown>(formMain, "NUPreadMS").Value = 300;
                Tab(formMain, 2);
                Find<RadioButton>(formMain, "radioButton2").Checked = true;
                // Starting the curve asks this one question; Yes starts reading every 300 ms.
                Assert.Equal(new[] { "Start reading in real time now?" }, Answer(DialogResult.Yes, delegate { Click(formMain, "btnStartCurve"); }));
                Assert.True(WaitFor(() => Points(formMain, "axTChart1").Count >= 2));
                // Point 1 is the second reading, 20.5.
                Assert.Equal(20.5, Points(formMain, "axTChart1")[1].Y);
                Click(formMain, "btnStopReal");
                Assert.False(Get<Timer>(formMain, "timerRealTime").Enabled);
                // 0 is the value SettingTests waits for before starting another read.
                Assert.Equal(0, formMain.getWhatDoing());
                parent.Close();
            }
        }

        [Fact]
        public void BatteryChartGetsAPointAReading()
        {
            using (Logger logger = new Logger("--battery-ma 14 --battery-mv 2950"))
            {
                FormMain formMain;
                FormParent parent = logger.Start(out formMain);
                Assert.True(Get<Timer>(formMain, "timerBattery").Enabled);
                // The tick handler is called through reflection, so each call adds one point
                // without waiting for the timer's interval.
                Call(formMain, "timerBattery_Tick", null, EventArgs.Empty);
                Call(formMain, "timerBattery_Tick", null, EventArgs.Empty);
                Assert.Equal(2, Points(formMain, "axTChart2").Count);
                Assert.Equal(14, Points(formMain, "axTChart2")[1].Y);
                Find<RadioButton>(formMain, "rabVolt").Checked = true;
                // Switching to volts empties the chart, so the next point starts again at X 0 and
                // carries the 2950 given by --battery-mv.
                Assert.Equal(0, Points(formMain, "axTChart2").Count);
                Call(formMain, "timerBattery_Tick", null, EventArgs.Empty);
                Assert.Equal(0, Points(formMain, "axTChart2")[0].X);
                Assert.Equal(2950, Points(formMain, "axTChart2")[0].Y);
                parent.Close();
            }
        }

        [Fact]
        public void ReadingDuringAnUploadShowsTheUpload()
        {
            using (Logger logger = new Logger())
            {
                FormMain formMain;
                FormParent parent = logger.Start(out formMain);
                UploadTests.StartLongUpload(formMain);
                TabControl tabs = Find<TabControl>(formMain, "tabMain");
                tabs.SelectedIndex = 3;
                Click(formMain, "btnReadNow");
                // While the upload runs, Read Now sends the window to tab 1 and names the upload
                // in RTB1 instead of starting timerRealTime.
                Assert.Equal(1, tabs.SelectedIndex);
                Assert.Equal("Upload temperatrue is going......", Text(formMain, "RTB1"));
                Assert.False(Get<Timer>(formMain, "timerRealTime").Enabled);
                Click(formMain, "btnStopUpload");
                parent.Close();
            }
        }
    }
}
