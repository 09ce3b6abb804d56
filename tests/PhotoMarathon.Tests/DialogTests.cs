using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PhotoMarathon.Tests
{
    /// <summary>
    /// Each expected list holds the texts of the message boxes, in the order the steps show them.
    /// </summary>
    public class DialogTests : Harness
    {
        private const string Sure = "Are you sure?";
        private const string Restart = "The program must restart to use the new settings.";

        /// <summary>
        /// The main window's menu item of this name, on the menu bar or under File.
        /// </summary>
        private static ToolStripItem MenuItem(MainWindow window, string item)
        {
            MenuStrip menu = Find<MenuStrip>(window, "menuStrip1");
            // The string indexer gives null for an unknown name, so items not on the menu bar are
            // looked up under File. An item in neither place gives null.
            return menu.Items[item] ?? ((ToolStripMenuItem)menu.Items["fileToolStripMenuItem"]).DropDownItems[item];
        }

        /// <summary>
        /// Clicks the main window's menu item and returns the form that it opened.
        /// </summary>
        private static T Open<T>(MainWindow window, string item) where T : Form
        {
            MenuItem(window, item).PerformClick();
            // Lets the form opened by the click show and join OpenForms before it is looked for.
            Application.DoEvents();
            // The first open form of type T is returned, so an earlier one of that type must be
            // closed or disposed first.
            foreach (Form form in Application.OpenForms)
                if (form is T)
                    return (T)form;
            throw new InvalidOperationException(item + " opened no " + typeof(T).Name);
        }

        [Fact]
        public void SettingsAreShownAndWrittenBackUnchanged()
        {
            // Saving unchanged settings must write the file back character for character.
            string before = File.ReadAllText(ConfigFile("photomarathon.xml"));
            using (MainWindow window = new MainWindow())
            {
                window.Show();
                FormMaintainConfiguration form = Open<FormMaintainConfiguration>(window, "settingsToolStripMenuItem");
                Assert.Equal("en", Find<ComboBox>(form, "comboBoxLanguage").SelectedItem);
                Assert.Equal("$Y$M_$P[4]_$S[2]", Find<TextBox>(form, "textBoxRename").Text);
                Assert.Equal("stubs\\card", Find<TextBox>(form, "textBoxDriveLetter1").Text);
                // Save first asks, then says that a restart is needed.
                Assert.Equal(new[] { Sure, Restart }, Answer(() => Find<Button>(form, "buttonSave").PerformClick(), "Yes", "Close"));
                Assert.Equal(before, File.ReadAllText(ConfigFile("photomarathon.xml")));

                // With no translation files there is no language to save, and the save fails
                // before the old settings are replaced.
                string translations = Path.Combine(Shared.ConfigApplicationPath, "TranslationFiles");
                // The folder is away only while the form opens, so its language list is empty. The
                // finally brings it back even if Open throws.
                Directory.Move(translations, translations + ".away");
                try
                {
                    form = Open<FormMaintainConfiguration>(window, "settingsToolStripMenuItem");
                }
                finally
                {
                    Directory.Move(translations + ".away", translations);
                }
                // With no language selected, the save throws.
                Assert.Throws<NullReferenceException>(() => Answer(() => Find<Button>(form, "buttonSave").PerformClick(), "Yes"));
                Assert.Equal(before, File.ReadAllText(ConfigFile("photomarathon.xml")));
                // Disposed so that the next Open finds the new form and not this one.
                form.Dispose();

                form = Open<FormMaintainConfiguration>(window, "settingsToolStripMenuItem");
                Find<ComboBox>(form, "comboBoxLanguage").SelectedItem = "da";
                Find<TextBox>(form, "textBoxDriveLetter2").Text = "stubs\\card2";
                Find<TextBox>(form, "textBoxDriveDesc2").Text = "Second card";
                Answer(() => Find<Button>(form, "buttonSave").PerformClick(), "Yes", "Close");
            }
            // The next window reads the Danish language and the second drive saved here.
            ReadSettingsAgain();
            using (MainWindow window = new MainWindow())
            {
                window.Show();
                // The trailing space is part of the label's text.
                Assert.Equal("Deltager ", Find<Label>(window, "labelParticipant").Text);
                Assert.Equal(2, Find<ComboBox>(window, "comboBoxDrive").Items.Count);
            }
        }

        [Fact]
        public void SavedRulesAndThemesAreReadByTheNextLoad()
        {
            using (MainWindow window = new MainWindow())
            {
                window.Show();
                Edit(Open<FormMaintainRules>(window, "rulesToolStripMenuItem"), "maxPictures", "value", "5");
                // The rule is read from the saved file at once, with no restart.
                Assert.Equal(5, Rule.maxPictures);
                Edit(Open<MaintainThemes>(window, "themesToolStripMenuItem"), "02 Reflections", "id", "02 Mirrors");
                // The keys stay sorted, so the renamed theme keeps its place.
                Assert.Equal(new object[] { "01 Morning light", "02 Mirrors", "03 Evening" }, new System.Collections.ArrayList(Shared.Themes.GetKeyList()).ToArray());
            }
        }

        private static void Edit(Form form, string id, string column, string value)
        {
            DataGridView grid = Find<DataGridView>(form, "dataGridView1");
            foreach (DataGridViewRow row in grid.Rows)
                if (id.Equals(row.Cells["id"].Value))
                    row.Cells[column].Value = value;
            // Answering No to Cancel must leave the form open and its edits in place.
            Assert.Equal(new[] { Sure }, Answer(() => Find<Button>(form, "buttonCancel").PerformClick(), "No"));
            Assert.False(form.IsDisposed);
            Assert.Equal(new[] { Sure }, Answer(() => Find<Button>(form, "buttonSave").PerformClick(), "Yes"));
        }

        [Fact]
        public void DownloadFetchesTheTickedFilesIntoConfigFiles()
        {
            // The served rules differ from the local ones, so the test can tell whether the
            // download replaced them.
            string rules = File.ReadAllText(ConfigFile("rules.xml")).Replace("\"maxPictures\" value=\"3\"", "\"maxPictures\" value=\"9\"");
            string themes = File.ReadAllText(ConfigFile("themes.xml"));
            string participants = File.ReadAllText(ConfigFile("participants.xml"));
            // Port 0 lets the system pick a free port.
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            Thread serving = new Thread(() => Serve(server, "/rules.xml", rules));
            // The thread does not hold the test process open. It ends when Stop makes
            // AcceptTcpClient throw.
            serving.IsBackground = true;
            serving.Start();
            // The download's address must end in a two- or three-letter domain, so the test's
            // server on the loopback is reached as the proxy of every address.
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://localhost:" + ((IPEndPoint)server.LocalEndpoint).Port);
            try
            {
                using (MainWindow window = new MainWindow())
                {
                    window.Show();
                    Download form = Open<Download>(window, "downloadConfigFilesToolStripMenuItem");
                    Find<TextBox>(form, "textBoxUrl").Text = "http://localhost:8080";
                    Assert.Equal(new[] { "The address is not valid." }, Answer(() => Find<Button>(form, "buttonDownload").PerformClick(), "OK"));

                    Find<TextBox>(form, "textBoxUrl").Text = "http://config.lan";
                    // Left unticked, so photomarathon.xml is not requested and no settings change.
                    Find<CheckBox>(form, "checkBoxDownloadPhotomarathon").Checked = false;
                    // The server has no participants.xml, and its themes.xml fails on the way.
                    Assert.Equal(new[] { "The configuration files will be overwritten. Continue?", "The file can't be found: http://config.lan/themes.xml", "The file can't be found: http://config.lan/participants.xml", "The files were downloaded.", Restart },
                        Answer(() => Find<Button>(form, "buttonDownload").PerformClick(), "Yes", "OK", "OK", "OK", "Close"));
                    // The button is enabled again once the download ends.
                    Assert.True(Find<Button>(form, "buttonDownload").Enabled);
                }
            }
            finally
            {
                // Restored even if the test fails, so later tests do not go through this proxy.
                WebRequest.DefaultWebProxy = proxy;
                server.Stop();
            }
            Assert.Equal(rules, File.ReadAllText(ConfigFile("rules.xml")));
            Assert.Equal(9, Rule.maxPictures);
            // The failed downloads leave the local themes and participants as they were.
            Assert.Equal(themes, File.ReadAllText(ConfigFile("themes.xml")));
            Assert.Equal(participants, File.ReadAllText(ConfigFile("participants.xml")));
        }

        /// <summary>
        /// Answers each request for path with content, a download of themes.xml with 500 and any
        /// other request with 404.
        /// </summary>
        private static void Serve(TcpListener server, string path, string content)
        {
            try
            {
                while (true)
                {
                    using (TcpClient client = server.AcceptTcpClient())
                    using (NetworkStream stream = client.GetStream())
                    {
                        StreamReader reader = new StreamReader(stream);
                        string[] request = reader.ReadLine().Split(' ');
                        // Headers are read up to the empty line that ends them.
                        while (reader.ReadLine().Length > 0)
                        {
                        }
                        bool found = request[1].EndsWith(path);
                        bool broken = request[1].EndsWith("/themes.xml");
                        // Any request for themes.xml other than a GET, such as a HEAD check, finds
                        // it. The GET itself then fails with 500.
                        string status = broken && request[0] == "GET" ? "500 Internal Server Error" : found || broken ? "200 OK" : "404 Not Found";
                        byte[] body = Encoding.UTF8.GetBytes(found ? content : string.Empty);
                        byte[] head = Encoding.ASCII.GetBytes("HTTP/1.0 " + status + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                        stream.Write(head, 0, head.Length);
                        // Only a GET gets the body. The other methods still get its length.
                        if (request[0] == "GET")
                            stream.Write(body, 0, body.Length);
                    }
                }
            }
            catch (SocketException)
            {
            }
        }

        [Fact]
        public void AboutShowsTheNameAndVersionUntilOk()
        {
            using (MainWindow window = new MainWindow())
            {
                window.Show();
                AboutBox about = Open<AboutBox>(window, "aboutToolStripMenuItem");
                // The expected text comes from the test build's assembly attributes.
                Assert.Equal("PhotoMarathon 1.0.0", Find<Label>(about, "labelProduct").Text);
                Find<Button>(about, "buttonOk").PerformClick();
                // OK closes the form, and a form shown without a dialog is disposed on close.
                Assert.True(about.IsDisposed);
            }
        }

        [Fact]
        public void LockDisablesTheStartTimeUntilUnlocked()
        {
            using (MainWindow window = new MainWindow())
            {
                window.Show();
                Button lockButton = Find<Button>(window, "buttonLock");
                lockButton.PerformClick();
                Assert.False(Find<DateTimePicker>(window, "TextDateTime").Enabled);
                Assert.Equal("Unlock", lockButton.Text);
                lockButton.PerformClick();
                Assert.True(Find<DateTimePicker>(window, "TextDateTime").Enabled);
                Assert.Equal("Lock", lockButton.Text);
            }
        }

        /// <summary>
        /// Starts the program as Main does and, from its message loop, reports an exception as
        /// Windows Forms reports one thrown by an event handler of the window.
        /// </summary>
        [Fact]
        public void AnExceptionOnTheWindowsThreadIsWrittenToTheErrorFileAndTheWindowStays()
        {
            string errorFile = Path.Combine(Shared.ConfigApplicationPath, "error.log");
            // Deleted so that the check below proves this run wrote the file.
            File.Delete(errorFile);
            List<string> shown = null;
            // A Windows Forms timer ticks on the thread running Main's message loop.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (!(form is MainWindow))
                        continue;
                    // Stopped before anything else, so no second tick can arrive while the box
                    // below waits for an answer.
                    timer.Stop();
                    Application.OnThreadException(new FileNotFoundException("participants.xml is missing"));
                    Assert.True(form.Visible);
                    // Closing with Yes ends the message loop, so Main returns.
                    shown = Answer(form.Close, "Yes");
                    break;
                }
            };
            timer.Start();
            // Main is private and static, so it is reached by reflection. It returns only once the
            // window is closed.
            typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            Assert.Contains("participants.xml is missing", File.ReadAllText(errorFile));
            Assert.Equal(new[] { Sure }, shown);
        }

        [Fact]
        public void ExitAndClosingAskFirst()
        {
            using (MainWindow window = new MainWindow())
            {
                window.Show();
                // No to the question keeps the window; only Yes closes it.
                Assert.Equal(new[] { Sure }, Answer(window.Close, "No"));
                Assert.True(window.Visible);
                Assert.Equal(new[] { Sure }, Answer(MenuItem(window, "exitToolStripMenuItem").PerformClick, "No"));
                Assert.True(window.Visible);
                Assert.Equal(new[] { Sure }, Answer(window.Close, "Yes"));
                Assert.False(window.Visible);
            }
        }
    }
}
