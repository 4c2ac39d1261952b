namespace DirectPlanning
{
    public partial class claAppGestionTache
    {
        /// <summary>Valeur (typée, rangée en texte) de la zone paramétrable numéro p_intNumero de la tâche chargée ; faux sans tâche modifiable.</summary>
        public bool set_Parametre(int p_intNumero, object p_Valeur)
        {
            if (!EstCharger || Lecture_Seule)
                return false;
            Enregistrement.set_DONNEE_PARAM(p_intNumero, claDataZoneParametrable.Texte(p_Valeur));
            return true;
        }

        /// <summary>
        /// Enregistre la tâche puis, si p_blnAlertes, recalcule ses alertes (écrites aussitôt si
        /// p_blnEnregistrer_Alertes).
        /// </summary>
        public bool EnregistrerFull(bool p_blnAlertes = true, bool p_blnEnregistrer_Alertes = true)
        {
            if (!Enregistrer())
                return false;
            if (p_blnAlertes)
                Calcul_Alertes(p_blnEnregistrer_Alertes);
            return true;
        }
    }
}
