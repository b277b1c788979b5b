// What the tests share: a new working folder for each test, a UI thread for the form, and
// reflection onto Form1's private members, which the program itself reaches through its events.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using SimpleSerial;

namespace Tests
{
    internal static class Station
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        // A new empty working folder; Form1 reads and writes its files relative to it. Form1 and
        // Program see the command line "SimpleSerial.exe <station>".
        public static void NewFolder(params string[] station)
        {
            string folder = Path.Combine(Path.GetTempPath(), "ccd-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.CurrentDirectory = folder;
            string[] args = new[] { "SimpleSerial.exe" }.Concat(station).ToArray();
            typeof(Form1).GetField("args", Any).SetValue(null, args);
        }

        // A settings file as the setup writes it, with values that differ from the defaults.
        public static void Settings(string file, string logging = "No", string aliveTimer = "5")
        {
            File.WriteAllText(file,
                "<appsettings><marketing_seconds>8</marketing_seconds><ocd_input_port>4</ocd_input_port>" +
                "<cpd_input_port>5</cpd_input_port><color>W</color><ocd_mode>L</ocd_mode><region>O</region>" +
                "<images_on_mods>Y</images_on_mods><localdrive>D</localdrive><change_due_delay>3</change_due_delay>" +
                "<diagmode>Y</diagmode><aliveTimer>" + aliveTimer + "</aliveTimer><displayname>Station Test</displayname>" +
                "<imageset>1</imageset><logging>" + logging + "</logging></appsettings>");
        }

        // Runs Form1_Load as the form's Load event does.
        public static Form1 Load()
        {
            Form1 form = new Form1();
            Call(form, "Form1_Load", form, EventArgs.Empty);
            return form;
        }

        // Mono runs WinForms timers on the first thread that uses WinForms only, so every test
        // does its window work on this one thread.
        private static readonly BlockingCollection<Action> UiWork = new BlockingCollection<Action>();

        static Station()
        {
            Thread ui = new Thread(() =>
            {
                // Under Mono, a WCF call made on a thread with WinForms' synchronization context
                // now and then waits out its timeout (see the README); this thread goes without.
                WindowsFormsSynchronizationContext.AutoInstall = false;
                System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 };
                closer.Tick += CloseMessageBoxes;
                closer.Start();
                foreach (Action work in UiWork.GetConsumingEnumerable())
                {
                    work();
                }
            });
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
        }

        // The texts of the message boxes shown in this test; each is closed as soon as it opens.
        public static readonly List<string> Boxes = new List<string>();

        private static void CloseMessageBoxes(object sender, EventArgs e)
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                Boxes.Add(box.Text + ": " + box.GetType().GetField("msgbox_text", Any).GetValue(box));
                box.Close();
            }
        }

        // Runs body on the UI thread and rethrows what it throws.
        public static void OnUiThread(Action body)
        {
            Exception failure = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                UiWork.Add(() =>
                {
                    Boxes.Clear();
                    try { body(); }
                    catch (Exception e) { failure = e; }
                    // The quit message that the program's Application.Exit posts would end
                    // the next test's message box at once; it is taken off the queue here.
                    Application.DoEvents();
                    done.Set();
                });
                done.Wait();
            }
            if (failure != null)
            {
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
        }

        // Runs the thread's timers and events until done() holds or the time is up.
        public static bool Pump(Func<bool> done, int milliseconds = 5000)
        {
            DateTime until = DateTime.Now.AddMilliseconds(milliseconds);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        // Shows the form as Application.Run does, but without Form1_Load, whose SYSCNFG check
        // always fails here.
        public static Form1 Shown(Form1 form)
        {
            form.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "Form1_Load");
            form.Show();
            return form;
        }

        // Runs a message loop, as Program.Main does, and does act in it; true when the program
        // ends the loop with Application.Exit within five seconds. What act throws is rethrown.
        public static bool RunsUntilExit(Action act)
        {
            bool exited = true;
            Exception failure = null;
            ApplicationContext program = new ApplicationContext();
            System.Windows.Forms.Timer start = new System.Windows.Forms.Timer { Interval = 50 };
            System.Windows.Forms.Timer limit = new System.Windows.Forms.Timer { Interval = 5000 };
            start.Tick += delegate
            {
                start.Stop();
                try { act(); }
                catch (Exception e) { failure = e; }
            };
            limit.Tick += delegate { exited = false; program.ExitThread(); };
            start.Start();
            limit.Start();
            Application.Run(program);
            limit.Stop();
            if (failure != null)
            {
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
            return exited;
        }

        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(method, Any).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, Any).GetValue(target);
        }

        public static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, Any).SetValue(target, value);
        }

        // A picture of the given width under a Windows path. Under Mono, File calls map the
        // backslashes to folders, while Directory calls and Bitmap take the literal file name;
        // both are laid out. (Only a Bitmap writes a literal name: videos are pictures here too.)
        public static void Picture(string windowsPath, int width)
        {
            string mapped = windowsPath.Replace('\\', '/');
            Directory.CreateDirectory(Path.GetDirectoryName(mapped));
            using (Bitmap picture = new Bitmap(width, 1))
            {
                picture.Save(mapped, ImageFormat.Png);
                picture.Save(windowsPath, ImageFormat.Png);
            }
        }
    }
}
