/*
 * Carries out the user's operations on the logger over the serial port: presetting a recording,
 * uploading its records, live reading, battery polling, formatting, and writing the device number
 * and password. IsWhereUsing is the shared busy flag. Each operation checks it through showBusy,
 * sets its own nonzero code while it uses the port and sets 0 when done. An upload reads the
 * header with command 32 on the window's thread. A worker thread then pulls the records with
 * command 34 and hands each block and the final summary back with Invoke.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace TEMPerLive
{
    public partial class FormMain : Form
    {
        // Set by btnStopUpload to end the pulling of the records.
        private bool stopUpload = false;

        // While another operation holds the port it is shown instead, and true is given.
        private bool showBusy()
        {
            // The code is the one the holding operation set: 1 live reading, 2 upload, 3 format, 7
            // device number, 8 battery, 9 password.
            if (IsWhereUsing != 0)
                showUsing(IsWhereUsing);
            return IsWhereUsing != 0;
        }

        private void btnStartSave_Click(object sender, EventArgs e)
        {
            if (showBusy())
                return;
            if (isRecording)
            {
                showUsing(4);
                return;
            }
            // The picker's time minus now, truncated to whole seconds. A picker 90.7 s ahead gives
            // 90, and a time already past gives 0.
            delaySeconds = Math.Max(0, (int)(dateTimePicker1.Value - DateTime.Now).TotalSeconds);
            timeFlag = true;
            tabMain.Enabled = false;
            timerSaveInfo.Enabled = true;
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            if (showBusy())
                return;
            // The upload keeps code 2 past this method, while the worker runs. Both the no-data
            // path and the summary end with CloseUploadCommand.
            IsWhereUsing = 2;
            stopUpload = false;
            btnUpload.Enabled = false;
            btnStopUpload.Enabled = true;
            flashSwitch(4);
            // The header is copied out of arrRXD because every later sendCommand overwrites
            // arrRXD, and the worker and summary read the header to the end.
            byte[] header = new byte[31];
            // Bytes 3 to 7 all 0xFF: nothing was preset since the last format.
            if (!sendCommand(new byte[] { 36, 32, 1, 0, 85 }, 31) || (arrRXD[3] & arrRXD[4] & arrRXD[5] & arrRXD[6] & arrRXD[7]) == 255)
            {
                RTB1.Text = "there is no data!";
                toolLabMain.Text = (string)languageHashTable["noData".ToLower()];
                flashSwitch(2);
                CloseUploadCommand();
                return;
            }
            Array.Copy(arrRXD, header, 31);
            // Bytes 13 to 18 are the preset's time, with the year counted from 2000. The delay in
            // bytes 9 to 12 is added, so StartRecordTime is the first record's time. Delay bytes
            // 0x3C 0 0 0 add 60 s.
            StartRecordTime = new DateTime(2000 + header[13], header[14], header[15], header[16], header[17], header[18]).AddSeconds(toNumber(header, 9));
            dtTemperature.Rows.Clear();
            Thread threadUpload = new Thread(delegate() { pullRecords(header); });
            // A background thread does not keep the process alive once the window exits.
            threadUpload.IsBackground = true;
            threadUpload.Start();
        }

        // Runs on a worker thread: pulls the records with command 34, 32 at a time, and hands
        // each block to the window.
        private void pullRecords(byte[] header)
        {
            // The record count is in bytes 21 to 24.
            int count = toNumber(header, 21);
            List<double> temperatures = new List<double>();
            // The loop also ends on a failed reply, and the summary then shows what was pulled so
            // far.
            while (!stopUpload && temperatures.Count < count)
            {
                // For 70 records the blocks hold 32, 32 and 6.
                int inBlock = Math.Min(32, count - temperatures.Count);
                // The reply has three bytes before the records and the end byte after them, hence
                // 4 plus 2 per record.
                if (!sendCommand(new byte[] { 36, 34, 1, 0, 85 }, 4 + inBlock * 2))
                    break;
                double[] block = new double[inBlock];
                // Each record is a signed 16-bit count of tenths of a degree Celsius, low byte
                // first. Bytes 0x9C 0xFF give 65436, which as a short is -100, so -10.0.
                for (int i = 0; i < inBlock; i++)
                    block[i] = (short)(arrRXD[3 + 2 * i] + arrRXD[4 + 2 * i] * X_8) / 10.0;
                // The index is taken before AddRange so the delegate numbers this block from its
                // own start.
                int first = temperatures.Count;
                temperatures.AddRange(block);
                // Invoke waits until the window has added the rows, and each pass makes a new
                // block array.
                Invoke((MethodInvoker)delegate { addRecords(header, first, block, count); });
            }
            Invoke((MethodInvoker)delegate { showUploadSummary(header, temperatures); });
        }

        // Four bytes from first on, least significant first.
        private int toNumber(byte[] bytes, int first)
        {
            // Bytes 0x10 0x0E 0 0 give 16 + 14 × 256 = 3600.
            return bytes[first] + bytes[first + 1] * X_8 + bytes[first + 2] * X_16 + bytes[first + 3] * X_24;
        }

        private void addRecords(byte[] header, int first, double[] block, int count)
        {
            for (int i = 0; i < block.Length; i++)
            {
                // The interval in bytes 5 to 8 times the record's index. With 60 s, the third
                // record (index 2) falls 120 s after the start.
                DateTime taken = StartRecordTime.AddSeconds((double)toNumber(header, 5) * (first + i));
                // Rows are numbered from 1. The limits are bytes 19 and 20, stored with 50 added.
                dtTemperature.Rows.Add(first + i + 1, taken.ToString("yyyy-MM-dd HH:mm:ss"), showTemperature(block[i]), limitNote(block[i], header[19] - 50, header[20] - 50));
            }
            // After the second block of 70 it reads 64/70.
            lblPlan.Text = (first + block.Length) + "/" + count;
        }

        private void showUploadSummary(byte[] header, List<double> temperatures)
        {
            TimeSpan delay = TimeSpan.FromSeconds(toNumber(header, 9));
            TimeSpan interval = TimeSpan.FromSeconds(toNumber(header, 5));
            // The preset time is the start minus the delay.
            labSetTime.Text = (string)languageHashTable["labSetTime".ToLower()] + StartRecordTime.Subtract(delay).ToString("yyyy-MM-dd HH:mm:ss");
            labDelay.Text = (string)languageHashTable["labDelay".ToLower()] + delay;
            LabStartTime.Text = (string)languageHashTable["LabStartTime".ToLower()] + StartRecordTime.ToString("yyyy-MM-dd HH:mm:ss");
            LabRecordINT.Text = (string)languageHashTable["LabRecordINT".ToLower()] + interval;
            LabTotalLog.Text = (string)languageHashTable["LabTotalLog".ToLower()] + temperatures.Count;
            LabLEDread1.Text = (string)languageHashTable["LabLEDread1".ToLower()] + header[4];
            // With no records the end time, span and statistics labels keep their earlier text.
            if (temperatures.Count > 0)
            {
                // The first record is at the start, so three records 60 s apart span 2 minutes.
                TimeSpan total = TimeSpan.FromSeconds(interval.TotalSeconds * (temperatures.Count - 1));
                double sum = 0, max = temperatures[0], min = temperatures[0];
                foreach (double temperature in temperatures)
                {
                    sum += temperature;
                    max = Math.Max(max, temperature);
                    min = Math.Min(min, temperature);
                }
                labRecordEndTime.Text = (string)languageHashTable["labRecordEndTime".ToLower()] + StartRecordTime.Add(total).ToString("yyyy-MM-dd HH:mm:ss");
                labTotalTime.Text = (string)languageHashTable["labTotalTime".ToLower()] + total;
                LabMaxTEMP.Text = (string)languageHashTable["LabMaxTEMP".ToLower()] + showTemperature(max);
                LabMinTemp.Text = (string)languageHashTable["LabMinTemp".ToLower()] + showTemperature(min);
                LabAverageTemp.Text = (string)languageHashTable["LabAverageTemp".ToLower()] + showTemperature(sum / temperatures.Count);
            }
            labelUse.Text = (string)languageHashTable["used"];
            flashSwitch(2);
            CloseUploadCommand();
        }

        private void btnStopUpload_Click(object sender, EventArgs e)
        {
            stopUpload = true;
        }

        // The note of a reading beyond the limits; the limits are in the chosen unit.
        private string limitNote(double celsius, decimal up, decimal down)
        {
            // The reading is turned to the chosen unit before it is compared. In Fahrenheit, 30.0
            // C becomes 86 and passes an upper limit of 80.
            double temperature = toUnit(celsius);
            if (temperature > (double)up)
                return (string)languageHashTable["overUp".ToLower()];
            if (temperature < (double)down)
                return (string)languageHashTable["underDown".ToLower()];
            return "";
        }

        private void btnReadNow_Click(object sender, EventArgs e)
        {
            if (showBusy())
                return;
            IsWhereUsing = 1;
            btnReadNow.Enabled = false;
            btnStopRead.Enabled = true;
            // Seconds × 1000 plus ms, at least 1 because a Windows Forms timer rejects an interval
            // below 1. 2 s and 500 ms give 2500.
            timerRealTime.Interval = Math.Max(1, (int)NUPreadS.Value * 1000 + (int)NUPreadMS.Value);
            timerRealTime.Enabled = true;
        }

        private void timerRealTime_Tick(object sender, EventArgs e)
        {
            // Byte 3 carries the LED flash setting. A failed reply drops this tick and adds no
            // row.
            if (!sendCommand(new byte[] { 36, 1, 1, (byte)NUPledFlash.Value, 85 }, 6))
                return;
            // The same signed tenths, low byte first, as the uploaded records.
            double celsius = (short)(arrRXD[3] + arrRXD[4] * X_8) / 10.0;
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // Numbers continue from the rows already in the list, and the same number is the
            // chart's x value.
            int number = lvwRealTime.Items.Count + 1;
            ListViewItem item = lvwRealTime.Items.Add(number.ToString());
            item.SubItems.Add(now);
            item.SubItems.Add(showTemperature(celsius));
            item.SubItems.Add(limitNote(celsius, NupUpLimit.Value, NupDown.Value));
            if (CreateCurveFlag)
                axTChart1.Series(0).AddXY(number, toUnit(celsius), now, 1);
        }

        private void btnStopRead_Click(object sender, EventArgs e)
        {
            timerRealTime.Enabled = false;
            IsWhereUsing = 0;
            btnReadNow.Enabled = true;
            btnStopRead.Enabled = false;
        }

        // Every five minutes, while the port is free, the battery current or voltage.
        private void timerBattery_Tick(object sender, EventArgs e)
        {
            // The tick is skipped while another operation holds the port, and code 8 holds it
            // during the request.
            if (IsWhereUsing != 0)
                return;
            IsWhereUsing = 8;
            // Byte 3 picks current (0) or voltage (1). The reply value is unsigned, low byte
            // first.
            if (sendCommand(new byte[] { 36, 6, 1, (byte)(rabCurrent.Checked ? 0 : 1), 85 }, 6))
            {
                axTChart2.Series(0).AddXY(NOBattery, arrRXD[3] + arrRXD[4] * X_8, DateTime.Now.ToString("HH:mm"), 1);
                // NOBattery advances only on a good reply, so failed polls leave no gap on the x
                // axis.
                NOBattery++;
            }
            IsWhereUsing = 0;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (showBusy())
                return;
            if (DialogResult.Yes != MessageBox.Show(this, (string)languageHashTable["FormatAsk".ToLower()], "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                return;
            StopRecord();
            IsWhereUsing = 3;
            // Only a reply with 0 in byte 3 counts as formatted.
            bool formatted = sendCommand(new byte[] { 36, 2, 1, 0, 85 }, 5) && arrRXD[3] == 0;
            IsWhereUsing = 0;
            // Cleared whatever the result, so a new preset is not refused with showUsing(4).
            isRecording = false;
            labelUse.Text = (string)languageHashTable["used"];
            MessageBox.Show(this, (string)languageHashTable[formatted ? "formatsuccess" : "formaterror"]);
        }

        // The 16 user characters follow the 4-character factory serial.
        private void btnUpdateTEMPerNO_Click(object sender, EventArgs e)
        {
            if (showBusy())
                return;
            IsWhereUsing = 7;
            // The first four characters, the factory serial, are dropped, and text of four or
            // fewer characters gives an empty user part.
            string userID = txtTEMPerNO.Text.Length > 4 ? txtTEMPerNO.Text.Substring(4) : "";
            // Padded with spaces to at least 16 bytes, so "Lab1" is written as "Lab1" and 12
            // spaces.
            bool written = addWriteSixteen(Encoding.ASCII.GetBytes(userID.PadRight(16)));
            // The number is read back so the shown text is what the logger holds.
            SPWritGetNO();
            IsWhereUsing = 0;
            toolLabMain.Text = (string)languageHashTable[written ? "setnosuccess" : "setnoerror"];
        }

        private void chbPassword_CheckedChanged(object sender, EventArgs e)
        {
            if (!chbPassword.Checked)
                return;
            // Unchecked at once, so the box acts as a button. The change this raises returns at
            // the first test.
            chbPassword.Checked = false;
            string password = Microsoft.VisualBasic.Interaction.InputBox((string)languageHashTable["newPwd".ToLower()], Text, "", -1, -1);
            // A cancelled InputBox gives an empty string, which fails this test. setPassword
            // writes the four ASCII bytes to addresses 0 to 3.
            if (password.Length != 4)
            {
                MessageBox.Show(this, (string)languageHashTable["LenError".ToLower()]);
                return;
            }
            IsWhereUsing = 9;
            bool changed = setPassword(password);
            IsWhereUsing = 0;
            MessageBox.Show(this, (string)languageHashTable[changed ? "pwdchanged" : "setnewpwdfailed"]);
        }

        private void cboStartPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // isLoad is set only at the end of FormMain_Load, so setting the start page there is
            // not written back to the settings.
            if (isLoad)
            {
                Properties.Settings.Default.StartPage = cboStartPage.SelectedIndex;
                Properties.Settings.Default.Save();
            }
        }

        private void btnAdmin_Click(object sender, EventArgs e)
        {
            new FormAdmin(this).Show();
        }
    }
}
