using System;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Text.RegularExpressions;

namespace PhotoMarathon
{
	public partial class Download : Form
	{
		public Download()
		{
			InitializeComponent();
			buttonDownload.Text = Shared.Translate("Download.Download");
		}
		
		/// <summary>
		/// A trailing slash is added before validation so file names can be appended directly to
		/// the base address.
		/// </summary>
		private void buttonDownload_Click(object sender, EventArgs e)
		{
			if (!textBoxUrl.Text.EndsWith("/")) {
				textBoxUrl.Text += "/";
			}
			
			if (isValidUrl(textBoxUrl.Text)) {
					if (MessageBox.Show(Shared.Translate("Download.OverWrite"), Shared.Translate("Download.Window.Info"), MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes) {
						buttonDownload.Text = Shared.Translate("Download.Wait");
						buttonDownload.Enabled = false;
						
						// Files are fetched one after another on the UI thread, so the form stays
						// unresponsive until each download ends.
						if (checkBoxDownloadRules.Checked)
							getFile("rules.xml");
						if (checkBoxDownloadThemes.Checked)
							getFile("themes.xml");
						if (checkBoxDownloadParticipants.Checked)
							getFile("participants.xml");
						if (checkBoxDownloadPhotomarathon.Checked)
							getFile("photomarathon.xml");

						MessageBox.Show(Shared.Translate("Download.Window.OkText"), Shared.Translate("Download.Window.Ok"), MessageBoxButtons.OK);
						buttonDownload.Text = Shared.Translate("Download.Download");
						buttonDownload.Enabled = true;

						if (MessageBox.Show(Shared.Translate("General.Restart"), Shared.Translate("General.Restart"), MessageBoxButtons.OK) == System.Windows.Forms.DialogResult.OK) {
							// A restart is needed so the downloaded configuration files are
							// reloaded.
							Application.Restart();
						}
					}
			}
			else {
				MessageBox.Show(Shared.Translate("Download.Error.url"), Shared.Translate("Download.Window.Error"), MessageBoxButtons.OK);
			}
		}
		
		private void getFile(string fileName)
		{
			WebClient client = new WebClient();
			string url = textBoxUrl.Text + fileName;
			string localFile;
			
			if (checkUrlLink(url)) {
				// Existing files in ConfigFiles are overwritten; the prompt before downloading
				// warns about this.
				localFile = Shared.ConfigApplicationPath + "ConfigFiles\\" + fileName;
				try {
					// The whole file is read before the old one is overwritten, so a failed
					// download leaves the old file in place.
					File.WriteAllBytes(localFile, client.DownloadData (url));
					return;
				}
				catch (Exception ex) {
					// A failed download is reported as a missing file.
					Shared.WriteErrorFile(ex);
				}
			}
			MessageBox.Show(Shared.Translate("Download.Error.File") + textBoxUrl.Text + fileName, Shared.Translate("Download.Window.Error"), MessageBoxButtons.OK);
		}
		
		private bool checkUrlLink(string url)
		{
			try {
			    // A HEAD request, or for ftp a date request, with a ten second timeout checks that
			    // the file exists before downloading; any error or non-200 status counts as missing.
			    WebRequest request = WebRequest.Create(url);
			    request.Timeout = 10000;
			    request.Method = request is FtpWebRequest ? WebRequestMethods.Ftp.GetDateTimestamp : "HEAD";
			    WebResponse response = request.GetResponse();
			    bool retVal = !(response is HttpWebResponse) || ((HttpWebResponse)response).StatusCode == HttpStatusCode.OK;
			    response.Close();
			    return retVal;
			}
			catch {
				return false;
			} 
		}
		
		public static bool isValidUrl(string url)
		{
		    // The domain must end in a two or three letter suffix, so addresses such as
		    // example.info are rejected.
		    string Pattern = @"^(http|https|ftp)\://[a-zA-Z0-9\-\.]+\.[a-zA-Z]{2,3}(:[a-zA-Z0-9]*)?/?([a-zA-Z0-9\-\._\?\,\'/\\\+&amp;%\$#\=~])*[^\.\,\)\(\s]$";
		    Regex Rgx = new Regex(Pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
		    return Rgx.IsMatch(url);
		}
	}
}
