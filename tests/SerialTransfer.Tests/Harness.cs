using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The forms share one display and one working directory.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SerialTransfer.Tests
{
    /// <summary>
    /// Each test runs in a working directory of its own, where the program and the stand-ins read
    /// their files, with the program's forms as Program shows them.
    /// </summary>
    public abstract class Harness : IDisposable
    {
        public static readonly string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);
        readonly string previousDirectory = Directory.GetCurrentDirectory();
        readonly List<IDisposable> owned = new List<IDisposable>();
        protected readonly string WorkDirectory = Path.Combine(Path.GetTempPath(), "serialtransfer-" + Guid.NewGuid().ToString("N"));

        protected Harness()
        {
            Directory.CreateDirectory(WorkDirectory);
            Directory.SetCurrentDirectory(WorkDirectory);
            // As in Application.Run, what a form awaits goes on on the form's thread.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        static string FindRoot(string directory)
        {
            while (!File.Exists(Path.Combine(directory, "stubs", "serial-device")))
                directory = Path.GetDirectoryName(directory);
            return directory;
        }

        protected T Own<T>(T disposable) where T : IDisposable
        {
            owned.Add(disposable);
            return disposable;
        }

        /// <summary>Shows a form of the program and lets it handle its first events.</summary>
        protected T Show<T>(T form) where T : Form
        {
            Own(form).Show();
            Application.DoEvents();
            return form;
        }

        public static T Field<T>(object owner, string name)
        {
            FieldInfo field = null;
            for (Type type = owner.GetType(); field == null; type = type.BaseType)
                field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return (T)field.GetValue(owner);
        }

        /// <summary>
        /// Runs action on this thread; each window that opens meanwhile is handed to answer once it
        /// shows, which closes it, as a user would.
        /// </summary>
        public static void Answer(Action action, Action<Form> answer)
        {
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                        if (form.Visible && seen.Add(form))
                            answer(form);
                };
                timer.Start();
                action();
            }
        }

        /// <summary>
        /// Runs action and returns the texts of the message boxes it showed, answered in turn with
        /// replies, the last of them over again (OK with none).
        /// </summary>
        public static List<string> Messages(Action action, params DialogResult[] replies)
        {
            List<string> texts = new List<string>();
            Answer(action, box =>
            {
                texts.Add(Field<string>(box, "msgbox_text"));
                box.DialogResult = replies.Length == 0 ? DialogResult.OK : replies[Math.Min(texts.Count, replies.Length) - 1];
            });
            return texts;
        }

        /// <summary>Starts the stand-in device (stubs/serial-device) on port, answering answer.</summary>
        protected Device StartDevice(string port, string answer = "54")
        {
            return Own(new Device(port, answer));
        }

        public void Dispose()
        {
            foreach (IDisposable disposable in Enumerable.Reverse(owned))
            {
                Form form = disposable as Form;
                if (form != null && !form.IsDisposed)
                    form.Close();
                disposable.Dispose();
            }
            Directory.SetCurrentDirectory(previousDirectory);
            Directory.Delete(WorkDirectory, true);
        }
    }

    public sealed class Device : IDisposable
    {
        readonly Process process;
        readonly List<string> packets = new List<string>();

        public Device(string port, string answer)
        {
            ProcessStartInfo start = new ProcessStartInfo("python3", "\"" + Path.Combine(Harness.Root, "stubs", "serial-device") + "\" " + port + " \"" + answer + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            process = Process.Start(start);
            process.OutputDataReceived += (sender, e) => { lock (packets) if (e.Data != null) packets.Add(e.Data); };
            process.BeginOutputReadLine();
            for (int i = 0; i < 100 && !File.Exists(port); i++)
                Thread.Sleep(50);
        }

        /// <summary>The packets received so far, in hex, waiting up to a second for count of them.</summary>
        public List<string> Packets(int count = 0)
        {
            for (int i = 0; i < 20 && Received().Count < count; i++)
                Thread.Sleep(50);
            return Received();
        }

        List<string> Received()
        {
            lock (packets) return new List<string>(packets);
        }

        public void Dispose()
        {
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit();
        }
    }
}
