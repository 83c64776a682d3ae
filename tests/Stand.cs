using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using YoutubeSplitter;

namespace Tests
{
    /// <summary>Every test class is in this one collection, so none runs beside another and the server stops after the last.</summary>
    [CollectionDefinition("Stand")]
    public class StandCollection : ICollectionFixture<StandCollection>, IDisposable
    {
        public StandCollection()
        {
            Stand.ui.ToString();
        }

        public void Dispose()
        {
            Stand.server.Kill();
        }
    }

    /// <summary>
    /// What the tests share: stubs/servers.py on a free port as the program's proxy, a stand-in
    /// YouTube account folder of their own, a 130-second clip made by ffmpeg, and one UI thread for
    /// every window: Mono's WinForms marshals to the thread that made the process's first control.
    /// </summary>
    static class Stand
    {
        public static readonly string clip, accounts, reportLog;
        public static readonly Process server;
        public static readonly Control ui;

        static Stand()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "servers.py")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            reportLog = Path.Combine(root, "stubs", "usage-report.log");
            string temp = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "splitter-tests-" + Guid.NewGuid().ToString("N"))).FullName;
            accounts = Path.Combine(temp, "accounts");
            Environment.SetEnvironmentVariable("YOUTUBE_STANDIN_DIR", accounts);

            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            server = start("python3", "\"" + Path.Combine(root, "stubs", "servers.py") + "\" " + port);
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);

            ManualResetEvent ready = new ManualResetEvent(false);
            Control marshal = null;
            Thread thread = new Thread(delegate()
            {
                marshal = new Control();
                marshal.CreateControl();
                ready.Set();
                Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            ui = marshal;

            clip = Path.Combine(temp, "clip.avi");
            start("ffmpeg", "-loglevel error -f lavfi -i testsrc=duration=130:size=160x120:rate=10 -f lavfi -i sine=duration=130 -shortest -y \"" + clip + "\"").WaitForExit();
            for (int i = 0; i < 50 && !reachable(port); i++)
                Thread.Sleep(100);
        }

        static Process start(string file, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, arguments);
            info.UseShellExecute = false;
            info.RedirectStandardError = true;
            Process process = Process.Start(info);
            process.ErrorDataReceived += delegate { };
            process.BeginErrorReadLine();
            return process;
        }

        static bool reachable(int port)
        {
            try { new TcpClient("127.0.0.1", port).Close(); return true; }
            catch (SocketException) { return false; }
        }

        /// <summary>Asks the stand-in server directly, as the tests' own look at its state.</summary>
        public static string ask(string url)
        {
            return new WebClient { Proxy = WebRequest.DefaultWebProxy, Encoding = System.Text.Encoding.UTF8 }.DownloadString(url);
        }

        /// <summary>
        /// Runs call with the program's proxy pointed at a host of the test's own, which answers each
        /// request with reply(request), piece by piece, half a second apart.
        /// </summary>
        public static void answering(Func<string, string[]> reply, Action call)
        {
            TcpListener host = new TcpListener(IPAddress.Loopback, 0);
            host.Start();
            Thread accept = new Thread(() =>
            {
                try
                {
                    for (; ; )
                    {
                        Socket client = host.AcceptSocket();
                        new Thread(() =>
                        {
                            using (client)
                            {
                                byte[] request = new byte[4096];
                                string[] pieces = reply(Encoding.ASCII.GetString(request, 0, client.Receive(request)));
                                for (int i = 0; i < pieces.Length; i++)
                                {
                                    Thread.Sleep(i == 0 ? 0 : 500);
                                    client.Send(Encoding.UTF8.GetBytes(pieces[i]));
                                }
                            }
                        }).Start();
                    }
                }
                catch (Exception) { } // the host has stopped
            });
            accept.IsBackground = true;
            accept.Start();
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)host.LocalEndpoint).Port);
            try
            {
                call();
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
                host.Stop();
            }
        }

        public static void until(Func<bool> condition, string what)
        {
            for (int i = 0; i < 600 && !condition(); i++)
                Thread.Sleep(100);
            Assert.True(condition(), "Timed out waiting for " + what);
        }

        /// <summary>Waits for the dialog with this caption, on whichever thread shows it, and closes it.</summary>
        public static void closeDialog(string caption)
        {
            Form dialog = null;
            until(() => (dialog = openForms().FirstOrDefault(f => f.Text == caption)) != null, "the dialog " + caption);
            dialog.Invoke(new MethodInvoker(dialog.Close));
        }

        static Form[] openForms()
        {
            try { return Application.OpenForms.Cast<Form>().ToArray(); }
            catch (InvalidOperationException) { return new Form[0]; }
        }
    }

    /// <summary>The main window on the tests' UI thread, its update offer answered No.</summary>
    class Window : IDisposable
    {
        readonly Main form;

        public Window()
        {
            form = (Main)Stand.ui.Invoke(new Func<Main>(() =>
            {
                Main main = new Main();
                main.Show();
                return main;
            }));
            Stand.closeDialog("New version !");
        }

        public T get<T>(string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public T ui<T>(Func<Main, T> action)
        {
            return (T)form.Invoke(new Func<T>(() => action(form)));
        }

        public void ui(Action<Main> action)
        {
            form.Invoke(new MethodInvoker(() => action(form)));
        }

        public string text(string name)
        {
            return ui(f => get<Control>(name).Text);
        }

        public void Dispose()
        {
            ui(f => f.Close());
        }
    }
}
