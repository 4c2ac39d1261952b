namespace DirectPlanning
{
    public partial class claAppGestionTache
    {
        /// <summary>
        /// Début au plus tôt dû aux marqueurs : une tâche planifiée, ni commencée ni verrouillée, qui
        /// commence avant la plus tardive des réceptions prévues de ses marqueurs actifs est reportée à
        /// cette date (sa fin suit sa durée sur son calendrier).
        /// </summary>
        public void Calcul_Date_Plus_Tot_Marqueurs()
        {
            if (!EstCharger || A_Planifier || Commencer || Verrouiller)
                return;
            System.DateTime w_dteMarqueurs = Date_Debut_Plus_Tot_Marqueurs;
            if (w_dteMarqueurs > Date_Debut_Tache)
                Assigne_Date_Debut_Tache(w_dteMarqueurs, false);
        }

        /// <summary>
        /// Recalcule les quantités des besoins de la tâche que sa machine donne par la formule
        /// p_IdMethode (QuantiteRS) : chaque besoin non imposé de la tâche dont le besoin machine a
        /// cette formule active reçoit ce qu'elle rend pour la tâche, sa machine et la quantité par défaut.
        /// </summary>
        public void Calcul_Valeur_Besoins(int p_IdMethode)
        {
            if (!EstCharger || !Ressource.EstCharger || _oPlanning.Compilateur == null)
                return;
            foreach (claAppGestionTacheBesoins w_Besoin in Liste_Besoins)
            {
                if (w_Besoin.Valeur_Forcee || !Ressource.Ressource_Besoin.TryGetValue(w_Besoin.Identifiant_Besoin, out claAppGestionRessourceBesoin w_BesoinMachine))
                    continue;
                if (!w_BesoinMachine.Methode_Calcul_Active || w_BesoinMachine.ID_Methode_Calcul != p_IdMethode)
                    continue;
                object[] w_Params = { this, Ressource, (decimal)w_BesoinMachine.Quantite_Defaut };
                _oPlanning.Compilateur.ExecuteMethode(p_IdMethode, w_Params);
                w_Besoin.Quantite_Besoin = System.Convert.ToDouble(w_Params[2]);
            }
        }
    }
}
