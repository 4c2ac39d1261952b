using System.ComponentModel;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
    /// <summary>Bouton d'écran rangé dans les composants du formulaire qui le crée (libérés avec lui).</summary>
    public class VsButton : Button
    {
        public VsButton(IContainer p_Container)
        {
            p_Container?.Add(this);
        }
    }
}
