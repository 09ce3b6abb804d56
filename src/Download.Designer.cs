namespace PhotoMarathon
{
	partial class Download
	{
		private System.ComponentModel.IContainer components = null;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Download));
			this.textBoxUrl = new System.Windows.Forms.TextBox();
			this.labelUrl = new System.Windows.Forms.Label();
			this.buttonDownload = new System.Windows.Forms.Button();
			this.checkBoxDownloadParticipants = new System.Windows.Forms.CheckBox();
			this.checkBoxDownloadPhotomarathon = new System.Windows.Forms.CheckBox();
			this.checkBoxDownloadRules = new System.Windows.Forms.CheckBox();
			this.checkBoxDownloadThemes = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// textBoxUrl
			// 
			this.textBoxUrl.Location = new System.Drawing.Point(139, 39);
			this.textBoxUrl.Name = "textBoxUrl";
			this.textBoxUrl.Size = new System.Drawing.Size(485, 22);
			this.textBoxUrl.TabIndex = 16;
			this.textBoxUrl.Text = "http://www.yourhomepage.com";
			// 
			// labelUrl
			// 
			this.labelUrl.AutoSize = true;
			this.labelUrl.Location = new System.Drawing.Point(15, 39);
			this.labelUrl.Name = "labelUrl";
			this.labelUrl.Size = new System.Drawing.Size(102, 17);
			this.labelUrl.TabIndex = 17;
			this.labelUrl.Text = "Download URL";
			// 
			// buttonDownload
			// 
			this.buttonDownload.Location = new System.Drawing.Point(12, 215);
			this.buttonDownload.Name = "buttonDownload";
			this.buttonDownload.Size = new System.Drawing.Size(113, 39);
			this.buttonDownload.TabIndex = 19;
			this.buttonDownload.Text = "Download";
			this.buttonDownload.UseVisualStyleBackColor = true;
			this.buttonDownload.Click += new System.EventHandler(this.buttonDownload_Click);
			// 
			// checkBoxDownloadParticipants
			// 
			this.checkBoxDownloadParticipants.AutoSize = true;
			this.checkBoxDownloadParticipants.Checked = true;
			this.checkBoxDownloadParticipants.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxDownloadParticipants.Location = new System.Drawing.Point(15, 82);
			this.checkBoxDownloadParticipants.Name = "checkBoxDownloadParticipants";
			this.checkBoxDownloadParticipants.Size = new System.Drawing.Size(194, 21);
			this.checkBoxDownloadParticipants.TabIndex = 20;
			this.checkBoxDownloadParticipants.Text = "Download Participants.xml";
			this.checkBoxDownloadParticipants.UseVisualStyleBackColor = true;
			// 
			// checkBoxDownloadPhotomarathon
			// 
			this.checkBoxDownloadPhotomarathon.AutoSize = true;
			this.checkBoxDownloadPhotomarathon.Checked = true;
			this.checkBoxDownloadPhotomarathon.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxDownloadPhotomarathon.Location = new System.Drawing.Point(15, 111);
			this.checkBoxDownloadPhotomarathon.Name = "checkBoxDownloadPhotomarathon";
			this.checkBoxDownloadPhotomarathon.Size = new System.Drawing.Size(217, 21);
			this.checkBoxDownloadPhotomarathon.TabIndex = 21;
			this.checkBoxDownloadPhotomarathon.Text = "Download Photomarathon.xml";
			this.checkBoxDownloadPhotomarathon.UseVisualStyleBackColor = true;
			// 
			// checkBoxDownloadRules
			// 
			this.checkBoxDownloadRules.AutoSize = true;
			this.checkBoxDownloadRules.Checked = true;
			this.checkBoxDownloadRules.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxDownloadRules.Location = new System.Drawing.Point(15, 138);
			this.checkBoxDownloadRules.Name = "checkBoxDownloadRules";
			this.checkBoxDownloadRules.Size = new System.Drawing.Size(156, 21);
			this.checkBoxDownloadRules.TabIndex = 22;
			this.checkBoxDownloadRules.Text = "Download Rules.xml";
			this.checkBoxDownloadRules.UseVisualStyleBackColor = true;
			// 
			// checkBoxDownloadThemes
			// 
			this.checkBoxDownloadThemes.AutoSize = true;
			this.checkBoxDownloadThemes.Checked = true;
			this.checkBoxDownloadThemes.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxDownloadThemes.Location = new System.Drawing.Point(15, 165);
			this.checkBoxDownloadThemes.Name = "checkBoxDownloadThemes";
			this.checkBoxDownloadThemes.Size = new System.Drawing.Size(171, 21);
			this.checkBoxDownloadThemes.TabIndex = 23;
			this.checkBoxDownloadThemes.Text = "Download Themes.xml";
			this.checkBoxDownloadThemes.UseVisualStyleBackColor = true;
			// 
			// Download
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(685, 266);
			this.Controls.Add(this.checkBoxDownloadThemes);
			this.Controls.Add(this.checkBoxDownloadRules);
			this.Controls.Add(this.checkBoxDownloadPhotomarathon);
			this.Controls.Add(this.checkBoxDownloadParticipants);
			this.Controls.Add(this.buttonDownload);
			this.Controls.Add(this.textBoxUrl);
			this.Controls.Add(this.labelUrl);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Download";
			this.Text = "Download";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		private System.Windows.Forms.TextBox textBoxUrl;
		private System.Windows.Forms.Label labelUrl;
		private System.Windows.Forms.Button buttonDownload;
		private System.Windows.Forms.CheckBox checkBoxDownloadParticipants;
		private System.Windows.Forms.CheckBox checkBoxDownloadPhotomarathon;
		private System.Windows.Forms.CheckBox checkBoxDownloadRules;
		private System.Windows.Forms.CheckBox checkBoxDownloadThemes;
	}
}
