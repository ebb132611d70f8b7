/*
 * Server runs stubs/server.py with python3 on a free loopback port and keeps each line it prints,
 * so tests can assert on requests. ScreenTest gives each test a fresh Server, clears the program
 * directory's xml files, writes ipconfig.xml pointing at the server, and can make it the default
 * web proxy. Forms are driven by reflection on their private fields and protected On* methods.
 * Meanwhile Dialogs answers modal dialogs from a Windows Forms timer while the action runs.
 * Parallel tests are off because the tests share the default proxy, these files and the device
 * state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Coletor.Tests
{
    // stubs/server.py on a free loopback port, with the lines it prints.
    public sealed class Server : IDisposable
    {
        readonly Process process;
        readonly List<string> lines = new List<string>();
        public readonly string Url;

        public Server()
        {
            // Port 0 lets the system pick a free port, and the listener is stopped so the script
            // can bind it.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Url = "http://127.0.0.1:" + port;
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the base directory until stubs/server.py is found. At the root,
            // GetDirectoryName gives null and Path.Combine throws.
            while (!File.Exists(Path.Combine(dir, "stubs/server.py")))
                dir = Path.GetDirectoryName(dir);
            process = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(dir, "stubs/server.py") + "\" " + port)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Output lines arrive on another thread, hence the lock on lines, which Line and Count
            // also take.
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
            process.BeginOutputReadLine();
            // Waits up to 5 s (100 × 50 ms) for the port to accept a connection, and returns even
            // if it never does.
            for (int i = 0; i < 100 && !Listening(port); i++)
                Thread.Sleep(50);
        }

        static bool Listening(int port)
        {
            try
            {
                using (TcpClient client = new TcpClient("127.0.0.1", port))
                    return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        // The line of the request whose text holds all of parts, waited for a while.
        public string Line(params string[] parts)
        {
            // Polls for up to 5 s and returns the first matching line in print order, or null.
            for (int i = 0; i < 100; i++)
            {
                lock (lines)
                {
                    string line = lines.FirstOrDefault(l => parts.All(l.Contains));
                    if (line != null)
                        return line;
                }
                Thread.Sleep(50);
            }
            return null;
        }

        public int Count(string part)
        {
            // The 200 ms pause lets requests still in flight be printed before they are counted.
            Thread.Sleep(200);
            lock (lines)
                return lines.Count(l => l.Contains(part));
        }

        public void Dispose()
        {
            // A second call, as when a test disposes server itself before ScreenTest.Dispose,
            // finds the process exited and only waits.
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit();
        }
    }

    // A screen driven as a user does: text in a box, the handlers that InitializeComponent wires.
    public abstract class ScreenTest : IDisposable
    {
        protected readonly Server server = new Server();
        /// <summary>
        /// The directory of the assembly holding CDeviceApi, where the form's data files are read
        /// and written.
        /// </summary>
        protected static readonly string ProgramDir = Path.GetDirectoryName(typeof(DeviceApi.CDeviceApi).Assembly.Location);

        protected ScreenTest(bool proxy)
        {
            // This removes the downloaded list and any pending readings left by an earlier test.
            foreach (string file in Directory.GetFiles(ProgramDir, "*.xml"))
                File.Delete(file);
            // Written to the current directory, not ProgramDir, since FTelnet reads it by a
            // relative path.
            File.WriteAllText("ipconfig.xml", "<config>\n  <server>" + server.Url + "</server>\n</config>\n");
            // false sets no proxy, so requests go direct.
            WebRequest.DefaultWebProxy = proxy ? new WebProxy(server.Url) : null;
        }

        public void Dispose()
        {
            server.Dispose();
            File.Delete("ipconfig.xml");
        }

        protected static T Get<T>(Form form, string name)
        {
            // Reads a private instance field by name. A missing field makes GetValue throw
            // NullReferenceException, and a wrong T fails the cast.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        protected static string Text(Form form, string name)
        {
            return Get<Control>(form, name).Text;
        }

        static void Raise(Control control, string method, EventArgs e)
        {
            // Calls the protected On* handler directly, so events fire without a visible window or
            // real input.
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        // Focus on the box, the code typed or read into it, Enter; the texts of the dialogs that it opens.
        protected static List<string> Scan(Form form, string box, string code, string reply = null)
        {
            TextBox textBox = Get<TextBox>(form, box);
            return Dialogs(() =>
            {
                // Focus first, then the text, then Enter as '\r', the order in which a scan
                // arrives.
                Raise(textBox, "OnGotFocus", EventArgs.Empty);
                textBox.Text = code;
                Raise(textBox, "OnKeyPress", new KeyPressEventArgs('\r'));
            }, reply);
        }

        protected static List<string> Click(Form form, string button)
        {
            return Dialogs(() => Raise(Get<Control>(form, button), "OnClick", EventArgs.Empty));
        }

        // Runs action and answers each modal dialog it opens (with reply in an input box); the dialogs' texts.
        protected static List<string> Dialogs(Action action, string reply = null)
        {
            List<string> texts = new List<string>();
            // A Windows Forms timer ticks through the message loop that ShowDialog runs, so it
            // fires while the action is blocked inside a dialog.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    FieldInfo message = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    // The message text comes from a private msgbox_text field when the dialog has
                    // one; otherwise the dialog's labels are joined with newlines.
                    texts.Add(message != null ? (string)message.GetValue(dialog) : string.Join("\n", dialog.Controls.OfType<Label>().Select(l => l.Text)));
                    foreach (TextBox input in dialog.Controls.OfType<TextBox>())
                        input.Text = reply;
                    // Setting DialogResult on a modal form closes it and makes ShowDialog return
                    // OK.
                    dialog.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // The timer is disposed even when the action throws, so dialogs opened after the
                // action returns are not answered.
                timer.Dispose();
            }
            return texts;
        }
    }
}
