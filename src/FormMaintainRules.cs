namespace PhotoMarathon
{
    /// <summary>
    /// Maintains ConfigFiles\rules.xml: id, value and active of every rule. Rule reads the file
    /// on every read, so a saved change counts for the next load.
    /// </summary>
    public class FormMaintainRules : FormMaintainXmlFile
    {
        public FormMaintainRules()
            : base("rules.xml", "rule", new string[] { "id", "value", "active" }, "MainWindow.rulesToolStripMenuItem")
        {
        }
    }
}
