/*
 * Starts the parent window and drives its MDI child from the test thread, which also owns the
 * forms. Waits go through Pump, which calls Application.DoEvents, so timers, handlers and serial
 * replies are processed while a test waits. Click, WaitFor and Answer build on Pump, and Find,
 * Get, Set and Call reach controls and private members by name.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TEMPerLive.Tests
{
    // Starts the program's windows and drives them as a user would, answering its message boxes.
    public static class Program
    {
        public static FormParent Start(out FormMain formMain)
        {
            // Keeps the pointer off the windows, whose hover hints would change the status text.
            Cursor.Position = System.Drawing.Point.Empty;
            FormParent parent = new FormParent();
            parent.Show();
            // 300 ms of pumping lets the parent create its FormMain child before MdiChildren[0] is
            // read.
            Pump(300);
            formMain = (FormMain)parent.MdiChildren[0];
            return parent;
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            // Searches child controls at any depth; no match throws at [0] and a control of
            // another type throws at the cast.
            return (T)form.Controls.Find(name, true)[0];
        }

        public static string Text(Control form, string name)
        {
            return form.Controls.Find(name, true)[0].Text;
        }

        public static void Tab(FormMain formMain, int page)
        {
            Find<TabControl>(formMain, "tabMain").SelectedIndex = page;
        }

        public static T Get<T>(object owner, string field)
        {
            // GetField returns null for an unknown name, which throws NullReferenceException here
            // instead of giving a default.
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static void Set(object owner, string field, object value)
        {
            owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(owner, value);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        public static void Click(Control form, string button)
        {
            Find<Button>(form, button).PerformClick();
            // The 50 ms pump lets messages queued by the click's handler run before the test looks
            // at the window.
            Pump(50);
        }

        public static void Pump(int ms)
        {
            Stopwatch watch = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (watch.ElapsedMilliseconds < ms);
        }

        public static bool WaitFor(Func<bool> condition, int ms = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // The condition is tried before any pumping, so a condition that already holds returns
            // at once; otherwise it is retried after each 20 ms pump until ms have passed.
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > ms)
                    return false;
                Pump(20);
            }
            return true;
        }

        // Answers each message box shown while action runs with answer, and gives their texts.
        // A modal window of another kind is handed to other, when given.
        public static List<string> Answer(DialogResult answer, Action action, Action<Form> other = null)
        {
            List<string> texts = new List<string>();
            // A Forms timer ticks on the UI thread even while action is blocked in a modal box's
            // message loop, which is how boxes get answered.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // The open forms are copied first, because closing a box changes
                // Application.OpenForms during the loop.
                foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
                {
                    if (!form.Modal || !form.Visible)
                        continue;
                    // Only forms whose type has a private msgbox_text field count as message
                    // boxes; setting DialogResult closes them with answer.
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text != null)
                    {
                        texts.Add((string)text.GetValue(form));
                        form.DialogResult = answer;
                    }
                    else if (other != null)
                        other(form);
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // The timer stops even when action throws, so it cannot answer boxes of a later
                // test.
                timer.Stop();
                timer.Dispose();
            }
            return texts;
        }

        // Answers a file dialog with path.
        public static Action<Form> FileName(string path)
        {
            return delegate(Form dialog)
            {
                foreach (Control control in dialog.Controls)
                {
                    if (control is ComboBox && ((ComboBox)control).DropDownStyle == ComboBoxStyle.DropDown)
                        control.Text = path;
                    if (control is Button && (control.Text == "Save" || control.Text == "Open"))
                        dialog.BeginInvoke((MethodInvoker)((Button)control).PerformClick);
                }
            };
        }

        private static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form form in forms)
                yield return form;
        }

        public static string Root
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                // BaseDirectory ends with a separator, so the first step only drops it; reaching
                // the root without a stubs folder makes GetDirectoryName return null and
                // Path.Combine throw.
                while (!Directory.Exists(Path.Combine(dir, "stubs")))
                    dir = Path.GetDirectoryName(dir);
                return dir;
            }
        }
    }
}
