using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;

// The program keeps its settings in static state and shows its forms on the test's thread, so
// the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PhotoMarathon.Tests
{
    /// <summary>
    /// Each test starts in a new empty folder, as the program is started in one, and its changes
    /// to the program's ConfigFiles are undone afterwards.
    /// </summary>
    public abstract class Harness : IDisposable
    {
        private readonly Dictionary<string, byte[]> configFiles = new Dictionary<string, byte[]>();
        protected readonly string Workspace;

        protected Harness()
        {
            foreach (string file in Directory.GetFiles(Path.Combine(Shared.ConfigApplicationPath, "ConfigFiles")))
                configFiles[file] = File.ReadAllBytes(file);
            Workspace = Path.Combine(Path.GetTempPath(), "photomarathon-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Workspace);
            Environment.CurrentDirectory = Workspace;
        }

        public void Dispose()
        {
            foreach (KeyValuePair<string, byte[]> file in configFiles)
                File.WriteAllBytes(file.Key, file.Value);
            ReadSettingsAgain();
            Environment.CurrentDirectory = Path.GetTempPath();
            Directory.Delete(Workspace, true);
        }

        protected static string ConfigFile(string name)
        {
            return Path.Combine(Shared.ConfigApplicationPath, "ConfigFiles", name);
        }

        protected static string RepositoryFile(string relativePath)
        {
            string folder = Shared.ConfigApplicationPath;
            while (!Directory.Exists(Path.Combine(folder, "stubs")))
                folder = Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar));
            return Path.Combine(folder, relativePath);
        }

        /// <summary>
        /// Puts the pictures on the stand-in card of the shipped settings, stubs\card in the
        /// folder the program runs in, under DCIM\100TEST unless dcim is false.
        /// </summary>
        protected string Card(bool dcim, params string[] pictures)
        {
            string folder = Path.Combine(Workspace, "stubs", "card");
            if (dcim)
                folder = Path.Combine(folder, "DCIM", "100TEST");
            Directory.CreateDirectory(folder);
            foreach (string picture in pictures)
                File.Copy(picture, Path.Combine(folder, Path.GetFileName(picture)));
            return folder;
        }

        protected static string[] ShippedCard()
        {
            return Directory.GetFiles(RepositoryFile(Path.Combine("stubs", "card", "DCIM", "100TEST")), "*.jpg");
        }

        /// <summary>
        /// Sets attributes of the rules in rules.xml: id, attribute, value, id, attribute, value...
        /// </summary>
        protected static void SetRules(params string[] changes)
        {
            XmlDocument rules = new XmlDocument();
            rules.Load(ConfigFile("rules.xml"));
            for (int i = 0; i < changes.Length; i += 3)
                ((XmlElement)rules.SelectSingleNode("rules/rule[@id='" + changes[i] + "']")).SetAttribute(changes[i + 1], changes[i + 2]);
            rules.Save(ConfigFile("rules.xml"));
        }

        /// <summary>
        /// Changes a value of photomarathon.xml and has the program read the file again, as after
        /// a restart.
        /// </summary>
        protected static void SetSetting(string name, string value)
        {
            XmlDocument settings = new XmlDocument();
            settings.Load(ConfigFile("photomarathon.xml"));
            settings.GetElementsByTagName(name)[0].InnerText = value;
            settings.Save(ConfigFile("photomarathon.xml"));
            ReadSettingsAgain();
        }

        protected static void ReadSettingsAgain()
        {
            foreach (string field in new string[] { "_settings", "_texts" })
                typeof(Shared).GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        protected static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Types the number, presses Start, answers the questions in order and lets the window
        /// handle its messages until the load it started has ended. Returns the texts of the
        /// message boxes shown.
        /// </summary>
        protected static List<string> Start(MainWindow window, string participant, params string[] answers)
        {
            Find<TextBox>(window, "textParticipant").Text = participant;
            List<string> shown = Answer(() => Find<Button>(window, "buttonStart").PerformClick(), answers);
            Thread worker = (Thread)typeof(MainWindow).GetField("thread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
            Pump(() => worker == null || !worker.IsAlive);
            Application.DoEvents();
            return shown;
        }

        /// <summary>
        /// Runs action, answering each message box it shows with the next button text, and
        /// returns the texts of those boxes.
        /// </summary>
        protected static List<string> Answer(Action action, params string[] answers)
        {
            List<string> shown = new List<string>();
            List<Form> answered = new List<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.GetType().Name != "MessageBoxForm" || !form.Visible || answered.Contains(form))
                        continue;
                    answered.Add(form);
                    shown.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    // A box the test didn't expect, or one answered "Close", is closed as with its
                    // close box; the caller's check of the texts then tells.
                    if (shown.Count > answers.Length || answers[shown.Count - 1] == "Close")
                        form.Close();
                    else foreach (Control control in form.Controls)
                        if (control is Button && control.Text == answers[shown.Count - 1])
                            ((Button)control).PerformClick();
                    break;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return shown;
        }

        protected static void Pump(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(60), "Timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
