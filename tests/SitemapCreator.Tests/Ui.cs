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
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SitemapCreator.Tests
{
    /// <summary>
    /// Drives Form1 as a user does: its private controls are reached by name.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Any).GetValue(o);
        }

        public static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, Any).SetValue(o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, Any).Invoke(o, args);
        }

        public static string Text(object o, string name)
        {
            return Get<Control>(o, name).Text;
        }

        public static void Click(object o, string name)
        {
            Get<Button>(o, name).PerformClick();
        }

        /// <summary>
        /// Opens Form1 as Program does; Load runs on Show.
        /// </summary>
        public static Form1 Open()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Form1 f = new Form1();
            f.Show();
            Application.DoEvents();
            return f;
        }

        public static string Resource(string name)
        {
            return new System.Resources.ResourceManager("SitemapCreator.Properties.Resources", typeof(Form1).Assembly).GetString(name);
        }

        /// <summary>
        /// Answers a save dialog: the file name box (holding the proposed name) gets a full path,
        /// then Save.
        /// </summary>
        public static Action<Form> Save(string path)
        {
            return d =>
            {
                All<ComboBox>(d).First(c => c.Text.EndsWith(".xml")).Text = path;
                All<Button>(d).First(b => b.Text == "Save").PerformClick();
            };
        }

        public static IEnumerable<T> All<T>(Control c) where T : Control
        {
            foreach (Control child in c.Controls)
            {
                if (child is T t) yield return t;
                foreach (T grand in All<T>(child)) yield return grand;
            }
        }
    }

    /// <summary>
    /// Answers the windows that open while the program's modal loops run: each new window gets the
    /// next answer in turn; one with no answer left is closed and named in Unanswered.
    /// </summary>
    sealed class Answers : IDisposable
    {
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        readonly HashSet<Form> seen = new HashSet<Form>();
        readonly Queue<Action<Form>> answers;
        public readonly List<string> Opened = new List<string>();
        public readonly List<string> Unanswered = new List<string>();

        public Answers(params Action<Form>[] answers)
        {
            this.answers = new Queue<Action<Form>>(answers);
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            DateTime deadline = DateTime.Now.AddMinutes(2);
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Visible || before.Contains(f)) continue;
                    // A test that went wrong is not left waiting on a window forever.
                    if (DateTime.Now > deadline) f.Close();
                    if (!seen.Add(f)) continue;
                    string name = f.GetType().Name + ":" + f.Text;
                    Opened.Add(name);
                    if (this.answers.Count > 0)
                    {
                        // Run from the window's own loop, not inside Tick, so that a window the
                        // answer opens is seen by the next Tick.
                        Action<Form> answer = this.answers.Dequeue();
                        f.BeginInvoke(new Action(() => answer(f)));
                    }
                    else
                    {
                        Unanswered.Add(name);
                        f.Close();
                    }
                    return;
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    /// <summary>
    /// A small web site on 127.0.0.1: each path answers its page, any other path 404.
    /// </summary>
    sealed class Site : IDisposable
    {
        public const string LastModified = "Thu, 02 Jan 2020 03:04:05 GMT";
        readonly HttpListener listener = new HttpListener();
        readonly Dictionary<string, string> pages;
        readonly int delay;
        public readonly string Root;

        public Site(Dictionary<string, string> pages, int delay = 0)
        {
            this.pages = pages;
            this.delay = delay;
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            Root = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();
            listener.Prefixes.Add(Root);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext c;
                try { c = listener.GetContext(); } catch { return; }
                Thread.Sleep(delay);
                string page;
                if (pages.TryGetValue(c.Request.Url.AbsolutePath, out page))
                {
                    byte[] body = System.Text.Encoding.UTF8.GetBytes(page.Replace("{root}", Root));
                    c.Response.AddHeader("Last-Modified", LastModified);
                    c.Response.ContentType = "text/html";
                    c.Response.OutputStream.Write(body, 0, body.Length);
                }
                else
                    c.Response.StatusCode = 404;
                c.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }

    /// <summary>
    /// The licence service stand-in of stubs/, run under Mono as start.sh runs it.
    /// </summary>
    sealed class StandIn : IDisposable
    {
        readonly Process process;

        public StandIn()
        {
            process = Process.Start(new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LicenceService.exe"))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // Its one line says that it serves; none, that it could not.
            Assert.NotNull(process.StandardOutput.ReadLine());
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }
}
