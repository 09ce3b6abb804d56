/*
 * Loads the application's XML settings into edit controls when the form loads, lets the user
 * change them, and writes them back as a new settings file on Save. On Load, labels are translated
 * first. The language combo is then bound to names taken from translation file names, and up to
 * four drive rows are filled. After that, each single setting is read by reopening the file once
 * per value. Read errors are logged with Shared.WriteErrorFile and rethrown. Save builds the whole
 * document in memory, replaces the file on disk, closes the form and relaunches the executable.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Windows.Forms;
using System.Collections.Generic;

namespace PhotoMarathon
{
    /// <summary>
    /// Maintain settings form.
    /// </summary>
    public partial class FormMaintainConfiguration : Form
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public FormMaintainConfiguration()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Load settings form properties after load.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The event</param>
        private void FormMaintainConfiguration_Load(object sender, EventArgs e)
        {
            // FindLanguageFiles must run before the saved language is assigned below, because a
            // drop-down list combo can only select an item that is already in its bound list.
            TranslateControls();
            FindLanguageFiles();
            LoadDrives();

            // Each getXmlValue call loads the file again. If an element is missing or empty, the
            // call throws, and the rest of the form stays unfilled.
            textBoxPictures.Text = Convert.ToString(getXmlValue("picturespath"));
            textBoxGalleries.Text = Convert.ToString(getXmlValue("galleriespath"));
            textBoxThumbSize.Text = Convert.ToString(getXmlValue("thumbsize"));
            textBoxGallerySize.Text = Convert.ToString(getXmlValue("gallerysize"));
            // If the saved name is not among the bound languages, the selection stays where
            // binding left it.
            comboBoxLanguage.SelectedItem = Convert.ToString(getXmlValue("language"));
            textBoxMax.Text = Convert.ToString(getXmlValue("maxbeforeload"));
            textBoxRename.Text = Convert.ToString(getXmlValue("renameto"));
            // Convert.ToBoolean accepts "True" or "False" in any case, which matches what
            // bool.ToString writes on save. Any other text throws a FormatException.
            checkBoxSplit.Checked = Convert.ToBoolean(getXmlValue("split"));
            checkBoxAsk.Checked = Convert.ToBoolean(getXmlValue("ask"));
        }

        /// <summary>
        /// Translate form controls.
        /// </summary>
        private void TranslateControls()
        {
            // The form title and each label get their text from translation keys. All four drive
            // labels share one key.
            Text = Shared.Translate("Configuration.Header");
            labelLanguage.Text = Shared.Translate("Configuration.Language");
            labelPicturesPath.Text = Shared.Translate("Configuration.PathLoadedPictures");
            labelGalleryPath.Text = Shared.Translate("Configuration.PathWebGallery");
            labelThumbSize.Text = Shared.Translate("Configuration.ThumbSize");
            labelGallerySize.Text = Shared.Translate("Configuration.GallerySize");
            buttonSave.Text = Shared.Translate("General.ButtonSave");
            buttonCancel.Text = Shared.Translate("General.ButtonCancel");
            labelDrive1.Text = Shared.Translate("Configuration.DriveLetter");
            labelDrive2.Text = Shared.Translate("Configuration.DriveLetter");
            labelDrive3.Text = Shared.Translate("Configuration.DriveLetter");
            labelDrive4.Text = Shared.Translate("Configuration.DriveLetter");
            labelMax.Text = Shared.Translate("Configuration.MaxBeforeLoad");
            labelRename.Text = Shared.Translate("Configuration.RenameString");
            labelSplit.Text = Shared.Translate("Configuration.Split");
            labelAsk.Text = Shared.Translate("Configuration.Ask");
        }

        /// <summary>
        /// Find available language files.
        /// </summary>
        private void FindLanguageFiles()
        {
            List<string> languages = new List<string>();

            // Only *.xml files directly inside the TranslationFiles folder are listed; subfolders
            // are ignored.
            string[] files = Directory.GetFiles(Shared.LocalPath(Shared.ConfigApplicationPath + @"TranslationFiles\"), "*.xml",
            SearchOption.TopDirectoryOnly);

            if (files.Length > 0)
            {
                foreach (String s in files)
                {
                    // The name is the text between the last underscore and the last dot of the
                    // full path. For example, "...\text_EN.xml" gives start after "_" and end at
                    // ".", so length 2 and "EN". With no underscore, LastIndexOf returns -1, start
                    // becomes 0, and everything before the dot is taken.
                    int startIndex = s.LastIndexOf("_") + 1;
                    int endIndex = s.LastIndexOf(".");
                    int length = endIndex - startIndex;

                    languages.Add(s.Substring(startIndex, length));
                }
            }

            // Binding replaces the combo's items. When no files are found, the combo has no item
            // to select.
            comboBoxLanguage.DataSource = languages;
        }

        /// <summary>
        /// Get values from configuration file.
        /// </summary>
        /// <param name="nodeName">The node name of the configuration value in the file</param>
        /// <returns> The string value</returns>
        static Object getXmlValue(String nodeName)
        {
            // Returns the trimmed text of the first child of the first element with this tag name,
            // as a string typed Object.
            string theValue = "";

            XmlDocument doc = null;
            XmlNodeList nodelist = null;
            XmlNode node = null;
            XmlNode textchild = null;

            doc = new XmlDocument();
            // With no resolver, external resources such as DTDs referenced by the file are not
            // fetched while loading.
            doc.XmlResolver = null;

            try
            {
                doc.Load(Shared.ConfigApplicationPath + @"ConfigFiles\photomarathon.xml");

                // GetElementsByTagName searches the whole document at any depth, so the first
                // match in document order wins.
                nodelist = doc.GetElementsByTagName(nodeName);
                node = nodelist.Item(0);
                // For "<thumbsize> 120 </thumbsize>", the first child is the text node, and
                // trimming yields "120". An empty or absent element makes this line throw a
                // NullReferenceException, which the catch logs.
                textchild = node.ChildNodes[0];
                theValue = textchild.InnerText.Trim();
                return theValue;
            }
            catch (Exception ex)
            {
                Shared.WriteErrorFile(ex);
                // The exception is rethrown after logging, so the Load handler stops at this
                // setting.
                throw ex;
            }
        }

        /// <summary>
        /// Load drives defined in settings file.
        /// </summary>
        private void LoadDrives()
        {
            // Reads every drive element in document order and fills the rows 1 to 4 by position.
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            try
            {
                doc.Load(Shared.ConfigApplicationPath + @"ConfigFiles\photomarathon.xml");
                XmlNodeList nodes = doc.GetElementsByTagName("drive");
                // i is a 1-based row counter. Drives past the fourth still advance it but match no
                // row and are dropped. With fewer drives, the remaining rows keep their
                // designer-empty text.
                int i = 1;

                foreach (XmlNode node in nodes)
                {
                    if (i == 1)
                    {
                        // A drive element without a value or description attribute throws here,
                        // and the exception is logged and rethrown.
                        textBoxDriveLetter1.Text = node.Attributes["value"].Value;
                        textBoxDriveDesc1.Text = node.Attributes["description"].Value;
                    }

                    if (i == 2)
                    {
                        textBoxDriveLetter2.Text = node.Attributes["value"].Value;
                        textBoxDriveDesc2.Text = node.Attributes["description"].Value;
                    }

                    if (i == 3)
                    {
                        textBoxDriveLetter3.Text = node.Attributes["value"].Value;
                        textBoxDriveDesc3.Text = node.Attributes["description"].Value;
                    }

                    if (i == 4)
                    {
                        textBoxDriveLetter4.Text = node.Attributes["value"].Value;
                        textBoxDriveDesc4.Text = node.Attributes["description"].Value;
                    }

                    i++;
                }
            }
            catch (Exception ex)
            {
                Shared.WriteErrorFile(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Ask before cancel and close.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The event</param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // The same translated text serves as message and caption. Answering No keeps the form
            // open with its edits.
            if (MessageBox.Show(Shared.Translate("General.Sure"), Shared.Translate("General.Sure"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Close();
            }
        }

        /// <summary>
        /// Ask before saving the settings and close form.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The event</param>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Shared.Translate("General.Sure"), Shared.Translate("General.Sure"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // A null encoding makes the writer use UTF-8. The settings are written to memory
                // first, so an exception here leaves the old file as it was.
                MemoryStream settings = new MemoryStream();
                XmlTextWriter writer = new XmlTextWriter(settings, null);
                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument();
                writer.WriteComment("This file is auto-generated. Do not change directly, unless you know what you are doing");
                // Elements are written under the root photomarathon. Reading looks them up by tag
                // name, so their order here does not matter to getXmlValue.
                writer.WriteStartElement("photomarathon");  

                writer.WriteStartElement("language", "");
                // SelectedItem holds one of the strings bound by FindLanguageFiles.
                writer.WriteString(comboBoxLanguage.SelectedItem.ToString());
                writer.WriteEndElement();

                writer.WriteStartElement("maxbeforeload", "");
                writer.WriteString(textBoxMax.Text);
                writer.WriteEndElement();

                writer.WriteStartElement("renameto", "");
                writer.WriteString(textBoxRename.Text);
                writer.WriteEndElement();

                // A trailing backslash is added to both the saved value and the text box. For
                // example, "D:\Photos" becomes "D:\Photos\", while an empty box becomes "\".
                if (!textBoxPictures.Text.EndsWith(@"\")) textBoxPictures.Text = textBoxPictures.Text + @"\";
                writer.WriteStartElement("picturespath", "");
                writer.WriteString(textBoxPictures.Text);
                writer.WriteEndElement();

                writer.WriteStartElement("split", "");
                // bool.ToString writes "True" or "False", which Convert.ToBoolean reads back on
                // load.
                writer.WriteString(checkBoxSplit.Checked.ToString());
                writer.WriteEndElement();

                writer.WriteStartElement("ask", "");
                writer.WriteString(checkBoxAsk.Checked.ToString());
                writer.WriteEndElement();

                if (!textBoxGalleries.Text.EndsWith(@"\")) textBoxGalleries.Text = textBoxGalleries.Text + @"\";
                writer.WriteStartElement("galleriespath", "");
                writer.WriteString(textBoxGalleries.Text);
                writer.WriteEndElement();

                writer.WriteStartElement("thumbsize", "");
                writer.WriteString(textBoxThumbSize.Text);
                writer.WriteEndElement();

                writer.WriteStartElement("gallerysize", "");
                writer.WriteString(textBoxGallerySize.Text);
                writer.WriteEndElement();

                writer.WriteComment("All drives must be specified without \\. Only write c: d:, etc.");
                writer.WriteStartElement("drives", "");

                // Rows with an empty drive letter are skipped, and the rest are written in row
                // order. So with row 2 blank and row 3 filled, the row 3 drive appears in row 2 on
                // the next load.
                if (textBoxDriveLetter1.Text != String.Empty)
                {
                    writer.WriteStartElement("drive","");

                    writer.WriteAttributeString("value",textBoxDriveLetter1.Text);
                    writer.WriteAttributeString("description", textBoxDriveDesc1.Text);

                    writer.WriteEndElement();
                }

                if (textBoxDriveLetter2.Text != String.Empty)
                {
                    writer.WriteStartElement("drive", "");

                    writer.WriteAttributeString("value", textBoxDriveLetter2.Text);
                    writer.WriteAttributeString("description", textBoxDriveDesc2.Text);

                    writer.WriteEndElement();
                }

                if (textBoxDriveLetter3.Text != String.Empty)
                {
                    writer.WriteStartElement("drive", "");

                    writer.WriteAttributeString("value", textBoxDriveLetter3.Text);
                    writer.WriteAttributeString("description", textBoxDriveDesc3.Text);

                    writer.WriteEndElement();
                }

                if (textBoxDriveLetter4.Text != String.Empty)
                {
                    writer.WriteStartElement("drive", "");

                    writer.WriteAttributeString("value", textBoxDriveLetter4.Text);
                    writer.WriteAttributeString("description", textBoxDriveDesc4.Text);

                    writer.WriteEndElement();
                }
             
                // The first call closes drives and the next closes the root element.
                writer.WriteEndElement();
                
                writer.WriteEndElement();
                writer.WriteEndDocument();
                // Closing flushes the writer into the MemoryStream. ToArray still returns the
                // bytes after the stream is closed.
                writer.Close();

                try
                {
                    // The old file is deleted only once the new settings are complete.
                    System.IO.File.Delete(Shared.ConfigApplicationPath + @"ConfigFiles\photomarathon.xml");
                }
                catch (Exception ex)
                {
                    Shared.WriteErrorFile(ex);
                    throw ex;
                }
                // The buffered document becomes the new settings file.
                File.WriteAllBytes(Shared.ConfigApplicationPath + @"ConfigFiles\photomarathon.xml", settings.ToArray());

                Close();

                // The box offers only OK. The current executable is then started as a new process
                // and this instance exits.
                if (MessageBox.Show(Shared.Translate("General.Restart"), Shared.Translate("General.Restart"), MessageBoxButtons.OK) == DialogResult.OK)
                {
                    System.Diagnostics.Process.Start(Application.ExecutablePath);
                    Application.Exit();
                }

            }
        }

        /// <summary>
        /// Find folder dialog to determine path for pictures to load.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The event</param>
        private void buttonSelectPicturesPath_Click(object sender, EventArgs e)
        {
            // Both path buttons share this dialog, so it opens at the last folder chosen by either
            // one. The root is reset to My Computer each time.
            folderBrowserDialog1.RootFolder = Environment.SpecialFolder.MyComputer;
            DialogResult dr = folderBrowserDialog1.ShowDialog();
            if (dr == DialogResult.OK)
            {
                textBoxPictures.Text = folderBrowserDialog1.SelectedPath;
                // A root like "C:\" already ends with a backslash and stays unchanged, while
                // "C:\Pics" becomes "C:\Pics\".
                if (!textBoxPictures.Text.EndsWith(@"\")) textBoxPictures.Text = textBoxPictures.Text + @"\";
            }
        }

        /// <summary>
        /// Find folder dialog to determine path for web galleries.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The event</param>
        private void buttonSelectGalleriesPath_Click(object sender, EventArgs e)
        {
            // Same steps as the pictures path, writing to the galleries box instead.
            folderBrowserDialog1.RootFolder = Environment.SpecialFolder.MyComputer;
            DialogResult dr = folderBrowserDialog1.ShowDialog();
            if (dr == DialogResult.OK)
            {
                textBoxGalleries.Text = folderBrowserDialog1.SelectedPath;
                if (!textBoxGalleries.Text.EndsWith(@"\")) textBoxGalleries.Text = textBoxGalleries.Text + @"\";
            }
        }     
    }
}
