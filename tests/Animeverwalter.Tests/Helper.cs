/*
 * Gives the tests their shared setup and driving tools. WorkDir creates and switches to a fresh
 * directory holding the program's Resources, resets the dialog answers and starts the answering
 * timer. Load then points web requests at a local update server and runs the program's loader
 * once. Series, Node and Setting read or write the program's XML files directly. Call, Click, Get,
 * Set and Open reach into forms by name through reflection. The Captions list, together with
 * Answer and Respond, is the state that the timer and the tests share.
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
using System.Xml;

namespace Animeverwalter.Tests
{
    /// <summary>
    /// What the tests share: a fresh working directory, the program's start, the update server
    /// stand-in, and a timer that answers every modal dialog (MessageBox, Popup) and notes its title.
    /// </summary>
    static class Helper
    {
        /// <summary>
        /// Titles of all modal windows the timer has answered, in order, cleared by WorkDir.
        /// </summary>
        public static readonly List<string> Captions = new List<string>();
        public static DialogResult Answer = DialogResult.OK;
        /// <summary>
        /// What to do with a modal window that is not a MessageBox (a Popup); null closes it with Answer.
        /// </summary>
        public static Action<Form> Respond;
        /// <summary>
        /// ThreadStatic gives each test thread its own timer. A Windows Forms timer ticks only
        /// through the message loop of the thread that created it, including a modal dialog's own
        /// loop.
        /// </summary>
        [ThreadStatic] static System.Windows.Forms.Timer closer;
        /// <summary>
        /// One proxy per version string, so each version starts its server process only once per
        /// run.
        /// </summary>
        static readonly Dictionary<string, WebProxy> servers = new Dictionary<string, WebProxy>();

        public static string Root
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                // Climbs parent directories until one contains stubs/update_server.py.
                while (!File.Exists(Path.Combine(dir, "stubs", "update_server.py")))
                    dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
                return dir;
            }
        }

        /// <summary>
        /// An empty working directory with the program's Resources folder, made current.
        /// </summary>
        public static string WorkDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "animeverwalter-" + Guid.NewGuid().ToString("N"));
            string resources = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources");
            foreach (string file in Directory.GetFiles(resources, "*", SearchOption.AllDirectories))
            {
                // Cuts the Resources path and its separator off the front. For example,
                // ".../Resources/Covers/x.png" becomes "Covers/x.png".
                string target = Path.Combine(dir, "Resources", file.Substring(resources.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            // Made current so each test works inside its own fresh directory.
            Directory.SetCurrentDirectory(dir);
            Captions.Clear();
            // Resets what the previous test set, so its answers do not carry over.
            Answer = DialogResult.OK;
            Respond = null;
            Answering();
            return dir;
        }

        public static void Answering()
        {
            // Only the first call on a thread creates the timer.
            if (closer != null)
                return;
            closer = new System.Windows.Forms.Timer();
            closer.Interval = 100;
            closer.Tick += delegate
            {
                // Iterates over a copy, because setting DialogResult closes the form and changes
                // OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f.Modal && f.DialogResult == DialogResult.None)
                    {
                        Captions.Add(f.Text);
                        // Forms whose type is named MessageBoxForm always get Answer. Other modal
                        // forms go to Respond when it is set.
                        if (Respond != null && f.GetType().Name != "MessageBoxForm")
                            Respond(f);
                        else
                            f.DialogResult = Answer;
                    }
            };
            closer.Start();
        }

        /// <summary>
        /// Points the program's web requests at an update server stand-in that answers version + "&lt;false".
        /// </summary>
        public static void UpdateServer(string version)
        {
            if (!servers.ContainsKey(version))
            {
                // Binding to port 0 lets the system pick a free port, which is read and then
                // released for the server to take.
                TcpListener free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                int port = ((IPEndPoint)free.LocalEndpoint).Port;
                free.Stop();
                Process server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(Root, "stubs", "update_server.py") + "\" " + port + " " + version + " false") { UseShellExecute = false });
                // Kills the server when the test process exits.
                AppDomain.CurrentDomain.ProcessExit += delegate { server.Kill(); };
                // Waits up to 50 × 100 ms for the server to accept connections before any request
                // goes to it.
                for (int i = 0; i < 50; i++)
                {
                    try { new TcpClient("127.0.0.1", port).Close(); break; }
                    catch (SocketException) { Thread.Sleep(100); }
                }
                servers[version] = new WebProxy("http://127.0.0.1:" + port);
            }
            // Applies to web requests that use the default proxy.
            WebRequest.DefaultWebProxy = servers[version];
        }

        /// <summary>
        /// Runs the start as Start's constructor does it (dbLoader), without the main window.
        /// </summary>
        public static void Load()
        {
            UpdateServer("100");
            new dbLoader().Dispose();
        }

        public static void Series(string name, string folder, string cover = "")
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(dbLoader.path_data);
            XmlElement anime = doc.CreateElement("Anime");
            // Twelve child elements. "Naruto" gets the Originalname "Naruto Original", which the
            // exports print in brackets.
            foreach (string[] child in new[] {
                new[] { "Name", name }, new[] { "Originalname", name + " Original" }, new[] { "Typ", "Anime" }, new[] { "Genre", "Action" },
                new[] { "Info", "Info " + name }, new[] { "Cover", cover }, new[] { "Pfad", folder + Path.DirectorySeparatorChar },
                new[] { "Producer", "Prod" }, new[] { "Publisher", "Pub" }, new[] { "Bewertung", "0" }, new[] { "Jahr", "2002" }, new[] { "Lesezeichen", "" } })
            {
                XmlElement e = doc.CreateElement(child[0]);
                e.InnerText = child[1];
                anime.AppendChild(e);
            }
            doc.DocumentElement.AppendChild(anime);
            doc.Save(dbLoader.path_data);
            Directory.CreateDirectory(folder);
        }

        public static XmlElement Node(string name)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(dbLoader.path_data);
            // Loads the file anew on each call, so it shows what the program has saved. It returns
            // null when no series has that name.
            return (XmlElement)doc.SelectSingleNode("/Animelist/Anime[Name='" + name + "']");
        }

        public static string Setting(string element)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(dbLoader.path_settings);
            // Returns the text of the first element with that tag name.
            return doc.GetElementsByTagName(element)[0].InnerText;
        }

        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                Type type = target.GetType();
                // Walks up the base types, because GetMethod with NonPublic does not return
                // private methods declared on a base class.
                while (type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) == null)
                    type = type.BaseType;
                return type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the handler's own exception, so the test sees it instead of the
                // reflection wrapper.
                throw e.InnerException;
            }
        }

        public static void Click(object form, string control)
        {
            // Calls the handler named after the control with a null sender. This relies on
            // handlers following the control_Click naming.
            Call(form, control + "_Click", null, EventArgs.Empty);
        }

        public static T Get<T>(Form form, string control) where T : Control
        {
            // Searches nested controls as well. Indexing [0] throws if no control has that name.
            return (T)form.Controls.Find(control, true)[0];
        }

        public static void Set(Form form, string control, string text)
        {
            form.Controls.Find(control, true)[0].Text = text;
        }

        public static T Open<T>() where T : Form
        {
            // The last open form of that type in OpenForms, or null when none is open.
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        /// <summary>
        /// Lets the message loop run for a while, so that forms load and the dialog timer ticks.
        /// </summary>
        public static void Pump(int ms = 300)
        {
            // Runs DoEvents every 10 ms until the time is up, 300 ms by default.
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static void CloseAll()
        {
            // Disposes a copy of the list, since disposing removes forms from OpenForms.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                f.Dispose();
        }
    }
}
