using System;
using System.Collections;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace TEMPerLive
{
    public partial class FormMain : Form
    {
        private FormParent formParent;
        private Hashtable languageHashTable;
        private DataTable dtTemperature = new DataTable();
        private DateTime StartRecordTime = DateTime.Now;
        // Long enough for the longest reply: 32 records of two bytes and the frame around them.
        private byte[] arrRXD = new byte[256];
        private int RXDlength = 0;
        private int IsWhereUsing = 0;
        // Wait loops, their pause in ms, and the progress bar's value when the use is past 100%.
        private int TimeWaitResponds = 100;
        // Pause in ms between two device requests.
        private int requestPause = 50;
        private int X_8 = 256;
        private int X_16 = 65536;
        private int X_24 = 16777216;
        // Start delay of the preset in seconds.
        private int delaySeconds = 0;
        private int intervalSeconds = 0;
        private int time1, time2, time3, time4;
        private int delayed1, delayed2, delayed3, delayed4;
        private byte[] presetFrame = new byte[21];
        private byte year, month, day, hour, minute, second;
        // true: Celsius, false: Fahrenheit.
        private bool CorF = true;
        // Number of records the logger holds.
        private int recordCapacity = 100000;
        private bool CreateCurveFlag = false;
        private int TotalRecord = 0;
        private bool Connected = false;
        // Set once the logger records after a preset of this connection.
        private bool isRecording = false;
        private bool timeFlag = false;
        private bool firstClickBtnRead = true;
        private int NOBattery = 0;
        private bool isLoad = false;
        private bool loginSuccess = false;
        private bool isFirstLoad = false;
        private int timerLoginCount = 0;
        private int formMainID = 0;
        private StringReader MySReader;
        public double errorRepair = 0;
        public bool isErrorRepair = false;

        public FormMain(FormParent parent)
        {
            formParent = parent;
            languageHashTable = parent.languageHashTable;
            InitializeComponent();
            dtTemperature.Columns.Add("NO", typeof(int));
            dtTemperature.Columns.Add("DateTime");
            dtTemperature.Columns.Add("Temperature");
            dtTemperature.Columns.Add("Note");
            // Columns of its own, so that binding keeps the headers that languageSet gives them.
            dgvShowTemperature.AutoGenerateColumns = false;
            foreach (DataColumn column in dtTemperature.Columns)
                dgvShowTemperature.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = column.ColumnName });
            dgvShowTemperature.DataSource = dtTemperature;
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            RBunitF.Checked = !Properties.Settings.Default.setUnitFlag;
            lstIntervalH.Value = Properties.Settings.Default.RecordHour;
            lstIntervalM.Value = Properties.Settings.Default.RecordMin;
            lstIntervalS.Value = Properties.Settings.Default.RecordSecend;
            NupUpLimit.Value = Properties.Settings.Default.RecordUpLimit;
            NupDown.Value = Properties.Settings.Default.RecordDownLimit;
            lstLED1interval.Value = Properties.Settings.Default.RecordFlash;
            NUPledFlash.Value = Properties.Settings.Default.RealTimeFlash;
            NUPreadS.Value = Properties.Settings.Default.RealTimeSecond;
            NUPreadMS.Value = Properties.Settings.Default.RealTimeMs;
            cboPortName.Items.AddRange(SerialPort.GetPortNames());
            cboLanguageSetting.SelectedItem = formParent.languageDefault;
            languageSet();
            showNumInLab();
            cboStartPage.SelectedIndex = Properties.Settings.Default.StartPage;
            tabMain.SelectedIndex = Properties.Settings.Default.StartPage;
            isLoad = true;
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            try
            {
                SP.Close();
                SP.PortName = cboPortName.Text;
                SP.Open();
            }
            catch (Exception ex)
            {
                toolLabMain.Text = ex.Message;
                return;
            }
            flashSwitch(2);
            btnConnect.Enabled = false;
            btnDisconnect.Enabled = true;
            plLogin.Visible = true;
            plLogin.BringToFront();
            txtLoginPassword.Focus();
        }

        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            timerBattery.Enabled = false;
            SP.Close();
            flashSwitch(1);
            Connected = false;
            loginSuccess = false;
            isRecording = false;
            btnConnect.Enabled = true;
            btnDisconnect.Enabled = false;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        // After a login the device number, the use and the calibration are read once.
        private void timerDeviceInfo_Tick(object sender, EventArgs e)
        {
            if (!isFirstLoad)
                return;
            isFirstLoad = false;
            timerBattery.Enabled = true;
            SPWritGetNO();
            labTimes.Text = readNumber(93) + (string)languageHashTable["times"];
            int hours = readNumber(90);
            labLife.Text = hours + (string)languageHashTable["h"];
            labHourAndTimes.Text = convertHourToDay(hours) + " " + labTimes.Text;
            byte[] command = { 0x24, 0x70, 0x03, 0x00, 0x00, 0x60, 0x55 };
            int whole = readAddressValue(command);
            command[5] = 0x61;
            int tenths = readAddressValue(command);
            isErrorRepair = whole != 0xFF;
            if (isErrorRepair)
                errorRepair = toTemperature(whole, tenths);
        }

        // Whole degrees + 50 and a tenths digit that takes the sign of the whole part; with a
        // whole part of 0 the digit carries the sign itself.
        private double toTemperature(int wholePlus50, int tenths)
        {
            int whole = wholePlus50 - 50;
            return whole + (whole < 0 ? -tenths : whole == 0 ? (sbyte)tenths : tenths) / 10.0;
        }

        // Runs update on the window's thread, for the device reads of the worker threads; a
        // closed window is left alone.
        private void updateWindow(MethodInvoker update)
        {
            if (IsHandleCreated)
                BeginInvoke(update);
        }

        // A Celsius value in the chosen unit.
        private double toUnit(double celsius)
        {
            return CorF ? celsius : celsius * 1.8 + 32;
        }

        // A Celsius value in the chosen unit, with its unit letter.
        private string showTemperature(double celsius)
        {
            return toUnit(celsius).ToString("0.0") + (CorF ? "C" : "F");
        }

        // Sends a frame and waits, as the other exchanges do, for a reply of exactly replyLength
        // bytes that answers the same command. The reply is left in arrRXD.
        private bool sendCommand(byte[] command, int replyLength)
        {
            if (!SP.IsOpen)
                return false;
            SP.DiscardInBuffer();
            SP.Write(command, 0, command.Length);
            for (int loop = 0; loop < TimeWaitResponds; loop++)
            {
                Thread.Sleep(10);
                if (SP.BytesToRead == replyLength)
                {
                    SP.Read(arrRXD, 0, replyLength);
                    return arrRXD[0] == 36 && arrRXD[1] == (command[1] | 0x80) && arrRXD[replyLength - 1] == 85;
                }
            }
            return false;
        }

        public bool writeAddressValue(byte[] command)
        {
            return sendCommand(command, 9) && arrRXD[7] == 0;
        }

        // An erased byte, 0xFF, is given when the logger does not answer.
        public byte readAddressValue(byte[] command)
        {
            return sendCommand(command, 8) ? arrRXD[6] : (byte)0xFF;
        }

        // Writes values to consecutive addresses from address on; every value is tried.
        private bool writeBytes(int address, params byte[] values)
        {
            bool written = true;
            byte[] command = { 0x24, 0x71, 0x04, 0x00, 0x00, 0x00, 0x00, 0x55 };
            for (int i = 0; i < values.Length; i++)
            {
                command[5] = (byte)(address + i);
                command[6] = values[i];
                written &= writeAddressValue(command);
            }
            return written;
        }

        // A three-byte counter, least significant byte first.
        private int readNumber(int address)
        {
            byte[] command = { 0x24, 0x70, 0x03, 0x00, 0x00, (byte)address, 0x55 };
            int number = readAddressValue(command);
            command[5]++;
            number += readAddressValue(command) * X_8;
            command[5]++;
            return number + readAddressValue(command) * X_16;
        }

        public string getMaxTemp()
        {
            byte[] command = { 0x24, 0x70, 0x03, 0x00, 0x00, 71, 0x55 };
            int whole = readAddressValue(command);
            command[5] = 72;
            return showTemperature(toTemperature(whole, readAddressValue(command)));
        }

        private void btnReadLimit_Click()
        {
            byte[] command = { 0x24, 0x70, 0x03, 0x00, 0x00, 69, 0x55 };
            int up = readAddressValue(command) - 50;
            command[5] = 70;
            int down = readAddressValue(command) - 50;
            updateWindow(delegate { labLimit.Text = (string)languageHashTable["labLimit".ToLower()] + up + " / " + down; });
        }

        public string Chr(byte code)
        {
            return ((char)code).ToString();
        }

        public int Asc(string character)
        {
            return character[0];
        }

        public bool ClearUseHistory()
        {
            return writeBytes(90, 0, 0, 0);
        }

        public bool InitMaxTemp()
        {
            return writeBytes(71, 0, 0);
        }

        public bool InitUseTimes()
        {
            return writeBytes(93, 0, 0, 0);
        }

        public bool setPassword(string password)
        {
            return writeBytes(0, Encoding.ASCII.GetBytes(password));
        }

        public bool initalPassword()
        {
            return setPassword("aaaa");
        }

        public void OpenLEd(bool led1, bool led2)
        {
            sendCommand(new byte[] { 36, 8, 1, (byte)((led1 ? 1 : 0) | (led2 ? 2 : 0)), 85 }, 5);
        }

        public bool testRecord()
        {
            return sendCommand(new byte[] { 36, 10, 1, 0, 85 }, 5) && arrRXD[3] == 0;
        }

        public bool EEPORMReadTest(int bank)
        {
            return EEPORMTest(bank, 0);
        }

        public bool EEPORMWritTest(int bank)
        {
            return EEPORMTest(bank, 1);
        }

        // Command 11 tests one bank, reading (0) or writing (1); 0 in the reply is a pass.
        private bool EEPORMTest(int bank, byte write)
        {
            return sendCommand(new byte[] { 36, 11, 2, (byte)bank, write, 85 }, 5) && arrRXD[3] == 0;
        }
    }
}
