/*
 * Runs the main data-entry window of the photo marathon tool. The user picks a start time, a
 * participant number and a drive, and Start checks them before handing the load to a background
 * thread. buttonStart_Click runs a chain of checks, and each later check runs only while every
 * earlier one passed. On the way it sets Shared.SelectedDrive and the PhotoMarathon's SplitDir,
 * which later checks read. Init then builds a Participant on the worker thread from the parsed
 * number and the picker's time. The window's update methods, held in delegate fields, redraw the
 * status log, the loading counter and the enabled state of the inputs.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Text;

namespace PhotoMarathon
{
    public class MainWindow : Form
    {
        // Globals
        System.Threading.Thread thread;
        /// <summary>
        /// Count of loads in progress, changed only through chgLoading and shown in textBoxLoading.
        /// </summary>
        private int ThreadsRunning=0;
        private PhotoMarathon _photomarathon = null;
        /// <summary>
        /// Filled by ValidateNumeric on the window's thread and read by Init on the worker thread,
        /// so it carries the number across threads.
        /// </summary>
        private int participantnumeric;

        // Thread safe delegates

        public delegate void DelegateAdd2TextBox(string s, Color textcolor);
        public delegate void DelegateChgProgress(int progress, int maximum);
        public delegate void DelegateChgCancelBut(bool butVal);
        public delegate void DelegateChgStartBut(bool butVal);
        public delegate void DelegateChgPartTextbox(bool butVal);
        public delegate void DelegateChgDateTime(bool butVal);
        public delegate void DelegateChgLoading(int more);
        public delegate void DelegateResetParticipant();

        // Now let's make the delegate objects
        public DelegateAdd2TextBox m_DelegateAdd2TextBox = null;
        public DelegateChgProgress m_DelegateChgProgress = null;
        public DelegateChgStartBut m_DelegateChgStartBut = null;
        public DelegateChgPartTextbox m_DelegateChgPartTextbox = null;
        public DelegateChgDateTime m_DelegateChgDateTime = null;
        public DelegateChgLoading m_DelegateChgLoading = null;
        public DelegateResetParticipant m_DelegateResetParticipant = null;

        // Controls
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private Label labelDateTime;
        private Label labelParticipant;
        private Label labelDrive;
        private DateTimePicker TextDateTime;
        private TextBox textParticipant;
        private FolderBrowserDialog folderBrowserDialog1;
        private ErrorProvider errorProvider1;
        private Button buttonStart;
        private ComboBox comboBoxDrive;
        private ToolStripMenuItem themesToolStripMenuItem;
        private ToolStripMenuItem rulesToolStripMenuItem;
        private Button buttonLock;
        private RichTextBox textStatus;
        private RichTextBox textBoxLoading;
        private ToolStripMenuItem downloadConfigFilesToolStripMenuItem;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The controls must exist before the delegates and the loading text are set, which is why
        /// InitializeComponent comes first.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            m_DelegateAdd2TextBox = new DelegateAdd2TextBox(add2TextBox);
            m_DelegateChgStartBut = new DelegateChgStartBut(chgStartButton);
            m_DelegateChgPartTextbox = new DelegateChgPartTextbox(chgPartTextbox);
            m_DelegateChgDateTime = new DelegateChgDateTime(chgDateTime);
            m_DelegateChgLoading = new DelegateChgLoading(chgLoading);
            m_DelegateResetParticipant = new DelegateResetParticipant(ResetParticipant);
            if (_photomarathon==null)
            {
                // This one PhotoMarathon object lives as long as the window and carries SplitDir
                // and the current Participant between the Start handler and the worker.
                _photomarathon = new PhotoMarathon();
                textBoxLoading.Text = Shared.Translate("MainWindow.NoLoads");
            }
        }

        /// <summary>
        /// Translations are applied here, after construction, so every label, button and menu item
        /// shows translated text before the window appears.
        /// </summary>
        private void MainWindow_Load(object sender, EventArgs e)
        {
            TranslateControls();
            this.ActiveControl = textParticipant;
            textStatus.Text = string.Empty;
            if (Shared.Drives.Count > 0)
            {
                // Items are bound with "value" as the shown text and "key" as SelectedValue, so
                // Shared.Drives items must expose those two members. The key is what Start copies
                // into Shared.SelectedDrive.
                BindingSource bs = new BindingSource();
                bs.DataSource = Shared.Drives;
                comboBoxDrive.DataSource = bs;
                comboBoxDrive.DisplayMember = "value";
                comboBoxDrive.ValueMember = "key";
            }
            else
                buttonStart.Enabled = false;
        }

        //Rest all lables of translation
        private void TranslateControls()
        {
            this.Text = Shared.Translate("MainWindow.Header");
            labelDateTime.Text = Shared.Translate("MainWindow.StartDateTime");
            labelParticipant.Text = Shared.Translate("MainWindow.ParticipantNumber");
            labelDrive.Text = Shared.Translate("MainWindow.DriveName");
            buttonStart.Text = Shared.Translate("MainWindow.Start");
            buttonLock.Text = Shared.Translate("MainWindow.Lock");
            fileToolStripMenuItem.Text = Shared.Translate("MainWindow.fileToolStripMenuItem");
            settingsToolStripMenuItem.Text = Shared.Translate("MainWindow.settingsToolStripMenuItem");
            themesToolStripMenuItem.Text = Shared.Translate("MainWindow.themesToolStripMenuItem");
            rulesToolStripMenuItem.Text = Shared.Translate("MainWindow.rulesToolStripMenuItem");
            exitToolStripMenuItem.Text = Shared.Translate("MainWindow.exitToolStripMenuItem");
            aboutToolStripMenuItem.Text = Shared.Translate("MainWindow.aboutToolStripMenuItem");
            downloadConfigFilesToolStripMenuItem.Text = Shared.Translate("MainWindow.DownloadConfigFilesToolStripMenuItem");
        }
        //Shut the application
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
             Application.Exit();
        }

        //show about box
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox ab = new AboutBox();
            ab.Show();
        }

        #region Validation

        /// <summary>
        /// Succeeds when the selected drive's local path is an existing directory. On failure it
        /// both shows a message and marks the combo box with the same error text. Success clears
        /// any earlier mark.
        /// </summary>
        private bool ValidateDrive()
        {
            bool blValidate = true;
            if (!Directory.Exists(Shared.LocalPath(Shared.SelectedDrive)))
            {
                MessageBox.Show(Shared.Translate("MainWindow.Error.DirectoryError"), "", MessageBoxButtons.OK);
                errorProvider1.SetError(comboBoxDrive, Shared.Translate("MainWindow.Error.DirectoryError"));
                blValidate = false;
            }
            else
                errorProvider1.SetError(comboBoxDrive, "");
            return blValidate;
        }

        /// <summary>
        /// Returns true on success, like the other validators; an error mark on the text box is
        /// cleared when the number is valid.
        /// </summary>
        private bool ValidateNumeric()
        {
            bool blValidate = true;
            // A successful parse also stores the number in participantnumeric; a negative number
            // fails too.
            bool isNumber = Int32.TryParse(textParticipant.Text, out participantnumeric) && participantnumeric >= 0;
            if (!isNumber)
            {
                errorProvider1.SetError(textParticipant, Shared.Translate("MainWindow.Error.Numeric"));
                MessageBox.Show(Shared.Translate("MainWindow.Error.Numeric"), "", MessageBoxButtons.OK);
                blValidate = false;
            }
            else
                errorProvider1.SetError(textParticipant, "");
            return blValidate;
        }

        /// <summary>
        /// Unlike the other validators, true here means "stop". It returns true when a folder for
        /// this participant already exists under the configured pictures path and the current
        /// SplitDir. The number is padded to at least four digits, so "7" looks for "0007\" and
        /// "12345" for "12345\". It relies on ValidateNumeric having passed first, because
        /// Convert.ToUInt32 would throw on non-numeric text.
        /// </summary>
        private bool ValidateIsAlreadyLoaded()
        {
            bool blValidate = false;
            string lcParticipant = string.Format("{0:0000}", Convert.ToUInt32(textParticipant.Text));
            string lcToDirectory = Shared.ConfigPicturesPath(_photomarathon.SplitDir) + lcParticipant + "\\";
            if (Directory.Exists(Shared.LocalPath(lcToDirectory)))
            {
                errorProvider1.SetError(textParticipant, Shared.Translate("MainWindow.Error.AlreadyFoundTitle"));
                MessageBox.Show(Shared.Translate("MainWindow.Error.AlreadyFound"), Shared.Translate("MainWindow.Error.AlreadyFoundTitle"), MessageBoxButtons.OK);
                blValidate = true;
            }
            else
                errorProvider1.SetError(textParticipant, "");
            return blValidate;
        }

        /// <summary>
        /// Only reports whether a DCIM folder exists on the selected drive; it shows no message and
        /// sets no error mark.
        /// </summary>
        private bool ValidateDCIM()
        {
            if (!Directory.Exists(Shared.LocalPath(Shared.SelectedDrive + @"\DCIM")))
                return false;
            else
                return true;
        }
        #endregion

        //The button has been clicked now all validation
        private void buttonStart_Click(object sender, EventArgs e)
        {
            bool blValidate = true;
            // SelectedDrive is set before any check because ValidateDrive and ValidateDCIM read it
            // rather than the combo box.
            Shared.SelectedDrive = comboBoxDrive.SelectedValue.ToString();

            //Sanity chacks !!!!
            if (ValidateDrive() == false)
                blValidate = false;
            if (blValidate == true)
                if (ValidateNumeric() == false)
                    blValidate = false;
            if (blValidate == true)
            {
                // Without a DCIM folder the user is asked to confirm loading from the drive root,
                // with the root's file count put into the {0} slot of the question.
                if (ValidateDCIM() == false)
                {
                    StringBuilder lcQuestion = new StringBuilder(Shared.Translate("MainWindow.Warning.DCIM"));
                    lcQuestion.Replace("{0}", Shared.GetNumberofFiles(Shared.SelectedDrive).ToString());
                    if (MessageBox.Show(lcQuestion.ToString(), Shared.Translate("General.Sure"), MessageBoxButtons.YesNo) == DialogResult.No)
                        blValidate = false;
                }
                else
                {
                    // When DCIM exists, SelectedDrive is narrowed to it, so every file count below
                    // and the later load use that folder instead of the root.
                    Shared.SelectedDrive = comboBoxDrive.SelectedValue.ToString() + @"\DCIM";
                    if (Shared.Ask == true)
                    {
                        StringBuilder lcQuestion = new StringBuilder(Shared.Translate("MainWindow.Warning.ask"));
                        lcQuestion.Replace("{0}", Shared.GetNumberofFiles(Shared.SelectedDrive).ToString());
                        if (MessageBox.Show(lcQuestion.ToString(), Shared.Translate("General.Sure"), MessageBoxButtons.YesNo) == DialogResult.No)
                            blValidate = false;
                    }
                }
            }
            if (blValidate == true)
            {
                //Lets gather some ifo
                if (Shared.Split == true)
                {
                    if (Shared.GetNumberofFiles(Shared.SelectedDrive) == 24)
                        _photomarathon.SplitDir = @"24\";
                    else
                        _photomarathon.SplitDir = @"12\";
                }
                // MaxBeforeLoad is a hard limit that stops the load. Rule.maxPictures is a softer
                // limit that only asks the user, and only when Rule.WarningNumberOfPictures is on.
                if (Shared.GetNumberofFiles(Shared.SelectedDrive) > Shared.MaxBeforeLoad)
                {//file number is way to high
                    MessageBox.Show(Shared.Translate("MainWindow.Error.TooManyFiles"), Shared.Translate("MainWindow.Error.ErrorWindowTitle"), MessageBoxButtons.OK);
                    blValidate = false;
                }
                else
                {//file number is too high
                    if (Shared.GetNumberofFiles(Shared.SelectedDrive) > Rule.maxPictures)
                        if (Rule.WarningNumberOfPictures == true)
                        {
                            if (MessageBox.Show(Shared.Translate("MainWindow.Error.ManyFiles"), Shared.Translate("MainWindow.Error.ErrorWindowTitle"), MessageBoxButtons.YesNo) == DialogResult.No)
                                blValidate = false;
                        }
                }
            }
            if (blValidate == true)
            {
                if (ValidateIsAlreadyLoaded() == true)
                    blValidate = false;
            }

            if (blValidate == true)
                blValidate = ValidateIt();

            //It has to be validated before starting
            if (blValidate == true)
            {
                // The static back-reference is set before the worker starts, so the worker's
                // updates can reach this window.
                PhotoMarathon.mw = this;
                // The number box stays disabled while the worker runs; the failure path in Init or
                // a later ResetParticipant-style update turns input back on.
                textParticipant.Enabled = false;
                //We need a new thread otherwise we will block the UI
                thread = new Thread(new System.Threading.ThreadStart(Init));
                // As a background thread the worker does not keep the process alive once the
                // window has closed.
                thread.IsBackground = true;
                thread.Start();
                this.ActiveControl = textParticipant;

            }
            else
                textParticipant.Focus();
        }

        /// <summary>
        /// This runs on the worker thread. Constructing the Participant is what starts the work for
        /// that participant number and start time. The number is the one ValidateNumeric parsed on
        /// the window's thread.
        /// </summary>
        private void Init()
        {
            // Copying the field and the picker value into locals keeps this run's inputs fixed
            // even if another Start click changes the field later.
            long lcPartnr = participantnumeric;
            DateTime lcStartTime = TextDateTime.Value;
            try
            {
                _photomarathon.Participant = new Participant(lcPartnr, lcStartTime, _photomarathon);
            }
            catch (Exception e)
            {
                // A failed load is logged as the window's own exceptions are and shown in the
                // status; its count and the controls come back for the next card.
                Shared.WriteErrorFile(e);
                PhotoMarathon.WriteStatus(Shared.Translate("MainWindow.ParticipantNumber") + lcPartnr.ToString() + " - " + e.Message, Color.Red);
                PhotoMarathon.ChgLoading(-1);
                PhotoMarathon.ChangeStartButtonStatus(true);
                PhotoMarathon.ChangeParticipantTextbox(true);
            }
        }

        #region Delegated methods

        /// <summary>
        /// Setting SelectionColor before AppendText colors only the new line. The caret then moves
        /// to the end, the box's normal color is restored for later typing, and the view scrolls to
        /// the newest line.
        /// </summary>
        public void add2TextBox(string s, Color textcolor)
        {
            textStatus.SelectionLength = 0;
            textStatus.SelectionColor = textcolor;
            textStatus.AppendText(s + "\r\n");
            textStatus.SelectionStart = textStatus.Text.Length;
            textStatus.SelectionColor = textStatus.ForeColor;
            textStatus.ScrollToCaret();
        }

        public void chgStartButton(bool butVal)
        {
            buttonStart.Enabled = butVal;
        }

        public void chgPartTextbox(bool butVal)
        {
            textParticipant.Enabled = butVal;
        }
        public void chgDateTime(bool butVal)
        {
            TextDateTime.Enabled = butVal;
        }
        /// <summary>
        /// The argument is a command: 0 resets the count, 1 adds one load and -1 removes one. Any
        /// other value leaves the count alone but still redraws. For example, two starts (1, 1)
        /// show the Loading text followed by 2, and a failure (-1) then shows 1. A count of zero or
        /// below shows the NoLoads text in the normal color.
        /// </summary>
        public void chgLoading(int more)
        {
            if (more == 0)
                ThreadsRunning = 0;
            if (more == 1)
                ThreadsRunning++;
            if (more == -1)
                ThreadsRunning--;
            if (ThreadsRunning > 0)
            {
                textBoxLoading.Text = string.Empty;
                textBoxLoading.SelectionLength = 0;
                textBoxLoading.SelectionColor = Color.Red;
                textBoxLoading.AppendText(Shared.Translate("MainWindow.Loading") + ThreadsRunning.ToString());
                textBoxLoading.SelectionStart = textBoxLoading.Text.Length;
                textBoxLoading.SelectionColor = textBoxLoading.ForeColor; 
            }
            else
            {
                textBoxLoading.Text = string.Empty;
                textBoxLoading.SelectionLength = 0;
                textBoxLoading.SelectionColor = textBoxLoading.ForeColor;
                textBoxLoading.AppendText(Shared.Translate("MainWindow.NoLoads"));
                textBoxLoading.SelectionStart = textBoxLoading.Text.Length;
                textBoxLoading.SelectionColor = textBoxLoading.ForeColor;
            }
        }

        /// <summary>
        /// Clears the number and returns focus so the next card's number can be typed at once.
        /// </summary>
        public void ResetParticipant()
        {            
            textParticipant.Text = string.Empty;
            textParticipant.Focus();
        }
        #endregion
        private void textStatus_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs only when Rule.ValidateParticipantXML is on and a number was typed. Otherwise it
        /// passes. A number found in the participant data yields a name, and the user confirms the
        /// pair with the number in {0} and the name in {1}. Answering No, or a number not found,
        /// clears the box, focuses it and fails the validation.
        /// </summary>
        private bool ValidateIt()
        {
            bool blValidate = true;
            if (Rule.ValidateParticipantXML)
                if (textParticipant.Text != string.Empty)
                {
                    string CompanyName;
                    CompanyName = Shared.FindParticipantXML(textParticipant.Text);
                    if (CompanyName != string.Empty)
                    {//deelnemer bestaat
                        StringBuilder lcQuestion = new StringBuilder(Shared.Translate("MainWindow.Warning.ParticipantName"));
                        lcQuestion.Replace("{0}", textParticipant.Text);
                        lcQuestion.Replace("{1}", CompanyName);
                        DialogResult wrng = MessageBox.Show(lcQuestion.ToString(), Shared.Translate("MainWindow.Warning.WindowTitle"), MessageBoxButtons.YesNo);
                        if (wrng == DialogResult.No)
                        {
                            textParticipant.Text = string.Empty;
                            this.ActiveControl = textParticipant;
                            blValidate = false;
                        }
                    }
                    else
                    {// deelnemer bestaat niet
                        StringBuilder lcQuestion = new StringBuilder(Shared.Translate("MainWindow.Error.ParticipantName"));
                        lcQuestion.Replace("{0}", textParticipant.Text);
                        DialogResult wrng = MessageBox.Show(lcQuestion.ToString(), Shared.Translate("MainWindow.Error.WindowTitle"), MessageBoxButtons.OK);
                        textParticipant.Text = string.Empty;
                        this.ActiveControl = textParticipant;
                        blValidate = false;
                    }
                }
            return blValidate;
        }

        private void rulesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormMaintainRules wr = new FormMaintainRules();
            wr.Show();
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormMaintainConfiguration wr = new FormMaintainConfiguration();
            wr.Show();
        }

        private void themesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MaintainThemes wr = new MaintainThemes();
            wr.Show();
        }

        /// <summary>
        /// Toggles whether the start time can be edited, so the same time can be kept across many
        /// participants. The button text always names the action the next click will take.
        /// </summary>
        private void buttonLock_Click(object sender, EventArgs e)
        {
            if (TextDateTime.Enabled)
            {
                buttonLock.Text = Shared.Translate("MainWindow.Unlock");
                TextDateTime.Enabled = false;
            }
            else
            {

                buttonLock.Text = Shared.Translate("MainWindow.Lock");
                TextDateTime.Enabled = true;
            }
        }

        private void downloadConfigFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Download DLD = new Download();
            DLD.Show();
        }

        private void textBoxLoading_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The base handler runs first, and then the user's answer alone decides whether the close
        /// is cancelled, whatever the base set.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            // Ask the user if they want to exit the application, the user can then dicede to not exit.
            if (MessageBox.Show(Shared.Translate("General.Sure"), Shared.Translate("General.Sure"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                e.Cancel = false;
            else
                e.Cancel = true;
        }

        /// <summary>
        /// Disposes the designer container, which owns errorProvider1, before the form's own
        /// controls are disposed by the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires each Click, Load and TextChanged handler;
        /// these lines are the only place the handlers are attached. The Text values given here are
        /// replaced by TranslateControls when the window loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.menuStrip1 = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.settingsToolStripMenuItem = new ToolStripMenuItem();
            this.themesToolStripMenuItem = new ToolStripMenuItem();
            this.rulesToolStripMenuItem = new ToolStripMenuItem();
            this.downloadConfigFilesToolStripMenuItem = new ToolStripMenuItem();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.aboutToolStripMenuItem = new ToolStripMenuItem();
            this.labelDateTime = new Label();
            this.labelParticipant = new Label();
            this.labelDrive = new Label();
            this.TextDateTime = new DateTimePicker();
            this.textParticipant = new TextBox();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.errorProvider1 = new ErrorProvider(this.components);
            this.buttonStart = new Button();
            this.comboBoxDrive = new ComboBox();
            this.buttonLock = new Button();
            this.textStatus = new RichTextBox();
            this.textBoxLoading = new RichTextBox();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.errorProvider1).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(780, 28);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.settingsToolStripMenuItem,
            this.themesToolStripMenuItem,
            this.rulesToolStripMenuItem,
            this.downloadConfigFilesToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new Size(44, 24);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new Size(228, 24);
            this.settingsToolStripMenuItem.Text = "Settings";
            this.settingsToolStripMenuItem.Click += new EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // themesToolStripMenuItem
            // 
            this.themesToolStripMenuItem.Name = "themesToolStripMenuItem";
            this.themesToolStripMenuItem.Size = new Size(228, 24);
            this.themesToolStripMenuItem.Text = "Themes";
            this.themesToolStripMenuItem.Click += new EventHandler(this.themesToolStripMenuItem_Click);
            // 
            // rulesToolStripMenuItem
            // 
            this.rulesToolStripMenuItem.Name = "rulesToolStripMenuItem";
            this.rulesToolStripMenuItem.Size = new Size(228, 24);
            this.rulesToolStripMenuItem.Text = "Rules";
            this.rulesToolStripMenuItem.Click += new EventHandler(this.rulesToolStripMenuItem_Click);
            // 
            // downloadConfigFilesToolStripMenuItem
            // 
            this.downloadConfigFilesToolStripMenuItem.Name = "downloadConfigFilesToolStripMenuItem";
            this.downloadConfigFilesToolStripMenuItem.Size = new Size(228, 24);
            this.downloadConfigFilesToolStripMenuItem.Text = "Download Config Files";
            this.downloadConfigFilesToolStripMenuItem.Click += new EventHandler(this.downloadConfigFilesToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new Size(228, 24);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new Size(62, 24);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // labelDateTime
            // 
            this.labelDateTime.AutoSize = true;
            this.labelDateTime.Font = new Font("Calibri", 16.2F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelDateTime.Location = new Point(13, 42);
            this.labelDateTime.Name = "labelDateTime";
            this.labelDateTime.Size = new Size(186, 35);
            this.labelDateTime.TabIndex = 1;
            this.labelDateTime.Text = "labelDateTime";
            // 
            // labelParticipant
            // 
            this.labelParticipant.AutoSize = true;
            this.labelParticipant.Font = new Font("Calibri", 16.2F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelParticipant.Location = new Point(13, 89);
            this.labelParticipant.Name = "labelParticipant";
            this.labelParticipant.Size = new Size(199, 35);
            this.labelParticipant.TabIndex = 2;
            this.labelParticipant.Text = "labelParticipant";
            // 
            // labelDrive
            // 
            this.labelDrive.AutoSize = true;
            this.labelDrive.Font = new Font("Calibri", 16.2F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelDrive.Location = new Point(13, 140);
            this.labelDrive.Name = "labelDrive";
            this.labelDrive.Size = new Size(134, 35);
            this.labelDrive.TabIndex = 3;
            this.labelDrive.Text = "labelDrive";
            // 
            // TextDateTime
            // 
            this.TextDateTime.CalendarMonthBackground = SystemColors.Control;
            this.TextDateTime.CustomFormat = "dd-MM-yyyy  HH:mm";
            this.TextDateTime.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TextDateTime.Format = DateTimePickerFormat.Custom;
            this.TextDateTime.Location = new Point(303, 42);
            this.TextDateTime.Margin = new Padding(4);
            this.TextDateTime.Name = "TextDateTime";
            this.TextDateTime.ShowUpDown = true;
            this.TextDateTime.Size = new Size(281, 37);
            this.TextDateTime.TabIndex = 1;
            // 
            // textParticipant
            // 
            this.textParticipant.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.textParticipant.Location = new Point(303, 87);
            this.textParticipant.Margin = new Padding(4);
            this.textParticipant.Name = "textParticipant";
            this.textParticipant.Size = new Size(281, 37);
            this.textParticipant.TabIndex = 2;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // buttonStart
            // 
            this.buttonStart.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.buttonStart.Location = new Point(633, 485);
            this.buttonStart.Margin = new Padding(4);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new Size(117, 59);
            this.buttonStart.TabIndex = 4;
            this.buttonStart.Text = "Start";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new EventHandler(this.buttonStart_Click);
            // 
            // comboBoxDrive
            // 
            this.comboBoxDrive.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDrive.Font = new Font("Microsoft Sans Serif", 13F);
            this.comboBoxDrive.FormattingEnabled = true;
            this.comboBoxDrive.Location = new Point(303, 140);
            this.comboBoxDrive.Name = "comboBoxDrive";
            this.comboBoxDrive.Size = new Size(281, 34);
            this.comboBoxDrive.TabIndex = 3;
            // 
            // buttonLock
            // 
            this.buttonLock.Location = new Point(610, 42);
            this.buttonLock.Name = "buttonLock";
            this.buttonLock.Size = new Size(140, 37);
            this.buttonLock.TabIndex = 17;
            this.buttonLock.Text = "Lock date/time";
            this.buttonLock.UseVisualStyleBackColor = true;
            this.buttonLock.Click += new EventHandler(this.buttonLock_Click);
            // 
            // textStatus
            // 
            this.textStatus.Location = new Point(19, 202);
            this.textStatus.Name = "textStatus";
            this.textStatus.Size = new Size(731, 268);
            this.textStatus.TabIndex = 19;
            this.textStatus.Text = "";
            // 
            // textBoxLoading
            // 
            this.textBoxLoading.BackColor = SystemColors.Control;
            this.textBoxLoading.BorderStyle = BorderStyle.None;
            this.textBoxLoading.Font = new Font("Calibri", 16.2F, FontStyle.Bold);
            this.textBoxLoading.Location = new Point(19, 485);
            this.textBoxLoading.Name = "textBoxLoading";
            this.textBoxLoading.Size = new Size(565, 59);
            this.textBoxLoading.TabIndex = 20;
            this.textBoxLoading.Text = "";
            this.textBoxLoading.TextChanged += new EventHandler(this.textBoxLoading_TextChanged);
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new Size(780, 557);
            this.Controls.Add(this.textBoxLoading);
            this.Controls.Add(this.textStatus);
            this.Controls.Add(this.buttonLock);
            this.Controls.Add(this.comboBoxDrive);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.textParticipant);
            this.Controls.Add(this.TextDateTime);
            this.Controls.Add(this.labelDrive);
            this.Controls.Add(this.labelParticipant);
            this.Controls.Add(this.labelDateTime);
            this.Controls.Add(this.menuStrip1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.Name = "MainWindow";
            this.Text = "Form1";
            this.Load += new EventHandler(this.MainWindow_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.errorProvider1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
