using System;
using System.Windows.Forms;

namespace PhotoMarathon
{
    /// <summary>
    /// Shows the program's name and version.
    /// </summary>
    public class AboutBox : Form
    {
        private Label labelProduct;
        private Button buttonOk;

        public AboutBox()
        {
            InitializeComponent();
            // The title reuses the main window's menu item text, so it follows the chosen
            // language.
            Text = Shared.Translate("MainWindow.aboutToolStripMenuItem");
            // Both values come from the assembly's attributes.
            labelProduct.Text = Application.ProductName + " " + Application.ProductVersion;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.labelProduct = new Label();
            this.buttonOk = new Button();
            this.SuspendLayout();
            // 
            // labelProduct
            // 
            this.labelProduct.AutoSize = true;
            this.labelProduct.Location = new System.Drawing.Point(20, 20);
            this.labelProduct.Name = "labelProduct";
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(200, 60);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(80, 30);
            this.buttonOk.Text = "OK";
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            // 
            // AboutBox
            // 
            this.AcceptButton = this.buttonOk;
            this.ClientSize = new System.Drawing.Size(300, 105);
            this.Controls.Add(this.labelProduct);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
