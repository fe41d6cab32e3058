using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace AnemometerApp.Tests
{
    /// <summary>
    /// Runs every [Test] method of this assembly on the one UI thread, then prints
    /// "N passed, N failed". A test name given on the command line runs that test alone.
    /// </summary>
    static class Runner
    {
        [STAThread]
        static int Main(string[] args)
        {
            // Config.ini and the files the tests write go to a folder of their own.
            string work = Path.Combine(Path.GetTempPath(), "anemometer-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(work);
            Environment.CurrentDirectory = work;
            int passed = 0, failed = 0;
            var tests = typeof(Runner).Assembly.GetTypes()
                .SelectMany(t => t.GetMethods().Where(m => m.GetCustomAttributes(typeof(TestAttribute), false).Length > 0))
                .Where(m => args.Length == 0 || args.Contains(m.Name) || args.Contains(m.DeclaringType.Name));
            foreach (MethodInfo test in tests)
            {
                Ui.Reset();
                // Each test gets NUnit's assertion results of its own.
                using (new NUnit.Framework.Internal.TestExecutionContext.IsolatedContext())
                try
                {
                    test.Invoke(Activator.CreateInstance(test.DeclaringType), null);
                    passed++;
                    Console.WriteLine("PASS " + test.DeclaringType.Name + "." + test.Name);
                }
                catch (TargetInvocationException e)
                {
                    failed++;
                    Console.WriteLine("FAIL " + test.DeclaringType.Name + "." + test.Name + ": " + e.InnerException);
                }
                finally
                {
                    Ui.CloseAll();
                }
            }
            Console.WriteLine(passed + " passed, " + failed + " failed");
            return failed == 0 ? 0 : 1;
        }
    }

    /// <summary>Drives Form1 as a user would, through its own handlers and dialogs.</summary>
    static class Ui
    {
        /// <summary>What the message boxes said, in order.</summary>
        public static List<string> Messages = new List<string>();
        static readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        static System.Windows.Forms.Timer watcher;

        public static void Reset()
        {
            Messages.Clear();
            answers.Clear();
            File.Delete(DevicePath);
            Environment.SetEnvironmentVariable("ANEMOMETER_DEVICE", DevicePath);
            Language = "en-US";
            if (watcher == null)
            {
                // Answers each modal dialog as it opens: a message box with OK (its text kept),
                // anything else with the next queued answer.
                watcher = new System.Windows.Forms.Timer { Interval = 100 };
                watcher.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        if (f.GetType().FullName.Contains("MessageBoxForm"))
                        {
                            Messages.Add((string)Field(f, "msgbox_text"));
                            f.DialogResult = answers.Count > 0 && answers.Peek() == null ? Dequeue() : DialogResult.OK;
                        }
                        else if (answers.Count > 0 && answers.Peek() != null)
                            answers.Dequeue()(f);
                        else
                        {
                            // Nobody expected it: note it and close it, so the run goes on.
                            Messages.Add("dialog: " + f.Text);
                            f.Close();
                        }
                    }
                };
                watcher.Start();
            }
        }

        static DialogResult Dequeue()
        {
            answers.Dequeue();
            return DialogResult.Cancel;
        }

        /// <summary>The next dialog that is not a message box gets this answer.</summary>
        public static void Answer(Action<Form> answer)
        {
            answers.Enqueue(answer);
        }

        /// <summary>The next message box is answered with Cancel.</summary>
        public static void CancelNextMessage()
        {
            answers.Enqueue(null);
        }

        /// <summary>Types a path into a file dialog and presses Open or Save.</summary>
        public static void AnswerFile(string path)
        {
            Answer(f =>
            {
                f.Controls.OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("(*.")).Text = path;
                f.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            });
        }

        /// <summary>Presses the button with this text in the next dialog.</summary>
        public static void AnswerButton(string text)
        {
            Answer(f => f.Controls.OfType<Button>().First(b => b.Text == text).PerformClick());
        }

        /// <summary>The saved language setting that Form1 reads.</summary>
        public static string Language
        {
            get { return (string)Settings["DefaultLanguage"]; }
            set { Settings["DefaultLanguage"] = value; Settings.Save(); }
        }

        /// <summary>Reads the saved settings again, as a new start of the program does.</summary>
        public static void ReloadSettings()
        {
            Settings.Reload();
        }

        static System.Configuration.ApplicationSettingsBase Settings
        {
            get
            {
                return (System.Configuration.ApplicationSettingsBase)typeof(Form1).Assembly
                    .GetType("AnemometerApp.Properties.Settings").GetProperty("Default").GetValue(null);
            }
        }

        public static string DevicePath
        {
            get { return Path.Combine(Environment.CurrentDirectory, "device.txt"); }
        }

        /// <summary>Plugs in a device that holds these lines; the port finds it within a second.</summary>
        public static void PlugIn(params string[] lines)
        {
            File.WriteAllLines(DevicePath, new[] { "id 0416 5018" }.Concat(lines));
        }

        /// <summary>Form1 as Program.Main creates it, shown.</summary>
        public static Form1 Start()
        {
            Form1 form = new Form1();
            form.Show();
            Pump(300);
            return form;
        }

        public static void CloseAll()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            Pump(100);
        }

        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static void WaitFor(Func<bool> condition, int ms = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!condition())
            {
                if (DateTime.Now > end)
                    Assert.Fail("Timed out waiting");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Calls one of Form1's handlers, as the control it is attached to does.</summary>
        public static void Click(object target, string handler, EventArgs e = null)
        {
            target.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .Invoke(target, new object[] { null, e ?? EventArgs.Empty });
            Pump(100);
        }

        public static object Field(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null)
                    return f.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        public static T Get<T>(object target, string name)
        {
            return (T)Field(target, name);
        }

        /// <summary>The text of the tooltip that a ToolTip last showed.</summary>
        public static string TipText(ToolTip tip)
        {
            return ((Control)Field(tip, "tooltip_window")).Text;
        }
    }
}
