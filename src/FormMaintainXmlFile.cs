using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;

namespace PhotoMarathon
{
    /// <summary>
    /// Shows the elements of one file in ConfigFiles, one row each and one column per attribute,
    /// for editing, and writes them back on Save. The readers of these files read them on every
    /// call, so no restart is needed.
    /// </summary>
    public class FormMaintainXmlFile : Form
    {
        private readonly string fileName;
        private readonly string elementName;
        private readonly string[] attributeNames;
        private readonly XmlDocument document = new XmlDocument();
        private readonly DataTable table = new DataTable();
        private DataGridView dataGridView1;
        private Button buttonSave;
        private Button buttonCancel;

        public FormMaintainXmlFile(string file, string element, string[] attributes, string headerKey)
        {
            InitializeComponent();
            // ConfigApplicationPath is joined without a separator, so it must end with one.
            fileName = Shared.ConfigApplicationPath + @"ConfigFiles\" + file;
            elementName = element;
            attributeNames = attributes;
            Text = Shared.Translate(headerKey);
            buttonSave.Text = Shared.Translate("General.ButtonSave");
            buttonCancel.Text = Shared.Translate("General.ButtonCancel");

            // With no resolver, no DTD or external entity named in the file is fetched while
            // loading.
            document.XmlResolver = null;
            document.Load(fileName);
            foreach (string attribute in attributeNames)
                table.Columns.Add(attribute);
            // Only direct children of the root with this name become rows. Other elements are
            // neither shown nor touched on save.
            foreach (XmlNode node in document.DocumentElement.SelectNodes(elementName))
            {
                DataRow row = table.NewRow();
                foreach (string attribute in attributeNames)
                    if (node.Attributes[attribute] != null)
                        row[attribute] = node.Attributes[attribute].Value;
                table.Rows.Add(row);
            }
            dataGridView1.DataSource = table;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Answering No keeps the form open with its edits.
            if (MessageBox.Show(Shared.Translate("General.Sure"), Shared.Translate("General.Sure"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                Close();
        }

        /// <summary>
        /// The file's elements are replaced by the rows as they stand, so added and deleted rows
        /// count too; comments and the root element stay.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Shared.Translate("General.Sure"), Shared.Translate("General.Sure"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Commits the cell being typed in. EndCurrentEdit then commits its row, or the
                // last typed value would not reach the table.
                dataGridView1.EndEdit();
                BindingContext[table].EndCurrentEdit();
                XmlElement root = document.DocumentElement;
                foreach (XmlNode node in root.SelectNodes(elementName))
                    root.RemoveChild(node);
                // Select() leaves out rows deleted in the grid, so they are not written back.
                foreach (DataRow row in table.Select())
                {
                    XmlElement element = document.CreateElement(elementName);
                    foreach (string attribute in attributeNames)
                        element.SetAttribute(attribute, row[attribute].ToString());
                    // The new elements go after every other child of the root, in the grid's row
                    // order.
                    root.AppendChild(element);
                }
                document.Save(fileName);
                Close();
            }
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.buttonSave = new Button();
            this.buttonCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(560, 330);
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonSave.Location = new System.Drawing.Point(12, 355);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(113, 35);
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonCancel.Location = new System.Drawing.Point(140, 355);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(113, 35);
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // FormMaintainXmlFile
            // 
            this.ClientSize = new System.Drawing.Size(584, 402);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonCancel);
            this.Name = "FormMaintainXmlFile";
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
