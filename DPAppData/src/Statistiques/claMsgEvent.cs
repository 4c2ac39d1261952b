using System.Windows.Forms;

namespace DirectPlanning
{
    /// <summary>
    /// A message that a statistics view (IStatistiques) asks its caller to show; the caller
    /// writes the user's answer back into Response.
    /// </summary>
    public class claMsgEvent
    {
        public string Message { get; set; }
        public MessageBoxButtons MessageBoxButtons { get; set; }
        public MessageBoxIcon Icone { get; set; }
        public DialogResult Response { get; set; }

        public claMsgEvent(string p_strMessage, MessageBoxButtons p_eBoutons = MessageBoxButtons.OK, MessageBoxIcon p_eIcone = MessageBoxIcon.Information)
        {
            Message = p_strMessage;
            MessageBoxButtons = p_eBoutons;
            Icone = p_eIcone;
            Response = DialogResult.None;
        }
    }
}
