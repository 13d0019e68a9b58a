/*
 * Provides the setup every test runs in and the reflection helpers they use to drive forms. The
 * constructor swaps process-wide state (current folder, PATH, command-line arguments,
 * synchronization context and the web service URL setting) and Dispose restores it, so one Sandbox
 * must be disposed before the next is built and the assembly attribute turns off parallel tests. A
 * Windows Forms timer, which ticks only while something pumps messages (WaitFor's DoEvents or a
 * modal box's loop), closes each message box with Answer and then runs OnTick. The remaining
 * helpers wait, click, type and read private fields by name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using SmsMasterStub;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SmsWin.Tests
{
    // Runs the program's own code in a temporary folder (its current folder and, for
    // Application.ExecutablePath, its SmsWin.exe), against the gateway stand-in on a free
    // loopback port; answers the message boxes and keeps their texts.
    internal sealed class Sandbox : IDisposable
    {
        /// <summary>
        /// Mono runtime export used to set the arguments the process reports, and to put the old
        /// ones back in Dispose.
        /// </summary>
        [DllImport("__Internal")]
        private static extern int mono_runtime_set_main_args(int argc, string[] argv);

        public readonly string Dir;
        public readonly GatewayStub Gateway;
        public readonly List<string> Boxes = new List<string>();
        /// <summary>
        /// Result given to every message box; Yes by default, so confirmations such as the send
        /// prompt go ahead.
        /// </summary>
        public DialogResult Answer = DialogResult.Yes;
        /// <summary>
        /// Runs after the boxes on every tick; RunStart uses it to act on forms shown inside Main's
        /// own loop.
        /// </summary>
        public Action OnTick;
        private readonly string oldDir, oldPath;
        private readonly string[] oldArgs;
        private readonly SynchronizationContext oldContext;
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        public Sandbox()
        {
            // A GUID name keeps each folder unique; gw is the folder handed to GatewayStub and
            // gw/update is where ServeUpdate saves.
            Dir = Path.Combine(Path.GetTempPath(), "smswin-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Dir, "gw", "update"));
            // Seeds the demo/demo account every test logs in with.
            File.WriteAllText(Path.Combine(Dir, "gw", "contas.txt"), "demo;demo;2;http://localhost/revenda\n");
            // A shell script named xdg-open, put first on PATH, appends its first argument to
            // opened.txt, so each run of that command is recorded for Opened.
            File.WriteAllText(Path.Combine(Dir, "xdg-open"), "#!/bin/sh\necho \"$1\" >> \"" + Path.Combine(Dir, "opened.txt") + "\"\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(Dir, "xdg-open")).WaitForExit();
            oldPath = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", Dir + ":" + oldPath);
            oldDir = Environment.CurrentDirectory;
            // Kept for Dispose to restore.
            oldArgs = Environment.GetCommandLineArgs();
            oldContext = SynchronizationContext.Current;
            Environment.CurrentDirectory = Dir;
            mono_runtime_set_main_args(1, new[] { Path.Combine(Dir, "SmsWin.exe") });
            // Installed so work posted through SynchronizationContext.Current on this thread runs
            // through the forms message loop.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());

            // Binding port 0 lets the system pick a free loopback port; the listener is stopped so
            // the gateway can take that port.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            Gateway = new GatewayStub(Path.Combine(Dir, "gw"));
            Gateway.Start("http://127.0.0.1:" + port + "/");
            // Points the program's web service setting at ServicoSmsMaster.asmx on the gateway's
            // port.
            Properties.Settings.Default["SmsWin_SmsMaster_ServicoSmsMaster"] = "http://127.0.0.1:" + port + "/ServicoSmsMaster.asmx";

            timer.Tick += (s, e) =>
            {
                // ToArray copies OpenForms first, since answering a box closes it and changes the
                // collection.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        // The box type and its non-public msgbox_text field are found by name
                        // through reflection; setting DialogResult ends the modal box with Answer.
                        Boxes.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                        f.DialogResult = Answer;
                    }
                OnTick?.Invoke();
            };
            timer.Start();
        }

        /// <summary>
        /// Null until a box has been shown.
        /// </summary>
        public string Last { get { return Boxes.Count > 0 ? Boxes[Boxes.Count - 1] : null; } }

        public void Pack(int saldo, int days = 30)
        {
            // Credits demo with a pack named C plus its balance, e.g. Pack(7) gives C7 with
            // balance 7 expiring 30 days from now.
            Gateway.AdicionarPack("demo", "C" + saldo, saldo, DateTime.Now.AddDays(days));
        }

        // what the gateway recorded: login, MsgClienteID, number, text, priority, date
        public string[][] Sent()
        {
            string file = Path.Combine(Dir, "gw", "mensagens.txt");
            // No file means nothing was sent: an empty array, not an exception.
            return File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('\t')).ToArray() : new string[0][];
        }

        public string Opened()
        {
            // Waits up to 30 seconds for the script to have written.
            WaitFor(() => File.Exists(Path.Combine(Dir, "opened.txt")));
            return File.ReadAllText(Path.Combine(Dir, "opened.txt"));
        }

        // an assembly named SmsWin, of the given version, that writes reiniciado.txt when run
        public void ServeUpdate(string version = "9.0.0.0")
        {
            // The file lands at gw/update/SmsWin.exe; its name SmsWin and version are what the
            // version check compares.
            AssemblyBuilder ab = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("SmsWin") { Version = new Version(version) }, AssemblyBuilderAccess.Save, Path.Combine(Dir, "gw", "update"));
            ModuleBuilder mb = ab.DefineDynamicModule("SmsWin", "SmsWin.exe");
            TypeBuilder tb = mb.DefineType("Update", TypeAttributes.Public);
            // Main takes no arguments and writes "ok" to reiniciado.txt relative to the current
            // folder of whatever process runs it.
            MethodBuilder main = tb.DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static, typeof(void), System.Type.EmptyTypes);
            ILGenerator il = main.GetILGenerator();
            il.Emit(OpCodes.Ldstr, "reiniciado.txt");
            il.Emit(OpCodes.Ldstr, "ok");
            il.Emit(OpCodes.Call, typeof(File).GetMethod("WriteAllText", new[] { typeof(string), typeof(string) }));
            il.Emit(OpCodes.Ret);
            tb.CreateType();
            // A console entry point lets the saved file run as a program.
            ab.SetEntryPoint(main, PEFileKinds.ConsoleApplication);
            ab.Save("SmsWin.exe");
        }

        // the configuration DataSet as Program.Main builds it
        public static DataSet Config()
        {
            // The relative path is read from the current folder, Dir while a Sandbox lives.
            DataSet ds = new DataSet();
            ds.Tables.Add(Tabelas.MANAGE());
            ds.Tables.Add(Tabelas.CONFIG());
            // Without a file each table gets one empty row, so callers can use Rows[0] on a first
            // run.
            if (File.Exists("SmsWinConfig.xml"))
                ds.ReadXml("SmsWinConfig.xml");
            else
            {
                ds.Tables["MANAGE"].Rows.Add(ds.Tables["MANAGE"].NewRow());
                ds.Tables["CONFIG"].Rows.Add(ds.Tables["CONFIG"].NewRow());
            }
            return ds;
        }

        // the main window as Program.Main opens it, shown and loaded
        public FormSms Open(bool firstTime = true, bool hasUpdate = false, DataSet dsRevendedor = null)
        {
            // "demo" as user and password matches gw/contas.txt.
            FormSms form = new FormSms(Config(), "demo", "demo", hasUpdate, dsRevendedor, firstTime);
            form.Show();
            WaitLoaded(form);
            return form;
        }

        public void WaitLoaded(FormSms form)
        {
            // The loading panel being hidden is taken as the sign that loading finished.
            WaitFor(() => !Get<Panel>(form, "panel_loading").Visible);
        }

        // Program.Main with no arguments: acts on its login dialog, then closes the main window once it shows
        public bool RunStart<T>(Action<T> login) where T : Form
        {
            bool acted = false, shown = false;
            // The flags make each action run once, though the timer keeps ticking until Main
            // returns.
            OnTick = () =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (dialog != null && !acted)
                {
                    acted = true;
                    // BeginInvoke queues the login on the dialog's loop, so the tick handler
                    // returns before the action clicks buttons and raises further boxes.
                    dialog.BeginInvoke((Action)(() => login(dialog)));
                }
                FormSms main = Application.OpenForms.OfType<FormSms>().FirstOrDefault();
                if (main != null && main.Visible && !shown)
                {
                    shown = true;
                    // Closing the main window lets Main return, which ends RunMain.
                    main.BeginInvoke((Action)main.Close);
                }
            };
            // Blocks until Main returns; shown tells whether the main window ever became visible.
            RunMain();
            return shown;
        }

        public static void RunMain(params string[] args)
        {
            // Passes args as Main's single string[] parameter; with no arguments it is an empty
            // array.
            typeof(FormSms).Assembly.EntryPoint.Invoke(null, new object[] { args });
        }

        public void WaitFor(Func<bool> done, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                // Fails the test with "timed out" after the limit, 30 seconds by default.
                Assert.True(DateTime.Now < end, "timed out");
                // DoEvents lets the timer tick and forms update while waiting.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static T Get<T>(object o, string field)
        {
            // Finds public and non-public instance fields; a wrong name makes GetField return null
            // and the call throw.
            return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);
        }

        public static void Call(object o, string method, params object[] args)
        {
            // Finds only non-public instance methods.
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        public static void Click(object form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        // the click as on a machine set to the given culture
        public static void Click(object form, string button, string culture)
        {
            // The culture is restored in finally even when the click throws.
            CultureInfo old = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
            try { Click(form, button); }
            finally { Thread.CurrentThread.CurrentCulture = old; }
        }

        public static void Type(object form, string textBox, string text)
        {
            Get<TextBox>(form, textBox).Text = text;
        }

        public static void Tab(FormSms form, string page)
        {
            Get<TabControl>(form, "tabControl").SelectedTab = Get<TabPage>(form, page);
        }

        public static void SelectList(FormSms form, string list)
        {
            ListBox lists = Get<ListBox>(form, "listBox_send_list");
            // IndexOf gives -1 for an unknown name, which clears the selection.
            lists.SelectedIndex = lists.Items.IndexOf(list);
        }

        public static string Counter(FormSms form)
        {
            return Get<System.Windows.Forms.Label>(form, "label_send_counter").Text;
        }

        public void Dispose()
        {
            // The timer stops first, so no tick acts on forms being disposed.
            timer.Stop();
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                f.Dispose();
            Gateway.Stop();
            Environment.CurrentDirectory = oldDir;
            mono_runtime_set_main_args(oldArgs.Length, oldArgs);
            SynchronizationContext.SetSynchronizationContext(oldContext);
            Environment.SetEnvironmentVariable("PATH", oldPath);
            // An IOException while deleting leaves the folder behind instead of failing the test.
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
