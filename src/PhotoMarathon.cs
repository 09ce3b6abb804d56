using System.Drawing;

namespace PhotoMarathon
{
    /// <summary>
    /// One per main window: the split folder and participant of the current load, and the calls
    /// through which a Participant on the worker thread changes the window's controls.
    /// </summary>
    internal class PhotoMarathon
    {
        /// <summary>
        /// The window that started the load; every static call below hands on to its delegates
        /// through Invoke, so the controls change on the UI thread.
        /// </summary>
        public static MainWindow mw;

        private string _splitDir = string.Empty;
        private Participant _participant;

        public string SplitDir
        {
            get { return _splitDir; }
            set { _splitDir = value; }
        }

        public Participant Participant
        {
            get { return _participant; }
            set { _participant = value; }
        }

        public static void WriteStatus(string text, Color textcolor)
        {
            mw.Invoke(mw.m_DelegateAdd2TextBox, new object[] { text, textcolor });
        }

        public static void ChgLoading(int more)
        {
            mw.Invoke(mw.m_DelegateChgLoading, new object[] { more });
        }

        public static void ChangeStartButtonStatus(bool butVal)
        {
            mw.Invoke(mw.m_DelegateChgStartBut, new object[] { butVal });
        }

        public static void ChangeParticipantTextbox(bool butVal)
        {
            mw.Invoke(mw.m_DelegateChgPartTextbox, new object[] { butVal });
        }

        public static void ResetParticipant()
        {
            mw.Invoke(mw.m_DelegateResetParticipant);
        }
    }
}
