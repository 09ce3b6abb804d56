namespace PhotoMarathon
{
    /// <summary>
    /// Maintains ConfigFiles\themes.xml: id, after and before of every theme. Shared.Themes reads
    /// the file on every call, so a saved change counts for the next load.
    /// </summary>
    public class MaintainThemes : FormMaintainXmlFile
    {
        public MaintainThemes()
            : base("themes.xml", "theme", new string[] { "id", "after", "before" }, "MainWindow.themesToolStripMenuItem")
        {
        }
    }
}
