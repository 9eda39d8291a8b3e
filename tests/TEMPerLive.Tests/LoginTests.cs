using System.IO.Ports;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static TEMPerLive.Tests.Program;

namespace TEMPerLive.Tests
{
    // Connecting to the logger, logging in and what is read after a login.
    public class LoginTests
    {
        /// <summary>
        /// Label has no PerformClick, so the protected Control.OnClick is called through reflection
        /// to raise the same Click handlers a mouse click would.
        /// </summary>
        private static void ClickLabel(FormMain formMain, string name)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Find<Label>(formMain, name), new object[] { System.EventArgs.Empty });
        }

        [Fact]
        public void ConnectShowsTheLoginPanelAndCancelHidesIt()
        {
            FormMain formMain;
            FormParent parent = Start(out formMain);
            // The Logger is made after the window here, so its pty exists only now and its Port
            // has to be typed in before Connect.
            using (Logger logger = new Logger())
            {
                Find<ComboBox>(formMain, "cboPortName").Text = logger.Port;
                Click(formMain, "btnConnect");
                Assert.True(Get<SerialPort>(formMain, "SP").IsOpen);
                Assert.True(Find<Panel>(formMain, "plLogin").Visible);
                Assert.False(Find<Button>(formMain, "btnConnect").Enabled);
                Click(formMain, "btnCancel");
                Assert.False(Find<Panel>(formMain, "plLogin").Visible);
                Click(formMain, "btnConnect");
                Assert.True(Find<Panel>(formMain, "plLogin").Visible);
                parent.Close();
            }
        }

        [Fact]
        public void WrongPasswordsAreRefused()
        {
            FormMain formMain;
            FormParent parent = Start(out formMain);
            using (Logger logger = new Logger("--password 1234"))
            {
                ErrorProvider error = Get<ErrorProvider>(formMain, "errPwdLength");
                TextBox password = Find<TextBox>(formMain, "txtLoginPassword");
                // An empty password opens one message box; Answer closes it with OK and returns
                // its text, while the error provider keeps the length hint.
                Assert.Equal(new[] { "Please enter the password" }, Answer(DialogResult.OK, delegate { logger.Login(formMain, ""); }));
                Assert.Equal("The password has 4 characters", error.GetError(password));
                Assert.True(Get<Timer>(formMain, "timerLogin").Enabled);
                Assert.True(Find<Label>(formMain, "labFogotPassword").Visible);
                // These clicks are not wrapped in Answer, so they pass only if a short or wrong
                // password is reported through the error provider and no message box opens.
                password.Text = "12";
                Click(formMain, "btnOK");
                Assert.Equal("The password has 4 characters", error.GetError(password));
                password.Text = "9999";
                Click(formMain, "btnOK");
                Assert.Equal("Wrong password", error.GetError(password));
                Assert.True(Find<Panel>(formMain, "plLogin").Visible);
                password.Text = "1234";
                Click(formMain, "btnOK");
                Assert.False(Find<Panel>(formMain, "plLogin").Visible);
                parent.Close();
            }
        }

        [Fact]
        public void NewLoggerTakesThePasswordAndShowsItsInformation()
        {
            // The Logger comes first because logger.Start logs in straight away; --serial sets the
            // number shown in lblTemperNO.
            using (Logger logger = new Logger("--serial T042"))
            {
                FormMain formMain;
                FormParent parent = logger.Start(out formMain);
                // Both lines have the shape of the writeAddressValue frames below: a new logger
                // gets address 0x03 set to 0x34 and address 0x5d, which is 93, set to 0.
                Assert.True(logger.Said("<- 24 71 04 00 00 03 34 55"));
                Assert.True(logger.Said("<- 24 71 04 00 00 5d 00 55"));
                // The number is padded with spaces to 20 characters after "NO:": T042 has 4, so 16
                // follow.
                Assert.Equal("NO:T042" + new string(' ', 16), Text(formMain, "lblTemperNO"));
                Assert.Equal("0x", Text(formMain, "labTimes"));
                Assert.Equal("0h", Text(formMain, "labLife"));
                Assert.False(formMain.isErrorRepair);

                // Calibration, times used and hours of use as another program left them.
                formMain.writeAddressValue(new byte[] { 0x24, 0x71, 0x04, 0x00, 0x00, 0x60, 48, 0x55 });
                formMain.writeAddressValue(new byte[] { 0x24, 0x71, 0x04, 0x00, 0x00, 0x61, 5, 0x55 });
                formMain.writeAddressValue(new byte[] { 0x24, 0x71, 0x04, 0x00, 0x00, 93, 18, 0x55 });
                formMain.writeAddressValue(new byte[] { 0x24, 0x71, 0x04, 0x00, 0x00, 91, 1, 0x55 });
                // A new login makes the window read these addresses again, so the values written
                // above show up in the labels.
                Click(formMain, "btnDisconnect");
                Assert.True(logger.Login(formMain, "1234"));
                // 93 is the address the first login zeroed, so the 18 written there now shows as
                // 18x.
                Assert.Equal("18x", Text(formMain, "labTimes"));
                Assert.Equal("256h", Text(formMain, "labLife"));
                // 256 hours show as 10d 16h, since 10 × 24 + 16 = 256, followed by the same 18x.
                Assert.Equal("10d 16h 18x", Text(formMain, "labHourAndTimes"));
                // The bytes 48 and 5 at 0x60 and 0x61 turn the calibration on and read back as
                // -2.5.
                Assert.True(formMain.isErrorRepair);
                Assert.Equal(-2.5, formMain.errorRepair);
                parent.Close();
            }
        }

        [Fact]
        public void ForgottenPasswordRestoresTheLogger()
        {
            FormMain formMain;
            FormParent parent = Start(out formMain);
            using (Logger logger = new Logger("--password 1234"))
            {
                Assert.False(logger.Login(formMain, "9999"));
                // The label asks for confirmation first; Yes lets the restore run and report the
                // new password, and the window ends up logged in.
                Assert.Equal(new[] { "Restore the logger's factory settings? Its password becomes \"aaaa\".", "Restored: the password is \"aaaa\"" },
                    Answer(DialogResult.Yes, delegate { ClickLabel(formMain, "labFogotPassword"); }));
                Assert.False(Find<Panel>(formMain, "plLogin").Visible);
                Click(formMain, "btnDisconnect");
                // The old password now fails and aaaa works, so the restore changed the logger
                // itself.
                Assert.False(logger.Login(formMain, "1234"));
                Click(formMain, "btnDisconnect");
                Assert.True(logger.Login(formMain, "aaaa"));
                parent.Close();
            }
        }

        [Fact]
        public void ForbiddenRestoreDisconnects()
        {
            FormMain formMain;
            FormParent parent = Start(out formMain);
            using (Logger logger = new Logger("--password 1234 --no-restore"))
            {
                Assert.False(logger.Login(formMain, "9999"));
                // Contains only needs this text among the boxes answered with Yes, whatever else
                // is shown around it.
                Assert.Contains("This logger does not allow a factory restore",
                    Answer(DialogResult.Yes, delegate { ClickLabel(formMain, "labFogotPassword"); }));
                // A refused restore leaves the same state as Disconnect: port closed and Connect
                // enabled.
                Assert.False(Get<SerialPort>(formMain, "SP").IsOpen);
                Assert.True(Find<Button>(formMain, "btnConnect").Enabled);
                parent.Close();
            }
        }

        [Fact]
        public void DisconnectAndExit()
        {
            using (Logger logger = new Logger("--password 1234"))
            {
                FormMain formMain;
                FormParent parent = logger.Start(out formMain);
                Click(formMain, "btnDisconnect");
                Assert.False(Get<SerialPort>(formMain, "SP").IsOpen);
                Assert.False(Get<bool>(formMain, "loginSuccess"));
                Assert.True(Find<Button>(formMain, "btnConnect").Enabled);
                // The FormClosing handler cancels the close, so btnExit can be checked to start
                // closing the parent without ending the run; the parent is then disposed directly.
                bool closing = false;
                parent.FormClosing += delegate(object sender, FormClosingEventArgs e)
                {
                    closing = true;
                    e.Cancel = true;
                };
                Click(formMain, "btnExit");
                Assert.True(closing);
                parent.Dispose();
            }
        }
    }
}
