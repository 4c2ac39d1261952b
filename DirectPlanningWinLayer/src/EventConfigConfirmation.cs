namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Demande de confirmation qu'un écran de configuration envoie à son formulaire : l'objet concerné,
    /// son numéro, la nature de la confirmation ; le formulaire met Cancel à true pour refuser.
    /// </summary>
    public class EventConfigConfirmation
    {
        public object Objet { get; set; }

        public int Numero { get; set; }

        public eTypeConfirmation TypeConfirmation { get; set; }

        public bool Cancel { get; set; }
    }
}
