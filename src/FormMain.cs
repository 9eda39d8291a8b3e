/*
 * Handles the main form's logger work: exporting recorded rows to text or CSV, sending a preset
 * over the serial port SP, keeping interval, limit and flash choices in Properties.Settings,
 * charting temperatures, and command exchanges for memory use, stop upload, stop record, login and
 * device number. Each exchange writes a frame that starts with 36 and ends with 85, then polls
 * SP.BytesToRead in a sleep loop until the exact reply length appears, reads it into the shared
 * arrRXD buffer and checks fixed bytes. IsWhereUsing holds the busy code; btnread_Click needs 19,
 * ThreadCloseUpload sets 17, most paths reset it to 0.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;

namespace TEMPerLive
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Builds a default file name from the device number label and StartRecordTime, asks for a
        /// path, then writes six summary lines, a localized column header and one line per
        /// dtTemperature row. The chosen extension picks tab or comma separators.
        /// </summary>
        private void btnExportData_Click(object sender, EventArgs e)
        {
            String SaveFileName = String.Empty;
            saveFileDialogSaveData.Filter = "TxtFiles(*.txt)|*.txt|Excel Files(*.csv)|*.csv";
            saveFileDialogSaveData.InitialDirectory = Directory.GetCurrentDirectory();
            // The device label is split on ':'. With a colon, only the segment after the first
            // colon is used, so "No:AB12" gives "AB12" and any text after a second colon is
            // dropped; without one, the whole text is used.
            string t = lblTemperNO.Text;
            if (t.Split(':').Length > 1)
            {
                // Date parts are not zero-padded, so month 3 and minute 5 appear as "3" and "5" in
                // the suggested name.
                saveFileDialogSaveData.FileName = "Thermograph_" + lblTemperNO.Text.Split(':')[1] + "_" + StartRecordTime.Year + "-" + StartRecordTime.Month + "-" + StartRecordTime.Day + " " + StartRecordTime.Hour + "-" + StartRecordTime.Minute;
            }
            else
            {
                saveFileDialogSaveData.FileName = "Thermograph_" + lblTemperNO.Text.Split(':')[0] + "_" + StartRecordTime.Year + "-" + StartRecordTime.Month + "-" + StartRecordTime.Day + " " + StartRecordTime.Hour + "-" + StartRecordTime.Minute;
            }
            if (saveFileDialogSaveData.ShowDialog() != DialogResult.OK)
                return;
            SaveFileName = saveFileDialogSaveData.FileName;
            if (SaveFileName != null && SaveFileName.Trim() != "")
            {
                // The row check comes after the dialog, so with an empty table the user picks a
                // file, nothing is written and only the status texts change.
                if (dtTemperature.Rows.Count < 1)
                {
                    RTB1.Text = "there is no data!";
                    toolLabMain.Text = "there is no data";
                    return;
                }
                // Takes the three characters after the last dot, so "log.txt" selects the
                // tab-separated branch and every other extension, ".csv" included, selects the
                // comma branch.
                if (SaveFileName.Substring(SaveFileName.LastIndexOf(".")+1, 3) == "txt")
                {
                    StreamWriter sw = new StreamWriter(SaveFileName);
                    try
                    {
                        // Each summary line pairs a setting label with a statistics label; the tab
                        // counts only space the columns, and labTotalTime stands alone on the
                        // sixth line.
                        sw.WriteLine(labSetTime.Text + "\t\t" + LabMaxTEMP.Text);
                        sw.WriteLine(labDelay.Text + "\t\t\t\t\t" + LabAverageTemp.Text);
                        sw.WriteLine(LabStartTime.Text + "\t" + LabMinTemp.Text);
                        sw.WriteLine(labRecordEndTime.Text + "\t\t" + LabLEDread1.Text);
                        sw.WriteLine(LabRecordINT.Text + "\t\t\t\t" + LabTotalLog.Text);
                        sw.WriteLine(labTotalTime.Text);
                        sw.WriteLine(languageHashTable["lvwRealTimeNO".ToLower()] + "\t" + languageHashTable["lvwRealTimeDateTime".ToLower()] + "\t" + languageHashTable["lvwRealTimeTempreature".ToLower()] + "\t" + languageHashTable["lvwRealTimeNote".ToLower()]);
                        foreach (DataRow dr in dtTemperature.Rows)
                        {
                            // Only the first four columns of each row are written, in the same
                            // order as the localized header line above.
                            sw.WriteLine(dr[0] + "\t" + dr[1] + "\t" + dr[2] + "\t" + dr[3]);
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show((string)languageHashTable["saveError".ToLower()]);
                        // The error is shown and then rethrown; the finally block still flushes
                        // and closes the file first, and the success texts below are not reached.
                        throw;
                    }
                    finally
                    {
                        sw.Flush();
                        sw.Close();
                    }
                    RTB1.Text = "SaveData success";
                    toolLabMain.Text = (string)languageHashTable["SaveSuccess".ToLower()];
                }
                else
                {
                    // Encoding.GetEncoding("utf-8") writes a byte order mark at the start of the
                    // file, which the default StreamWriter encoding in the text branch does not.
                    StreamWriter sw = new StreamWriter(SaveFileName, false, Encoding.GetEncoding("utf-8"));
                    try
                    {
                        // The doubled comma leaves an empty cell between the two labels of each
                        // summary pair.
                        sw.WriteLine(labSetTime.Text + ",," + LabMaxTEMP.Text);
                        sw.WriteLine(labDelay.Text + ",," + LabAverageTemp.Text);
                        sw.WriteLine(LabStartTime.Text + ",," + LabMinTemp.Text);
                        sw.WriteLine(labRecordEndTime.Text + ",," + LabLEDread1.Text);
                        sw.WriteLine(LabRecordINT.Text + ",," + LabTotalLog.Text);
                        sw.WriteLine(labTotalTime.Text);
                        sw.WriteLine(languageHashTable["lvwRealTimeNO".ToLower()] + "," + languageHashTable["lvwRealTimeDateTime".ToLower()] + "," + languageHashTable["lvwRealTimeTempreature".ToLower()] + "," + languageHashTable["lvwRealTimeNote".ToLower()]);
                        foreach (DataRow dr in dtTemperature.Rows)
                        {
                            sw.WriteLine(dr[0] + "," + dr[1] + "," + dr[2] + "," + dr[3]);
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show((string)languageHashTable["saveError".ToLower()]);
                        // Unlike the text branch, a failure here returns after the message instead
                        // of rethrowing; the finally block still closes the file.
                        return;
                    }
                    finally
                    {
                        sw.Flush();
                        sw.Close();
                    }
                    RTB1.Text = "SaveData success";
                    toolLabMain.Text = (string)languageHashTable["SaveSuccess".ToLower()];
                }
            }
        }

        /// <summary>
        /// Maps a busy code to a status message and a tab switch, so the user is sent to the page
        /// of the operation already running. Code 4 asks whether to restart the preset; 12 only
        /// shows a notice; any other code does nothing.
        /// </summary>
        public void showUsing(int isWhere)
        {
            if (isWhere == 1)
            {
                RTB1.Text = "read realtime data is going......";
                toolLabMain.Text = (string)languageHashTable["realtimeGoing".ToLower()];
                tabMain.SelectedIndex = 3;
                return;
            }
            if (isWhere == 2)
            {
                RTB1.Text = "Upload temperatrue is going......";
                toolLabMain.Text = (string)languageHashTable["UploadGoing".ToLower()];
                tabMain.SelectedIndex = 1;
                return;
            }
            if (isWhere == 3)
            {
                RTB1.Text = "format TEMPerLive memory is going......";
                toolLabMain.Text = (string)languageHashTable["FormatGoing".ToLower()];
                tabMain.SelectedIndex = 6;
                return;
            }
            if (isWhere == 4)
            {
                DialogResult result = MessageBox.Show(this, (string)languageHashTable["RereshPreset".ToLower()], "information", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    IsWhereUsing = 0;
                    // The same five-byte frame StopRecord sends; it is written after opening the
                    // port if needed, and the reply is not read but dropped after 200 ms.
                    byte[] arrSendcommand = new byte[5] { 36, 4, 1, 0, 85 };

                    if (!SP.IsOpen)
                    {
                        SP.Open();
                    }
                    SP.Write(arrSendcommand, 0, 5);
                    Thread.Sleep(200);
                    SP.DiscardInBuffer();
                    isRecording = false;
                    // With isRecording cleared and IsWhereUsing at 0, clicking btnStartSave starts
                    // the preset sequence again; answering No leaves every state as it was.
                    btnStartSave.PerformClick();
                }
                return;
            }
            if (isWhere == 5)
            {
                RTB1.Text = "Curve  temperatrue is going......";
                tabMain.SelectedIndex = 2;
                return;
            }
            if (isWhere == 6)
            {
                tabMain.SelectedIndex = 5;
                return;
            }
            if (isWhere == 12)
            {
                MessageBox.Show(this, (string)languageHashTable["RunMode".ToLower()], "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        //set now data
        private void timerSaveInfo_Tick(object sender, EventArgs e)
        {
            // The whole preset runs on the UI thread with sleeps between polls. The timer is
            // switched off first so a later tick cannot start the sequence again while this one is
            // still writing to SP.
            if (timeFlag == true)
            {
                timerSaveInfo.Enabled = false;
                #region set time now
                // Sets the device time; the reply is taken as exactly 9 bytes with byte 7 equal to
                // 0. Setting loop to 200 ends the wait only while TimeWaitResponds is at most 201,
                // and if no reply arrives the sequence goes on anyway.
                byte[] sendArr = new byte[8] { 36, 113, 4, 0, 0, 64, 255, 85 };
                if (SP.IsOpen)
                {
                    SP.Write(sendArr, 0, 8);
                    for (int loop = 0; loop < TimeWaitResponds; loop++)
                    {
                        Thread.Sleep(10);
                        RXDlength = SP.BytesToRead;
                        if (RXDlength == 9)
                        {
                            SP.Read(arrRXD, 0, 9);
                            if (arrRXD[7] == 0)
                            {
                                loop = 200;
                                btnStartSave.Text = "Write OK";
                                btnStartSave.Refresh();
                            }
                        }

                    }
                }

                //this time use times
                int useCount = Convert.ToInt32(labTimes.Text.Substring(0, labTimes.Text.Length - 1));
                useCount++;
                byte[] useCountBytes = new byte[3];

                // The incremented count is split by X_16 and X_8 into high, middle and low bytes,
                // which go to addresses 93, 94 and 95 in that order through writeAddressValue.
                useCountBytes[2] = (byte)(useCount / X_16);
                useCountBytes[1] = (byte)((useCount - (useCountBytes[2] * X_16)) / X_8);
                useCountBytes[0] = (byte)(useCount % X_8);

                byte[] sendArrUse = new byte[8] { 36, 113, 4, 0, 0, 93, 0, 85 };
                sendArrUse[6] = useCountBytes[0];
                writeAddressValue(sendArrUse);

                sendArrUse[5] = 94;
                try
                {
                    sendArrUse[6] = useCountBytes[1];
                    writeAddressValue(sendArrUse);

                    sendArrUse[5] = 95;
                    sendArrUse[6] = useCountBytes[2];
                    writeAddressValue(sendArrUse);
                    // The label shows the new count only when all three writes succeeded; the
                    // first write, to address 93, is outside the try.
                    labTimes.Text = useCount + (string)languageHashTable["times"];
                }
                catch
                {
                    RTB1.Text += "\n wite use times error";

                }
                #endregion

                #region set high&low

                // Bytes 3 and 4 carry the upper and lower limit. In Celsius mode a positive value
                // is sent as is, zero is sent as 1 and a negative one gets 128 added, so -10 is
                // sent as 118.
                byte[] setLHTempView = new byte[6] { 36, 5, 2, 36, 0, 85 };

                if (NupUpLimit.Value >= 0)
                    if (NupUpLimit.Value == 0)
                        setLHTempView[3] = 1;
                    else
                        setLHTempView[3] = (byte)this.NupUpLimit.Value;
                else
                    setLHTempView[3] = (byte)(this.NupUpLimit.Value + 128);
                // In Fahrenheit mode the byte is overwritten with the Celsius equivalent, so 50 F
                // is sent as (50-32)/1.8 = 10. In this mode the zero rule above does not apply;
                // a value below zero is shifted by 128 as above (% 128 leaves the others).
                if (!CorF)
                    setLHTempView[3] = (byte)(((int)(((int)NupUpLimit.Value - 32) / 1.8) + 128) % 128);

                if (NupDown.Value >= 0)
                    if (NupDown.Value == 0)
                        setLHTempView[4] = 1;
                    else
                        setLHTempView[4] = (byte)(this.NupDown.Value);
                else
                    setLHTempView[4] = (byte)(this.NupDown.Value + 128);

                if (!CorF)
                    setLHTempView[4] = (byte)(((int)(((int)NupDown.Value - 32) / 1.8) + 128) % 128);

                // The reply must be exactly 7 bytes starting 36, 133, 3. Each pass sleeps
                // TimeWaitResponds ms rather than 10, so this wait is longer than the others.
                if (SP.IsOpen == true)
                {
                    SP.Write(setLHTempView, 0, 6);
                    for (int loop = 0; loop < TimeWaitResponds; loop++)
                    {
                        Thread.Sleep(TimeWaitResponds);
                        RXDlength = SP.BytesToRead;
                        if (RXDlength == 7)
                        {
                            SP.Read(arrRXD, 0, 7);
                            if (arrRXD[0] == 36 && arrRXD[1] == 133 && arrRXD[2] == 3)
                            {
                                loop = 200;
                                btnStartSave.Text = (string)languageHashTable["setLimit".ToLower()];
                                btnStartSave.Refresh();
                            }
                        }

                    }
                }
                else
                {
                    // With the port closed the tick stops here: timeFlag stays set and the timer
                    // stays disabled, so only a new start turns it back on.
                    toolLabMain.Text = "SP is Closed!";
                    tabMain.Enabled = true;
                    return;
                }

                #endregion

                #region set up and down limit

                // The limits are also stored at addresses 69 and 70 with 50 added and without
                // Fahrenheit conversion, so -20 is stored as 30 and 100 as 150.
                byte[] writeLimits = { 36, 113, 4, 0, 0, 69, 1, 85 };
                writeLimits[6] = (byte)(NupUpLimit.Value + 50);
                writeAddressValue(writeLimits);

                writeLimits[5] = 70;
                writeLimits[6] = (byte)(NupDown.Value + 50);
                writeAddressValue(writeLimits);
                #endregion

                #region set LED Flash and set record spacetime

                // Year is stored as an offset from 2000 in one byte; the other clock parts fit in
                // a byte as they stand.
                year = Convert.ToByte(DateTime.Now.Year - 2000);
                month = (byte)System.DateTime.Now.Month;
                day = (byte)System.DateTime.Now.Day;
                hour = (byte)System.DateTime.Now.Hour;
                minute = (byte)System.DateTime.Now.Minute;
                second = (byte)System.DateTime.Now.Second;

                // The same hour, minute and second sum that getMaxTime uses for the capacity
                // label.
                intervalSeconds = 3600 * Convert.ToInt32(lstIntervalH.Value) + 60 * Convert.ToInt32(lstIntervalM.Value) + Convert.ToInt32(lstIntervalS.Value);

                // The interval is split into four bytes, least significant first, and sent in
                // presetFrame[5..8]. For example, 1 h 2 m 3 s is 3723 s, giving time2 = 14 and
                // time1 = 139 (14*256 + 139), with the upper bytes zero.
                time4 = intervalSeconds / X_24;
                time3 = (intervalSeconds - (time4 * X_24)) / X_16;
                time2 = (intervalSeconds - (time4 * X_24) - (time3 * X_16)) / X_8;
                time1 = (intervalSeconds - (time4 * X_24) - (time3 * X_16) - (time2 * X_8));

                // delaySeconds, the start delay, is split the same way into presetFrame[9..12],
                // low byte first.
                delayed4 = delaySeconds / X_24;
                delayed3 = (delaySeconds - (delayed4 * X_24)) / X_16;
                delayed2 = (delaySeconds - (delayed4 * X_24) - (delayed3 * X_16)) / X_8;
                delayed1 = (delaySeconds - (delayed4 * X_24) - (delayed3 * X_16) - (delayed2 * X_8));

                // presetFrame must hold at least 21 bytes: header 36, 3, 17, 0, the LED interval
                // at 4, interval bytes 5 to 8, delay bytes 9 to 12, clock bytes 13 to 18, then 1
                // and the closing 85.
                presetFrame[0] = 36;
                presetFrame[1] = 3;
                presetFrame[2] = 17;
                presetFrame[3] = 0;
                presetFrame[4] = (byte)lstLED1interval.Value;
                presetFrame[5] = (byte)time1;
                presetFrame[6] = (byte)time2;
                presetFrame[7] = (byte)time3;
                presetFrame[8] = (byte)time4;

                presetFrame[9] = (byte)delayed1;
                presetFrame[10] = (byte)delayed2;
                presetFrame[11] = (byte)delayed3;
                presetFrame[12] = (byte)delayed4;

                presetFrame[13] = year;
                presetFrame[14] = month;
                presetFrame[15] = day;
                presetFrame[16] = hour;
                presetFrame[17] = minute;
                presetFrame[18] = second;
                presetFrame[19] = 0x01;
                presetFrame[20] = 85;

                // Emptying both buffers before the write ensures the 5-byte length check counts
                // only the answer to this frame.
                SP.DiscardInBuffer();
                SP.DiscardOutBuffer();
                if (SP.IsOpen == true)
                {
                    SP.Write(presetFrame, 0, 21);
                    // NUL bytes are kept (DiscardNull is false by default), because the zero bytes
                    // in replies are checked at fixed positions.
                    for (int loop = 0; loop < TimeWaitResponds; loop++)
                    {
                        Thread.Sleep(80);
                        RXDlength = SP.BytesToRead;
                        if (RXDlength == 5)
                        {
                            SP.Read(arrRXD, 0, 5);
                            // Only this exact five-byte reply counts as success. It clears
                            // timeFlag, so later ticks skip the whole sequence, sets isRecording
                            // and returns before the cleanup below.
                            if (arrRXD[0] == 36 && arrRXD[1] == 131 && arrRXD[2] == 1 && arrRXD[3] == 0 && arrRXD[4] == 85)
                            {
                                timeFlag = false;
                                isRecording = true;
                                tabMain.Enabled = true;
                                btnStartSave.Text = (string)languageHashTable["btnPrest".ToLower()];
                                RTB1.Text += "\nYou can offline your TEMPer to record the temperature from now on!";
                                toolLabMain.Text = (string)languageHashTable["OfflineTemper".ToLower()];
                                MessageBox.Show(this, (string)languageHashTable["PresetSuccess".ToLower()], "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                timerSaveInfo.Enabled = false;
                                return;
                            }
                            // Any other five-byte reply shows the error once and leaves the loop;
                            // replies of other lengths keep the loop waiting until it times out.
                            MessageBox.Show(this, (string)languageHashTable["PresetError".ToLower()], "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            loop = TimeWaitResponds;
                            break;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Make sure The USB is Connected!");
                    IsWhereUsing = 0;
                }

                // The busy state and the timer are cleared and the tabs unlocked after a failed
                // preset, so the tick does not run again.
                IsWhereUsing = 0;
                timerSaveInfo.Enabled = false;
                tabMain.Enabled = true;
                flashSwitch(2);
                #endregion
            }
        }

        /// <summary>
        /// Stores the unit choice and keeps CorF in step with it; CorF true means Celsius, and the
        /// preset code converts the limits only when it is false.
        /// </summary>
        private void RBunitC_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.setUnitFlag = RBunitC.Checked;
            CorF = RBunitC.Checked;
            if (CorF)
            {
                labUint.Text = "C";
                labUnitTow.Text = "C";
            }
            else
            {
                labUint.Text = "F";
                labUnitTow.Text = "F";
            }
            Properties.Settings.Default.Save();
        }

        private void lstIntervalH_ValueChanged(object sender, EventArgs e)
        {
            // While isLoad is set, an all-zero interval forces seconds to 1; that change raises
            // lstIntervalS_ValueChanged, which saves and refreshes its own value.
            if (isLoad && lstIntervalH.Value == 0 && lstIntervalM.Value == 0 && lstIntervalS.Value == 0)
                lstIntervalS.Value = 1;
            Properties.Settings.Default.RecordHour = (int)lstIntervalH.Value;
            Properties.Settings.Default.Save();
            showNumInLab();
            getMaxTime();
        }

        /// <summary>
        /// Shows the longest span the logger can record: the interval times recordCapacity, split
        /// into days, hours, minutes and seconds. timeAdd is 64-bit so the product is formed in
        /// long arithmetic.
        /// </summary>
        private void getMaxTime()
        {
            Int64 timeAdd = 0;
            int day = 0;
            int hour; int minute; int second;
            timeAdd = ((int)lstIntervalH.Value) * 3600;
            timeAdd += ((int)lstIntervalM.Value) * 60;
            timeAdd += ((int)lstIntervalS.Value);

            // The maximum span is the interval times recordCapacity records, shown as
            // days, hours, minutes and seconds.
            hour = (int)(recordCapacity * timeAdd / 3600);
            minute = (int)(recordCapacity * timeAdd - hour * 3600L) / 60;
            second = (int)(recordCapacity * timeAdd % 60);
            day = hour / 24;
            hour = hour % 24;
            labMaxTime.Text = (string)languageHashTable["labMaxTime".ToLower()] + day + (string)languageHashTable["d"] + " " + hour + (string)languageHashTable["h"] + " " + minute + (string)languageHashTable["m"] + " " + second + (string)languageHashTable["s"];
        }

        private void lstIntervalM_ValueChanged(object sender, EventArgs e)
        {
            if (isLoad && lstIntervalH.Value == 0 && lstIntervalM.Value == 0 && lstIntervalS.Value == 0)
                lstIntervalS.Value = 1;
            Properties.Settings.Default.RecordMin = (int)lstIntervalM.Value;
            Properties.Settings.Default.Save();
            showNumInLab();
            getMaxTime();
        }

        private void lstIntervalS_ValueChanged(object sender, EventArgs e)
        {
            // Unlike the hour and minute handlers, this check ignores isLoad, so an all-zero
            // interval is corrected here at any time.
            if (lstIntervalH.Value == 0 && lstIntervalM.Value == 0 && lstIntervalS.Value == 0)
            {
                lstIntervalS.Value = 1;
            }

            Properties.Settings.Default.RecordSecend = (int)lstIntervalS.Value;
            Properties.Settings.Default.Save();
            showNumInLab();
        }

        /// <summary>
        /// Formats the interval with two digits per part, so 1 h 2 m 3 s shows as "01:02:03", then
        /// refreshes the maximum span.
        /// </summary>
        public void showNumInLab()
        {
            int Hoursnum; int Minutesnum; int Secondsnum;
            Hoursnum = (int)lstIntervalH.Value;
            Minutesnum = (int)lstIntervalM.Value;
            Secondsnum = (int)lstIntervalS.Value;
            labShowInterval.Text = (string)languageHashTable["Inteval".ToLower()] + Hoursnum.ToString("00") + ":" + Minutesnum.ToString("00") + ":" + Secondsnum.ToString("00");
            getMaxTime();
        }

        //UpLimt change
        private void NupUpLimit_ValueChanged(object sender, EventArgs e)
        {
            // Each limit, flash and read setting is saved as soon as its control changes, so the
            // values persist between runs without a separate save step.
            Properties.Settings.Default.RecordUpLimit = (int)NupUpLimit.Value;
            Properties.Settings.Default.Save();
            toolLabMain.Text = (string)languageHashTable["BlueLEDFastFlash".ToLower()];
        }

        //Down change
        private void NupDown_ValueChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.RecordDownLimit = (int)NupDown.Value;
            Properties.Settings.Default.Save();
            toolLabMain.Text = (string)languageHashTable["BlueLEDSlowFlash".ToLower()];
        }

        //LEDflash change
        private void lstLED1interval_ValueChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.RecordFlash = (int)lstLED1interval.Value;
            Properties.Settings.Default.Save();
            // A zero LED interval only changes the status text; the value itself is still saved
            // and later sent in byte 4 of the preset frame.
            if (lstLED1interval.Value == 0)
            {
                toolLabMain.Text = (string)languageHashTable["BlinkRecording".ToLower()];
            }
        }

        //RealLED1interval change
        private void NUPledFlash_ValueChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.RealTimeFlash = (int)NUPledFlash.Value;
            Properties.Settings.Default.Save();
        }

        //ReadRealtimeS change
        private void NUPreadS_ValueChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.RealTimeSecond = (int)NUPreadS.Value;
            Properties.Settings.Default.Save();
        }

        //ReadRealtimeMS change
        private void NUPreadMS_ValueChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.RealTimeMs = (int)NUPreadMS.Value;
            Properties.Settings.Default.Save();
        }

        //over window curve
        private void btnStartCurve_Click(object sender, EventArgs e)
        {
            // In history mode the uploaded rows are charted; otherwise the user is taken to
            // real-time reading and CreateCurveFlag is raised.
            axTChart1.Series(0).Clear();
            if (radHistory.Checked)
            {
                int row = dtTemperature.Rows.Count;

                if (row > 1)
                {
                    // The step is the row count divided by 10000, floored, with a minimum of 1, so
                    // 25000 rows plot every second row, 12500 points, and 19999 rows plot all of
                    // them.
                    int time = row / 10000;
                    if (time == 0)
                    {
                        time += 1;
                    }
                    for (int i = 0; i < row; i += time)
                    {
                        if (dtTemperature.Rows[i][2].ToString().IndexOf('C') == -1)
                        {
                            axTChart1.Series(0).AddXY(i, Convert.ToDouble(dtTemperature.Rows[i][2].ToString().Split('F')[0]), dtTemperature.Rows[i][1].ToString(), 1);
                        }
                        else
                        {
                            axTChart1.Series(0).AddXY(i, Convert.ToDouble(dtTemperature.Rows[i][2].ToString().Split('C')[0]), dtTemperature.Rows[i][1].ToString(), 1);
                        }
                    }
                }
                else
                {
                    // A table with one row or none counts as not uploaded; Yes moves to the upload
                    // tab, No leaves the chart empty.
                    DialogResult dr = MessageBox.Show(this, (string)languageHashTable["UploadFirst".ToLower()], "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes)
                    {
                        tabMain.SelectedIndex = 1;
                        return;
                    }
                }
            }
            else
            {
                tabMain.SelectedIndex = 3;
                if (btnReadNow.Enabled == true)
                {
                    // If the user answers No, CreateCurveFlag stays as it was, but the chart tab
                    // is still selected below.
                    if (DialogResult.Yes == MessageBox.Show(this, (string)languageHashTable["StartNow".ToLower()], "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        btnReadNow.PerformClick();
                        btnStopReal.Visible = true;
                        CreateCurveFlag = true;
                    }
                }
                else
                {
                    CreateCurveFlag = true;
                }
                tabMain.SelectedIndex = 2;
            }
        }

        /// <summary>
        /// Reads memory use. It proceeds only when IsWhereUsing is 19, and all control changes go
        /// through updateWindow. The reply must be exactly 31 bytes framed 36, 160, 27 ... 85.
        /// </summary>
        private void btnread_Click()
        {
            if (IsWhereUsing != 19)
            {
                updateWindow(delegate { toolLabMain.Text = "read EEPORM's use is error!"; });
                return;
            }

            byte[] arrSendcommand = new byte[5] { 36, 32, 1, 0, 85 };
            if (SP.IsOpen)
            {
                SP.DiscardInBuffer();
                SP.DiscardOutBuffer();
                SP.Write(arrSendcommand, 0, 5);
            }
            // The first wait and every poll sleep TimeWaitResponds ms, so the longest wait grows
            // with its square.
            Thread.Sleep(TimeWaitResponds);
            for (int loop = 0; loop < TimeWaitResponds; loop++)
            {
                Thread.Sleep(TimeWaitResponds);
                int RXDlength = 0;
                try
                {
                    RXDlength = SP.BytesToRead;
                }
                catch
                {
                    IsWhereUsing = 0;
                    return;
                }
                if (RXDlength == 31)
                {
                    SP.Read(arrRXD, 0, 31);
                    if (arrRXD[0] == 36 && arrRXD[1] == 160 && arrRXD[2] == 27 && arrRXD[30] == 85)
                    {
                        // Bytes 3 to 7 all 255 are treated as no usable data: the stop button is
                        // disabled and the stop-upload thread is started.
                        if (arrRXD[3] == 255 && arrRXD[4] == 255 && arrRXD[5] == 255 && arrRXD[6] == 255 && arrRXD[7] == 255)
                        {
                            IsWhereUsing = 0;
                            updateWindow(delegate { btnStopUpload.Enabled = false; });
                            CloseUploadCommand();
                            return;
                        }

                        // Bytes 21 to 24 and 25 to 28 hold the record count twice; the check
                        // compares the sum of the four byte differences with zero before using it.
                        if ((arrRXD[21] - arrRXD[25] + (arrRXD[22] - arrRXD[26])
                            + (arrRXD[23] - arrRXD[27]) + (arrRXD[24] - arrRXD[28])) == 0)
                        {
                            // The count is assembled low byte first, with X_8, X_16 and X_24 as
                            // the place values of bytes 22, 23 and 24.
                            TotalRecord = (arrRXD[21]) + (arrRXD[22] * X_8) + (arrRXD[23] * X_16) + (arrRXD[24] * X_24);
                            // Memory use as a percentage of recordCapacity. The progress bar is
                            // given (int)percent only when percent is at most 100; otherwise it
                            // gets TimeWaitResponds.
                            double percent = TotalRecord / (double)recordCapacity * 100;
                            updateWindow(delegate
                            {
                                labelUse.Text = (string)languageHashTable["Used".ToLower()] + TotalRecord;
                                lblPercent.Text = percent + "%";
                                if (percent <= 100)
                                    proEEpormPercent.Value = (int)percent;
                                else
                                    proEEpormPercent.Value = TimeWaitResponds;
                            });
                            CloseUploadCommand();
                            return;
                        }
                        else
                        {
                            // On a failed count check the stop command goes out before the error
                            // box is shown.
                            CloseUploadCommand();
                            updateWindow(delegate { MessageBox.Show(this, "The Temperatrue's data is error", "error", MessageBoxButtons.OK, MessageBoxIcon.Error); });
                            return;
                        }
                    }
                }
            }
            // Reached when no 31-byte reply with the right frame arrived in time; the stop command
            // is still sent.
            CloseUploadCommand();
        }

        //Deciding whether to stop the upload read EEPROM
        public void CloseUploadCommand()
        {
            // Each call starts a new thread and returns at once; nothing waits for it, so the
            // caller must not assume the stop has finished.
            Thread threadUploadCommand = new Thread(new ThreadStart(ThreadCloseUpload));
            threadUploadCommand.Start();
        }

        /// <summary>
        /// This runs on a worker thread. It resends stop-upload (command 33) until 36,161,0,85
        /// arrives, which sets count to TimeWaitResponds and ends the outer loop, or 81 times
        /// without it. IsWhereUsing is 17 while this is going on and 0 when it ends, also on a
        /// closed port.
        /// </summary>
        public void ThreadCloseUpload()
        {
            int count = 0;
            IsWhereUsing = 17;
            // Each attempt polls 80 times at 10 ms. A good reply sets count to TimeWaitResponds,
            // but the inner loop still runs its 80 passes, and the outer loop ends only if
            // TimeWaitResponds is at least 80.
            while (count <= 80)
            {
                byte[] arrSendcommand = new byte[5] { 36, 33, 1, 0, 85 };
                if (SP.IsOpen)
                {
                    SP.DiscardInBuffer();
                    SP.DiscardOutBuffer();
                    SP.Write(arrSendcommand, 0, 5);
                }
                for (int loop = 0; loop < 80; loop++)
                {
                    Thread.Sleep(10);

                    int RXDlength = 0;
                    try
                    {
                        RXDlength = SP.BytesToRead;
                    }
                    catch
                    {
                        IsWhereUsing = 0;
                        // A closed port ends the thread here, re-enabling the upload button as the
                        // normal exit does.
                        updateWindow(delegate { btnUpload.Enabled = true; btnStopUpload.Enabled = false; });
                        return;
                    }
                    if (RXDlength == 4)
                    {
                        try
                        {
                            SP.Read(arrRXD, 0, 4);
                        }
                        catch (Exception)
                        {
                        }

                        if (arrRXD[0] == 36 && arrRXD[1] == 161 && arrRXD[2] == 00 && arrRXD[3] == 85)
                        {
                            count = TimeWaitResponds;
                            IsWhereUsing = 0;
                        }
                    }
                }
                // Buffers are emptied after each attempt so leftover bytes cannot make the next
                // 4-byte length check pass.
                SP.DiscardInBuffer();
                SP.DiscardOutBuffer();
                count += 1;
            }
            IsWhereUsing = 0;
            updateWindow(delegate { btnUpload.Enabled = true; btnStopUpload.Enabled = false; });
            Thread.CurrentThread.Abort();
        }

        /// <summary>
        /// Sends the stop frame and polls 80 times at 10 ms for a 5-byte reply starting 36, 132, 1,
        /// 0. Only a match clears IsWhereUsing; on timeout it keeps its value.
        /// </summary>
        public void StopRecord()
        {
            byte[] arrSendcommand = new byte[5] { 36, 4, 1, 0, 85 };

            if (SP.IsOpen)
            {
                SP.DiscardInBuffer();
                SP.DiscardOutBuffer();
                SP.Write(arrSendcommand, 0, 5);
            }
            for (int loop = 0; loop < 80; loop++)
            {
                Thread.Sleep(10);
                int RXDlength = 0;
                try
                {
                    RXDlength = SP.BytesToRead;
                }
                catch
                {
                    // A throwing BytesToRead returns at once, skipping the buffer discards at the
                    // end.
                    return;
                }
                if (RXDlength == 5)
                {
                    SP.Read(arrRXD, 0, 5);
                    if (arrRXD[0] == 36 && arrRXD[1] == 132 && arrRXD[2] == 1 && arrRXD[3] == 00)
                    {
                        IsWhereUsing = 0;
                        loop = TimeWaitResponds;
                        break;
                    }
                }
            }

            SP.DiscardInBuffer();
            SP.DiscardOutBuffer();
        }

        //login
        public string SPWritLogin(byte[] RXDArrWrit)
        {
            SP.DiscardInBuffer();
            SP.DiscardOutBuffer();
            byte[] sendcommand3 = new byte[8] { 36, 9, 4, 0, 0, 0, 0, 85 };
            sendcommand3[3] = RXDArrWrit[0];
            sendcommand3[4] = RXDArrWrit[1];
            sendcommand3[5] = RXDArrWrit[2];
            sendcommand3[6] = RXDArrWrit[3];
            SP.Write(sendcommand3, 0, 8);
            for (int loop = 0; loop < TimeWaitResponds; loop++)
            {
                Thread.Sleep(10);
                int RXDlength = SP.BytesToRead;
                if (RXDlength == 5)
                {
                    SP.Read(arrRXD, 0, 5);
                    if (arrRXD[0] == 36 && arrRXD[1] == 137 && arrRXD[2] == 1 && arrRXD[3] == 00 && arrRXD[4] == 85)
                    {
                        Connected = true;
                        return "Login Secess!";
                    }
                    else
                        if (arrRXD[3] == 255)
                        return "Error Pass!";
                    else
                            if (arrRXD[3] == 1)
                        return "Not init password!";
                    else
                        return "Response error!";

                }
            }
            return "NO response!";
        }

        /// <summary>
        /// Reads the device number. A 9-byte reply framed 36, 135 ... 85 with byte 3 not 255 gives
        /// four characters from bytes 4 to 7, followed by sixteen from readSixteenAddressValue, all
        /// passed through Chr.
        /// </summary>
        public void SPWritGetNO()
        {
            string txtTEMPerNO0 = string.Empty;
            byte[] arrSendcommand4 = new byte[5] { 36, 7, 1, 0, 85 };

            SP.Write(arrSendcommand4, 0, 5);
            for (int loop = 0; loop < TimeWaitResponds; loop++)
            {
                Thread.Sleep(10);
                int RXDlength = SP.BytesToRead;
                if (RXDlength == 9)
                {
                    SP.Read(arrRXD, 0, 9);
                    if (arrRXD[0] == 36 && arrRXD[1] == 135 && arrRXD[8] == 85)
                    {
                        if (arrRXD[3] != 255)
                        {
                            txtTEMPerNO0 = Chr(arrRXD[4]);
                            txtTEMPerNO0 += (Chr(arrRXD[5]));
                            txtTEMPerNO0 += (Chr(arrRXD[6]));
                            txtTEMPerNO0 += (Chr(arrRXD[7]));
                            byte[] arrUserID = readSixteenAddressValue();
                            for (int i = 0; i < 16; i++)
                            {
                                txtTEMPerNO0 += (Chr(arrUserID[i]));
                            }
                            // The 20-character number goes to the text box, DeviceNO and
                            // lblTemperNO; btnExportData_Click later builds file names from that
                            // label's text.
                            txtTEMPerNO.Text = txtTEMPerNO0;
                            DeviceNO = txtTEMPerNO0;
                            lblTemperNO.Text = (string)languageHashTable["labTEMPerNO".ToLower()] + txtTEMPerNO0;
                            loop = 200;
                        }
                        else
                        {
                            // Byte 3 equal to 255 puts the localized read error in the label; if
                            // no valid reply arrives, the label is left unchanged.
                            lblTemperNO.Text = (string)languageHashTable["labTEMPerNO".ToLower()] + (string)languageHashTable["readIdError".ToLower()];
                            loop = 200;
                        }
                    }
                }
            }
        }
    }
}
