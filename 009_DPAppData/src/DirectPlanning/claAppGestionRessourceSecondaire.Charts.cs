using System;

namespace DirectPlanning
{
    public partial class claAppGestionRessourceSecondaire
    {
        /// <summary>
        /// Quantité de la ressource disponible sur [p_dteDebut, p_dteFin) : la somme des quantités de
        /// ses factions actives dont les heures (registre du planning) recouvrent une partie de
        /// l'intervalle. Une faction qui finit avant de commencer (la nuit) finit le lendemain.
        /// </summary>
        public double Quantite_Disponible(DateTime p_dteDebut, DateTime p_dteFin)
        {
            AppLayer.claSysRegistre w_Registre = _oPlanning.SysRegistre;
            double w_dblQuantite = 0;
            if (FlagFactionJourActif && f_Recouvre(w_Registre.Heure_Debut_Faction_Ressource_Secondaire_Jour, w_Registre.Heure_Fin_Faction_Ressource_Secondaire_Jour, p_dteDebut, p_dteFin))
                w_dblQuantite += QteDispoJour;
            if (FlagFactionMatinActif && f_Recouvre(w_Registre.Heure_Debut_Faction_Ressource_Secondaire_Matin, w_Registre.Heure_Fin_Faction_Ressource_Secondaire_Matin, p_dteDebut, p_dteFin))
                w_dblQuantite += QteDispoMatin;
            if (FlagFactionApremActif && f_Recouvre(w_Registre.Heure_Debut_Faction_Ressource_Secondaire_Apres_Midi, w_Registre.Heure_Fin_Faction_Ressource_Secondaire_Apres_Midi, p_dteDebut, p_dteFin))
                w_dblQuantite += QteDispoAprem;
            if (FlagFactionNuitActif && f_Recouvre(w_Registre.Heure_Debut_Faction_Ressource_Secondaire_Nuit, w_Registre.Heure_Fin_Faction_Ressource_Secondaire_Nuit, p_dteDebut, p_dteFin))
                w_dblQuantite += QteDispoNuit;
            return w_dblQuantite;
        }

        private static bool f_Recouvre(TimeSpan p_Debut, TimeSpan p_Fin, DateTime p_dteDebut, DateTime p_dteFin)
        {
            for (DateTime w_dteJour = p_dteDebut.Date.AddDays(-1); w_dteJour < p_dteFin; w_dteJour = w_dteJour.AddDays(1))
            {
                DateTime w_dteDebutFaction = w_dteJour.Add(p_Debut);
                DateTime w_dteFinFaction = w_dteJour.Add(p_Fin);
                if (w_dteFinFaction <= w_dteDebutFaction)
                    w_dteFinFaction = w_dteFinFaction.AddDays(1);
                if (w_dteDebutFaction < p_dteFin && w_dteFinFaction > p_dteDebut)
                    return true;
            }
            return false;
        }
    }
}
