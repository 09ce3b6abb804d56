using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace PhotoMarathon
{
    /// <summary>
    /// The settings, texts, themes and participants that every part reads from the program's
    /// XML files, and the error file they all write to.
    /// </summary>
    static class Shared
    {
        /// <summary>
        /// One theme of themes.xml: a picture matched to it must be taken after ThemeAfter and
        /// before ThemeBefore.
        /// </summary>
        public struct ThemeStruct
        {
            public string ThemeId;
            public DateTime ThemeAfter;
            public DateTime ThemeBefore;
        }

        private static readonly object errorFileLock = new object();
        // photomarathon.xml and the language file are read once per run; the settings form and
        // the download ask for a restart.
        private static XmlDocument _settings;
        private static Dictionary<string, string> _texts;
        private static string _selectedDrive;

        /// <summary>
        /// The program's folder, ending in a separator; ConfigFiles\ and TranslationFiles\ lie in
        /// it.
        /// </summary>
        public static string ConfigApplicationPath
        {
            get
            {
                string path = AppDomain.CurrentDomain.BaseDirectory;
                if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    path = path + Path.DirectorySeparatorChar;
                return path;
            }
        }

        public static string SelectedDrive
        {
            get { return _selectedDrive; }
            set { _selectedDrive = value; }
        }

        public static string RenameTo
        {
            get { return GetSetting("renameto"); }
        }

        public static int MaxBeforeLoad
        {
            get { return Convert.ToInt32(GetSetting("maxbeforeload")); }
        }

        public static bool Split
        {
            get { return Convert.ToBoolean(GetSetting("split")); }
        }

        public static bool Ask
        {
            get { return Convert.ToBoolean(GetSetting("ask")); }
        }

        public static int ConfigThumbPixels
        {
            get { return Convert.ToInt32(GetSetting("thumbsize")); }
        }

        public static int ConfigPicsPixels
        {
            get { return Convert.ToInt32(GetSetting("gallerysize")); }
        }

        public static string ConfigPicturesPath(string splitDir)
        {
            return GetSetting("picturespath") + splitDir;
        }

        public static string ConfigGalleriesPath(string splitDir)
        {
            return GetSetting("galleriespath") + splitDir;
        }

        /// <summary>
        /// The drive elements of photomarathon.xml, from the path (value) to its description.
        /// </summary>
        public static Dictionary<string, string> Drives
        {
            get
            {
                Dictionary<string, string> drives = new Dictionary<string, string>();
                foreach (XmlNode node in Settings.SelectNodes("photomarathon/drives/drive"))
                    drives[node.Attributes["value"].Value] = node.Attributes["description"].Value;
                return drives;
            }
        }

        /// <summary>
        /// Themes of themes.xml keyed and sorted by ThemeId. The file is read on every call, as
        /// Rule reads rules.xml, so an edit counts for the next load.
        /// </summary>
        public static SortedList Themes
        {
            get
            {
                SortedList themes = new SortedList();
                foreach (XmlNode node in LoadXml(@"ConfigFiles\themes.xml").SelectNodes("themes/theme"))
                {
                    ThemeStruct theme = new ThemeStruct();
                    theme.ThemeId = node.Attributes["id"].Value;
                    theme.ThemeAfter = Convert.ToDateTime(node.Attributes["after"].Value);
                    theme.ThemeBefore = Convert.ToDateTime(node.Attributes["before"].Value);
                    themes.Add(theme.ThemeId, theme);
                }
                return themes;
            }
        }

        /// <summary>
        /// The registered name of the participant with this number in participants.xml, or
        /// string.Empty when the number isn't there.
        /// </summary>
        public static string FindParticipantXML(string number)
        {
            long participantNumber = Convert.ToInt64(number);
            foreach (XmlNode node in LoadXml(@"ConfigFiles\participants.xml").SelectNodes("participants/participant"))
            {
                if (Convert.ToInt64(node.Attributes["number"].Value) == participantNumber)
                    return node.Attributes["name"].Value;
            }
            return string.Empty;
        }

        /// <summary>
        /// The number of pictures in path and its subfolders, found as Participant.LoadPictures
        /// finds them.
        /// </summary>
        public static int GetNumberofFiles(string path)
        {
            return Directory.GetFiles(LocalPath(path), "*.jpg", SearchOption.AllDirectories).Length;
        }

        /// <summary>
        /// The path with the code's backslashes turned into this system's separator. Under Mono,
        /// MONO_IOMAP maps them where a file is opened, copied or created, but not for the
        /// Directory calls, File.Move or a check that a file exists; those take their paths
        /// through this.
        /// </summary>
        public static string LocalPath(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// The text for key in the configured language; a key the language file lacks is shown as
        /// it is.
        /// </summary>
        public static string Translate(string key)
        {
            if (_texts == null)
            {
                Dictionary<string, string> texts = new Dictionary<string, string>();
                XmlDocument doc = LoadXml(@"TranslationFiles\lang_" + GetSetting("language") + ".xml");
                foreach (XmlNode node in doc.SelectNodes("translation/text"))
                    texts[node.Attributes["key"].Value] = node.InnerText;
                _texts = texts;
            }
            string text;
            if (_texts.TryGetValue(key, out text))
                return text;
            return key;
        }

        /// <summary>
        /// Appends the time, message and stack trace to error.log in the program's folder.
        /// </summary>
        public static void WriteErrorFile(Exception ex)
        {
            lock (errorFileLock)
            {
                File.AppendAllText(ConfigApplicationPath + "error.log", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine);
            }
        }

        private static XmlDocument Settings
        {
            get
            {
                if (_settings == null)
                    _settings = LoadXml(@"ConfigFiles\photomarathon.xml");
                return _settings;
            }
        }

        /// <summary>
        /// Read by path: the loads read settings for every picture, from the worker thread too,
        /// and GetElementsByTagName would leave a change listener on the shared document each time.
        /// </summary>
        private static string GetSetting(string name)
        {
            return Settings.SelectSingleNode("photomarathon/" + name).InnerText.Trim();
        }

        private static XmlDocument LoadXml(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(ConfigApplicationPath + fileName);
            return doc;
        }
    }
}
