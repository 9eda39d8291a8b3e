using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using static TEMPerLive.Tests.Program;

namespace TEMPerLive.Tests
{
    // The logger stand-in of stubs/ on a pty pair of its own; Port is the program's end.
    public class Logger : IDisposable
    {
        private static int count = 0;
        public readonly string Port;
        public readonly List<string> Output = new List<string>();
        private Process socat;
        private Process standIn;

        public Logger(string arguments = "")
        {
            Port = "/tmp/ttyTEMPerTest" + Process.GetCurrentProcess().Id + "_" + (++count);
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + Port + " pty,raw,echo=0,link=" + Port + "dev") { UseShellExecute = false });
            for (int i = 0; i < 200 && !(File.Exists(Port) && File.Exists(Port + "dev")); i++)
                Thread.Sleep(20);
            standIn = new Process();
            standIn.StartInfo = new ProcessStartInfo("mono", Root + "/stubs/bin/LoggerStandIn.exe --tty " + Port + "dev " + arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            standIn.OutputDataReceived += delegate(object sender, DataReceivedEventArgs e)
            {
                lock (Output)
                    Output.Add(e.Data);
            };
            standIn.Start();
            standIn.BeginOutputReadLine();
            Thread.Sleep(500);
        }

        // Whether the stand-in printed a line that starts with start.
        public bool Said(string start)
        {
            lock (Output)
                return Output.Exists(line => line != null && line.StartsWith(start));
        }

        public void Dispose()
        {
            standIn.Kill();
            socat.Kill();
            standIn.WaitForExit();
            socat.WaitForExit();
        }

        // Starts the program and logs its window in to this logger with password 1234.
        public FormParent Start(out FormMain formMain)
        {
            FormParent parent = Program.Start(out formMain);
            Xunit.Assert.True(Login(formMain, "1234"));
            return parent;
        }

        // Connects the window to this logger and logs in with password; false when the login
        // panel stays.
        public bool Login(FormMain formMain, string password)
        {
            Find<ComboBox>(formMain, "cboPortName").Text = Port;
            Click(formMain, "btnConnect");
            Find<TextBox>(formMain, "txtLoginPassword").Text = password;
            Click(formMain, "btnOK");
            Pump(300);
            return !Find<Panel>(formMain, "plLogin").Visible;
        }
    }
}
