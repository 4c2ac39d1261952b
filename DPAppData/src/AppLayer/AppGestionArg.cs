using System.Windows.Forms;

namespace DirectPlanning.AppLayer
{
    /// <summary>Argument des messages d'une classe de gestion : la réponse de l'utilisateur revient dans Retour.</summary>
    public class AppGestionArg
    {
        public DialogResult Retour { get; set; } = DialogResult.None;
    }
}
