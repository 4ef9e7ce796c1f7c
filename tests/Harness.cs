using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace PellaTro.Tests
{
    /// <summary>
    /// Runs the tests' window work on one UI thread, opens Form1 as Program does, and reaches its
    /// private fields and handlers.
    /// </summary>
    static class Ui
    {
        const BindingFlags any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            // The runner's domain names its base folder without the closing separator that the
            // program's own domain has (Load_Release_Notes appends a file name to it).
            var setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", any).GetValue(AppDomain.CurrentDomain);
            setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
            var thread = new Thread(() => { foreach (var action in work.GetConsumingEnumerable()) action(); });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static string Root
        {
            get
            {
                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!File.Exists(Path.Combine(dir.FullName, "Makefile"))) dir = dir.Parent;
                return dir.FullName;
            }
        }

        /// <summary>Runs the action on the UI thread with a new Form1 shown, then closes it.</summary>
        public static void WithForm(Action<Form1> action)
        {
            Run(() =>
            {
                var form = new Form1();
                try
                {
                    form.Show();
                    Pump(100);
                    action(form);
                }
                finally
                {
                    Valralio.USB_Comms.Close_Serial_Port();
                    form.Dispose();
                }
            });
        }

        public static void Run(Action action)
        {
            ExceptionDispatchInfo error = null;
            var done = new ManualResetEventSlim();
            work.Add(() =>
            {
                try { action(); }
                catch (Exception e) { error = ExceptionDispatchInfo.Capture(e is TargetInvocationException ? e.InnerException : e); }
                finally { done.Set(); }
            });
            done.Wait();
            if (error != null) error.Throw();
        }

        static MemberInfo Member(Type type, string name)
        {
            for (; type != null; type = type.BaseType)
            {
                var member = (MemberInfo)type.GetField(name, any) ?? type.GetProperty(name, any);
                if (member != null) return member;
            }
            throw new MissingMemberException(name);
        }

        public static T Get<T>(object owner, string name)
        {
            var member = Member(owner.GetType(), name);
            var field = member as FieldInfo;
            return (T)(field != null ? field.GetValue(owner) : ((PropertyInfo)member).GetValue(owner));
        }

        public static string Text(object owner, string control)
        {
            return Get<Control>(owner, control).Text;
        }

        /// <summary>Brings a tab to the front, as a user's click on it does.</summary>
        public static void Show_Tab(Form1 form, string page)
        {
            Get<DevExpress.XtraTab.XtraTabControl>(form, "xtraTabControl1").SelectedTabPage = Get<DevExpress.XtraTab.XtraTabPage>(form, page);
            Pump(50);
        }

        public static void Set(object owner, string name, object value)
        {
            var member = Member(owner.GetType(), name);
            var field = member as FieldInfo;
            if (field != null) field.SetValue(owner, value); else ((PropertyInfo)member).SetValue(owner, value);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, any).Invoke(owner, args);
        }

        /// <summary>A user's click on a control of the form: raises the event its handler is wired to.</summary>
        public static void Click(object owner, string control)
        {
            var target = Get<Control>(owner, control);
            typeof(Control).GetMethod("OnClick", any).Invoke(target, new object[] { EventArgs.Empty });
        }

        public static void Pump(int ms)
        {
            var watch = Stopwatch.StartNew();
            do { Application.DoEvents(); Thread.Sleep(5); } while (watch.ElapsedMilliseconds < ms);
        }

        public static bool WaitFor(Func<bool> condition, int ms)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > ms) return false;
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return true;
        }

        /// <summary>
        /// Answers the next dialog of type T that opens (a modal dialog runs its own loop, in which
        /// this timer ticks).
        /// </summary>
        public static IDisposable Answer<T>(Action<T> answer, Func<T, bool> which = null) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 30 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (which == null || which(f)));
                if (dialog == null) return;
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
            return timer;
        }

        public static T Find<T>(Form dialog, string name) where T : Control
        {
            return (T)dialog.Controls.Find(name, true)[0];
        }

        /// <summary>Clicks a control whose drop list dialog opens, and picks the item at index.</summary>
        public static void Pick(object owner, string control, int index)
        {
            using (Answer<Valralio.DataTypes.Data_Input_Window_dropbox>(dialog =>
            {
                Find<ComboBox>(dialog, "cb_data").SelectedIndex = index;
                Find<Button>(dialog, "bt_ok").PerformClick();
            }))
                Click(owner, control);
        }

        /// <summary>Clicks a control whose masked text dialog opens, and types the text.</summary>
        public static void Type(object owner, string control, string text)
        {
            using (Answer<Valralio.DataTypes.Data_Input_Window_dropbox>(dialog =>
            {
                dialog.mtb_data.Text = text;
                Find<Button>(dialog, "bt_ok").PerformClick();
            }))
                Click(owner, control);
        }

        /// <summary>Answers the next open or save file dialog with the given path.</summary>
        public static void AnswerFile(string path)
        {
            Answer<Form>(form =>
            {
                var owner = form.GetType().GetField("owner", any)?.GetValue(form);
                Get<ComboBox>(owner, "fileNameComboBox").Text = path;
                // Saving over a file that is there asks first.
                using (Answer<Form>(box => box.Controls.OfType<Button>().First(button => button.Text == "OK").PerformClick(), box => box.GetType().Name == "MessageBoxForm"))
                    Get<Button>(owner, "openSaveButton").PerformClick();
            }, form => form.GetType().Name == "DialogForm");
        }
    }

    /// <summary>The unit's stand-in (stubs/Unit) on a pseudo-terminal, for the time of a test.</summary>
    sealed class Unit : IDisposable
    {
        public const string Link = "/dev/ttyUSB7";
        readonly Process process;

        public Unit()
        {
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(Ui.Root, "stubs/Unit/bin/Debug/net48/KnockUnit.exe") + "\" " + Link);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardInput = true;
            process = Process.Start(start);
            string line;
            while ((line = process.StandardOutput.ReadLine()) != null && !line.StartsWith("ready")) { }
        }

        public void Dispose()
        {
            process.StandardInput.Close();
            process.WaitForExit();
        }
    }
}
