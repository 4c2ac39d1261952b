namespace DirectPlanning
{
    public partial class claAppGestionTache
    {
        /// <summary>Valeur texte de la zone paramétrable numéro p_intNumero de la tâche chargée.</summary>
        public void set_Parametre(int p_intNumero, string p_strValeur)
        {
            Enregistrement.set_DONNEE_PARAM(p_intNumero, p_strValeur);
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
