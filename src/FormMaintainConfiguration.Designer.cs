namespace PhotoMarathon
{
    partial class FormMaintainConfiguration
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Label for path to pictures.
        /// </summary>
        private System.Windows.Forms.Label labelPicturesPath;

        /// <summary>
        /// Folder browser dialog for the paths.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;

        /// <summary>
        /// Save configuration.
        /// </summary>
        private System.Windows.Forms.Button buttonSave;

        /// <summary>
        /// Cancel configuration change.
        /// </summary>
        private System.Windows.Forms.Button buttonCancel;

        /// <summary>
        /// Path to load pictures.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxPictures;

        /// <summary>
        /// Select path for pictures.
        /// </summary>
        private System.Windows.Forms.Button buttonSelectPicturesPath;

        /// <summary>
        /// Label for path for gallery.
        /// </summary>
        private System.Windows.Forms.Label labelGalleryPath;

        /// <summary>
        /// Textbox for path for gallery.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxGalleries;

        /// <summary>
        /// Select path for gallery.
        /// </summary>
        private System.Windows.Forms.Button buttonSelectGalleriesPath;

        /// <summary>
        /// Label for language.
        /// </summary>
        private System.Windows.Forms.Label labelLanguage;

        /// <summary>
        /// Selection of language.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxLanguage;

        private System.Windows.Forms.Label labelThumbSize;

        private System.Windows.Forms.TextBox textBoxThumbSize;

        private System.Windows.Forms.TextBox textBoxDriveDesc3;

        private System.Windows.Forms.Label labelDrive3;

        private System.Windows.Forms.TextBox textBoxDriveDesc2;

        private System.Windows.Forms.Label labelDrive2;

        private System.Windows.Forms.TextBox textBoxDriveDesc1;

        private System.Windows.Forms.Label labelDrive1;

        private System.Windows.Forms.TextBox textBoxDriveDesc4;

        private System.Windows.Forms.Label labelDrive4;

        private System.Windows.Forms.TextBox textBoxDriveLetter1;

        private System.Windows.Forms.TextBox textBoxDriveLetter2;

        private System.Windows.Forms.TextBox textBoxDriveLetter3;

        private System.Windows.Forms.TextBox textBoxDriveLetter4;

        private System.Windows.Forms.Label labelGallerySize;
        private System.Windows.Forms.TextBox textBoxGallerySize;
        private System.Windows.Forms.TextBox textBoxMax;
        private System.Windows.Forms.Label labelMax;
        private System.Windows.Forms.TextBox textBoxRename;
        private System.Windows.Forms.Label labelRename;
        private System.Windows.Forms.Label labelSplit;
        private System.Windows.Forms.CheckBox checkBoxSplit;
        private System.Windows.Forms.CheckBox checkBoxAsk;
        private System.Windows.Forms.Label labelAsk;

        /// <summary>
        /// Libérer les ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Method for initializing this form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMaintainConfiguration));
            this.labelPicturesPath = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.textBoxPictures = new System.Windows.Forms.TextBox();
            this.buttonSelectPicturesPath = new System.Windows.Forms.Button();
            this.labelGalleryPath = new System.Windows.Forms.Label();
            this.textBoxGalleries = new System.Windows.Forms.TextBox();
            this.buttonSelectGalleriesPath = new System.Windows.Forms.Button();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.labelThumbSize = new System.Windows.Forms.Label();
            this.textBoxThumbSize = new System.Windows.Forms.TextBox();
            this.textBoxDriveDesc3 = new System.Windows.Forms.TextBox();
            this.labelDrive3 = new System.Windows.Forms.Label();
            this.textBoxDriveDesc2 = new System.Windows.Forms.TextBox();
            this.labelDrive2 = new System.Windows.Forms.Label();
            this.textBoxDriveDesc1 = new System.Windows.Forms.TextBox();
            this.labelDrive1 = new System.Windows.Forms.Label();
            this.textBoxDriveDesc4 = new System.Windows.Forms.TextBox();
            this.labelDrive4 = new System.Windows.Forms.Label();
            this.textBoxDriveLetter1 = new System.Windows.Forms.TextBox();
            this.textBoxDriveLetter2 = new System.Windows.Forms.TextBox();
            this.textBoxDriveLetter3 = new System.Windows.Forms.TextBox();
            this.textBoxDriveLetter4 = new System.Windows.Forms.TextBox();
            this.labelGallerySize = new System.Windows.Forms.Label();
            this.textBoxGallerySize = new System.Windows.Forms.TextBox();
            this.textBoxMax = new System.Windows.Forms.TextBox();
            this.labelMax = new System.Windows.Forms.Label();
            this.textBoxRename = new System.Windows.Forms.TextBox();
            this.labelRename = new System.Windows.Forms.Label();
            this.labelSplit = new System.Windows.Forms.Label();
            this.checkBoxSplit = new System.Windows.Forms.CheckBox();
            this.checkBoxAsk = new System.Windows.Forms.CheckBox();
            this.labelAsk = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelPicturesPath
            // 
            this.labelPicturesPath.AutoSize = true;
            this.labelPicturesPath.Location = new System.Drawing.Point(12, 54);
            this.labelPicturesPath.Name = "labelPicturesPath";
            this.labelPicturesPath.Size = new System.Drawing.Size(154, 17);
            this.labelPicturesPath.TabIndex = 0;
            this.labelPicturesPath.Text = "Path to loaded pictures";
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(579, 467);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 17;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(670, 467);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 18;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // textBoxPictures
            // 
            this.textBoxPictures.Location = new System.Drawing.Point(237, 51);
            this.textBoxPictures.Name = "textBoxPictures";
            this.textBoxPictures.Size = new System.Drawing.Size(381, 22);
            this.textBoxPictures.TabIndex = 2;
            // 
            // buttonSelectPicturesPath
            // 
            this.buttonSelectPicturesPath.Location = new System.Drawing.Point(638, 54);
            this.buttonSelectPicturesPath.Name = "buttonSelectPicturesPath";
            this.buttonSelectPicturesPath.Size = new System.Drawing.Size(109, 23);
            this.buttonSelectPicturesPath.TabIndex = 3;
            this.buttonSelectPicturesPath.Text = "Find path";
            this.buttonSelectPicturesPath.UseVisualStyleBackColor = true;
            this.buttonSelectPicturesPath.Click += new System.EventHandler(this.buttonSelectPicturesPath_Click);
            // 
            // labelGalleryPath
            // 
            this.labelGalleryPath.AutoSize = true;
            this.labelGalleryPath.Location = new System.Drawing.Point(12, 92);
            this.labelGalleryPath.Name = "labelGalleryPath";
            this.labelGalleryPath.Size = new System.Drawing.Size(135, 17);
            this.labelGalleryPath.TabIndex = 5;
            this.labelGalleryPath.Text = "Path to webgalleries";
            // 
            // textBoxGalleries
            // 
            this.textBoxGalleries.Location = new System.Drawing.Point(237, 87);
            this.textBoxGalleries.Name = "textBoxGalleries";
            this.textBoxGalleries.Size = new System.Drawing.Size(381, 22);
            this.textBoxGalleries.TabIndex = 4;
            // 
            // buttonSelectGalleriesPath
            // 
            this.buttonSelectGalleriesPath.Location = new System.Drawing.Point(638, 88);
            this.buttonSelectGalleriesPath.Name = "buttonSelectGalleriesPath";
            this.buttonSelectGalleriesPath.Size = new System.Drawing.Size(109, 23);
            this.buttonSelectGalleriesPath.TabIndex = 5;
            this.buttonSelectGalleriesPath.Text = "Find path";
            this.buttonSelectGalleriesPath.UseVisualStyleBackColor = true;
            this.buttonSelectGalleriesPath.Click += new System.EventHandler(this.buttonSelectGalleriesPath_Click);
            // 
            // labelLanguage
            // 
            this.labelLanguage.AutoSize = true;
            this.labelLanguage.Location = new System.Drawing.Point(12, 15);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Size = new System.Drawing.Size(72, 17);
            this.labelLanguage.TabIndex = 8;
            this.labelLanguage.Text = "Language";
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Location = new System.Drawing.Point(237, 15);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.Size = new System.Drawing.Size(121, 24);
            this.comboBoxLanguage.TabIndex = 1;
            // 
            // labelThumbSize
            // 
            this.labelThumbSize.AutoSize = true;
            this.labelThumbSize.Location = new System.Drawing.Point(12, 211);
            this.labelThumbSize.Name = "labelThumbSize";
            this.labelThumbSize.Size = new System.Drawing.Size(105, 17);
            this.labelThumbSize.TabIndex = 13;
            this.labelThumbSize.Text = "Thumbnail Size";
            // 
            // textBoxThumbSize
            // 
            this.textBoxThumbSize.Location = new System.Drawing.Point(237, 208);
            this.textBoxThumbSize.Name = "textBoxThumbSize";
            this.textBoxThumbSize.Size = new System.Drawing.Size(52, 22);
            this.textBoxThumbSize.TabIndex = 7;
            // 
            // textBoxDriveDesc3
            // 
            this.textBoxDriveDesc3.Location = new System.Drawing.Point(443, 391);
            this.textBoxDriveDesc3.Name = "textBoxDriveDesc3";
            this.textBoxDriveDesc3.Size = new System.Drawing.Size(302, 22);
            this.textBoxDriveDesc3.TabIndex = 14;
            // 
            // labelDrive3
            // 
            this.labelDrive3.AutoSize = true;
            this.labelDrive3.Location = new System.Drawing.Point(12, 391);
            this.labelDrive3.Name = "labelDrive3";
            this.labelDrive3.Size = new System.Drawing.Size(112, 17);
            this.labelDrive3.TabIndex = 19;
            this.labelDrive3.Text = "Predefined drive";
            // 
            // textBoxDriveDesc2
            // 
            this.textBoxDriveDesc2.Location = new System.Drawing.Point(443, 350);
            this.textBoxDriveDesc2.Name = "textBoxDriveDesc2";
            this.textBoxDriveDesc2.Size = new System.Drawing.Size(302, 22);
            this.textBoxDriveDesc2.TabIndex = 12;
            // 
            // labelDrive2
            // 
            this.labelDrive2.AutoSize = true;
            this.labelDrive2.Location = new System.Drawing.Point(12, 350);
            this.labelDrive2.Name = "labelDrive2";
            this.labelDrive2.Size = new System.Drawing.Size(112, 17);
            this.labelDrive2.TabIndex = 17;
            this.labelDrive2.Text = "Predefined drive";
            // 
            // textBoxDriveDesc1
            // 
            this.textBoxDriveDesc1.Location = new System.Drawing.Point(443, 310);
            this.textBoxDriveDesc1.Name = "textBoxDriveDesc1";
            this.textBoxDriveDesc1.Size = new System.Drawing.Size(302, 22);
            this.textBoxDriveDesc1.TabIndex = 10;
            // 
            // labelDrive1
            // 
            this.labelDrive1.AutoSize = true;
            this.labelDrive1.Location = new System.Drawing.Point(12, 310);
            this.labelDrive1.Name = "labelDrive1";
            this.labelDrive1.Size = new System.Drawing.Size(112, 17);
            this.labelDrive1.TabIndex = 15;
            this.labelDrive1.Text = "Predefined drive";
            // 
            // textBoxDriveDesc4
            // 
            this.textBoxDriveDesc4.Location = new System.Drawing.Point(443, 432);
            this.textBoxDriveDesc4.Name = "textBoxDriveDesc4";
            this.textBoxDriveDesc4.Size = new System.Drawing.Size(302, 22);
            this.textBoxDriveDesc4.TabIndex = 16;
            // 
            // labelDrive4
            // 
            this.labelDrive4.AutoSize = true;
            this.labelDrive4.Location = new System.Drawing.Point(12, 432);
            this.labelDrive4.Name = "labelDrive4";
            this.labelDrive4.Size = new System.Drawing.Size(112, 17);
            this.labelDrive4.TabIndex = 21;
            this.labelDrive4.Text = "Predefined drive";
            // 
            // textBoxDriveLetter1
            // 
            this.textBoxDriveLetter1.Location = new System.Drawing.Point(237, 310);
            this.textBoxDriveLetter1.Name = "textBoxDriveLetter1";
            this.textBoxDriveLetter1.Size = new System.Drawing.Size(165, 22);
            this.textBoxDriveLetter1.TabIndex = 9;
            // 
            // textBoxDriveLetter2
            // 
            this.textBoxDriveLetter2.Location = new System.Drawing.Point(237, 350);
            this.textBoxDriveLetter2.Name = "textBoxDriveLetter2";
            this.textBoxDriveLetter2.Size = new System.Drawing.Size(165, 22);
            this.textBoxDriveLetter2.TabIndex = 11;
            // 
            // textBoxDriveLetter3
            // 
            this.textBoxDriveLetter3.Location = new System.Drawing.Point(237, 391);
            this.textBoxDriveLetter3.Name = "textBoxDriveLetter3";
            this.textBoxDriveLetter3.Size = new System.Drawing.Size(165, 22);
            this.textBoxDriveLetter3.TabIndex = 13;
            // 
            // textBoxDriveLetter4
            // 
            this.textBoxDriveLetter4.Location = new System.Drawing.Point(237, 432);
            this.textBoxDriveLetter4.Name = "textBoxDriveLetter4";
            this.textBoxDriveLetter4.Size = new System.Drawing.Size(165, 22);
            this.textBoxDriveLetter4.TabIndex = 15;
            // 
            // labelGallerySize
            // 
            this.labelGallerySize.AutoSize = true;
            this.labelGallerySize.Location = new System.Drawing.Point(12, 242);
            this.labelGallerySize.Name = "labelGallerySize";
            this.labelGallerySize.Size = new System.Drawing.Size(129, 17);
            this.labelGallerySize.TabIndex = 22;
            this.labelGallerySize.Text = "Gallery picture size";
            // 
            // textBoxGallerySize
            // 
            this.textBoxGallerySize.Location = new System.Drawing.Point(237, 239);
            this.textBoxGallerySize.Name = "textBoxGallerySize";
            this.textBoxGallerySize.Size = new System.Drawing.Size(73, 22);
            this.textBoxGallerySize.TabIndex = 8;
            // 
            // textBoxMax
            // 
            this.textBoxMax.Location = new System.Drawing.Point(237, 177);
            this.textBoxMax.Name = "textBoxMax";
            this.textBoxMax.Size = new System.Drawing.Size(52, 22);
            this.textBoxMax.TabIndex = 6;
            // 
            // labelMax
            // 
            this.labelMax.AutoSize = true;
            this.labelMax.Location = new System.Drawing.Point(12, 180);
            this.labelMax.Name = "labelMax";
            this.labelMax.Size = new System.Drawing.Size(91, 17);
            this.labelMax.TabIndex = 25;
            this.labelMax.Text = "Max. pictures";
            // 
            // textBoxRename
            // 
            this.textBoxRename.Location = new System.Drawing.Point(237, 271);
            this.textBoxRename.Name = "textBoxRename";
            this.textBoxRename.Size = new System.Drawing.Size(381, 22);
            this.textBoxRename.TabIndex = 26;
            // 
            // labelRename
            // 
            this.labelRename.AutoSize = true;
            this.labelRename.Location = new System.Drawing.Point(12, 274);
            this.labelRename.Name = "labelRename";
            this.labelRename.Size = new System.Drawing.Size(115, 17);
            this.labelRename.TabIndex = 27;
            this.labelRename.Text = "Rename pictures";
            // 
            // labelSplit
            // 
            this.labelSplit.AutoSize = true;
            this.labelSplit.Location = new System.Drawing.Point(12, 121);
            this.labelSplit.Name = "labelSplit";
            this.labelSplit.Size = new System.Drawing.Size(75, 17);
            this.labelSplit.TabIndex = 28;
            this.labelSplit.Text = "Split 12/24";
            // 
            // checkBoxSplit
            // 
            this.checkBoxSplit.AutoSize = true;
            this.checkBoxSplit.Location = new System.Drawing.Point(237, 121);
            this.checkBoxSplit.Name = "checkBoxSplit";
            this.checkBoxSplit.Size = new System.Drawing.Size(18, 17);
            this.checkBoxSplit.TabIndex = 29;
            this.checkBoxSplit.UseVisualStyleBackColor = true;
            // 
            // checkBoxAsk
            // 
            this.checkBoxAsk.AutoSize = true;
            this.checkBoxAsk.Location = new System.Drawing.Point(237, 150);
            this.checkBoxAsk.Name = "checkBoxAsk";
            this.checkBoxAsk.Size = new System.Drawing.Size(18, 17);
            this.checkBoxAsk.TabIndex = 31;
            this.checkBoxAsk.UseVisualStyleBackColor = true;
            // 
            // labelAsk
            // 
            this.labelAsk.AutoSize = true;
            this.labelAsk.Location = new System.Drawing.Point(12, 150);
            this.labelAsk.Name = "labelAsk";
            this.labelAsk.Size = new System.Drawing.Size(107, 17);
            this.labelAsk.TabIndex = 30;
            this.labelAsk.Text = "Ask before load";
            // 
            // FormMaintainConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(759, 504);
            this.Controls.Add(this.checkBoxAsk);
            this.Controls.Add(this.labelAsk);
            this.Controls.Add(this.checkBoxSplit);
            this.Controls.Add(this.labelSplit);
            this.Controls.Add(this.textBoxRename);
            this.Controls.Add(this.labelRename);
            this.Controls.Add(this.textBoxMax);
            this.Controls.Add(this.labelMax);
            this.Controls.Add(this.textBoxGallerySize);
            this.Controls.Add(this.labelGallerySize);
            this.Controls.Add(this.textBoxDriveLetter4);
            this.Controls.Add(this.textBoxDriveLetter3);
            this.Controls.Add(this.textBoxDriveLetter2);
            this.Controls.Add(this.textBoxDriveLetter1);
            this.Controls.Add(this.textBoxDriveDesc4);
            this.Controls.Add(this.labelDrive4);
            this.Controls.Add(this.textBoxDriveDesc3);
            this.Controls.Add(this.labelDrive3);
            this.Controls.Add(this.textBoxDriveDesc2);
            this.Controls.Add(this.labelDrive2);
            this.Controls.Add(this.textBoxDriveDesc1);
            this.Controls.Add(this.labelDrive1);
            this.Controls.Add(this.textBoxThumbSize);
            this.Controls.Add(this.labelThumbSize);
            this.Controls.Add(this.comboBoxLanguage);
            this.Controls.Add(this.labelLanguage);
            this.Controls.Add(this.buttonSelectGalleriesPath);
            this.Controls.Add(this.textBoxGalleries);
            this.Controls.Add(this.labelGalleryPath);
            this.Controls.Add(this.buttonSelectPicturesPath);
            this.Controls.Add(this.textBoxPictures);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.labelPicturesPath);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormMaintainConfiguration";
            this.Text = "Configuration settings";
            this.Load += new System.EventHandler(this.FormMaintainConfiguration_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
