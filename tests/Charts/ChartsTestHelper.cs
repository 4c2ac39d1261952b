using System;
using DirectPlanning;
using DirectPlanning.AppLayer;
using Tests.Calendars;

namespace Tests.Charts
{
    /// <summary>
    /// Planning de CalendriersTestHelper (R1, calendrier CAL1 : lundi à vendredi, 8 h - 12 h avec une
    /// pause 10 h - 10 h 15, puis 13 h - 17 h) avec une seconde machine R2 au même calendrier ; les tâches,
    /// ressources secondaires et besoins sont ajoutés par le test, les deux derniers par la couche.
    /// </summary>
    internal static class ChartsTestHelper
    {
        public static readonly DateTime Lundi = CalendriersTestHelper.Lundi;

        public static ClaAppPlanning Planning()
        {
            ClaAppPlanning w_oPlanning = CalendriersTestHelper.Planning();
            var w_Ressource = w_oPlanning.dsRessource.RESSOURCE.NewRow();
            w_Ressource["COD_RESSOURCE"] = "R2";
            w_Ressource["LIB_RESSOURCE"] = "Four";
            w_Ressource["COD_GROUPE_RESSOURCE"] = "G";
            w_Ressource["COD_CALENDRIER"] = "CAL1";
            w_Ressource["ORDRE"] = 2;
            w_oPlanning.dsRessource.RESSOURCE.Rows.Add(w_Ressource);
            return w_oPlanning;
        }

        /// <summary>Tâche planifiée sur p_strRessource de p_dteDebut à p_dteFin, sa durée le temps entre les deux.</summary>
        public static dsTache1.TACHERow Tache(ClaAppPlanning p_oPlanning, long p_Id, string p_strRessource, DateTime p_dteDebut, DateTime p_dteFin)
        {
            var w_Row = (dsTache1.TACHERow)p_oPlanning.dsTache.TACHE.NewRow();
            w_Row.ID_TACHE = p_Id;
            w_Row.LIB_TACHE = "T" + p_Id;
            w_Row.COD_RESSOURCE = p_strRessource;
            w_Row.DATE_DEBUT_TACHE = p_dteDebut;
            w_Row.DATE_FIN_TACHE = p_dteFin;
            w_Row.DUREE_TACHE_PLANIFIEE = (int)(p_dteFin - p_dteDebut).TotalMinutes;
            p_oPlanning.dsTache.TACHE.Rows.Add(w_Row);
            return w_Row;
        }

        /// <summary>Ressource secondaire disponible de jour (faction de 8 h à 17 h) en quantité p_dblJour ; rend son identifiant.</summary>
        public static int RessourceSecondaire(ClaAppPlanning p_oPlanning, string p_strLibelle, double p_dblJour)
        {
            var w_Ressource = new claAppGestionRessourceSecondaire(p_oPlanning.Bag, p_oPlanning);
            w_Ressource.Ajouter(eTypeRS.Ressource_Quantitative);
            w_Ressource.Libelle = p_strLibelle;
            w_Ressource.QteDispoJour = p_dblJour;
            w_Ressource.Enregistrer();
            return w_Ressource.Identifiant;
        }

        /// <summary>Besoin satisfait par les ressources secondaires données, dans leur ordre ; rend son identifiant.</summary>
        public static int Besoin(ClaAppPlanning p_oPlanning, string p_strLibelle, params int[] p_IdRessources)
        {
            var w_Besoin = new claAppGestionBesoin(p_oPlanning.Bag, p_oPlanning);
            w_Besoin.Ajouter();
            w_Besoin.Libelle = p_strLibelle;
            foreach (int w_IdRS in p_IdRessources)
                w_Besoin.Ajoute_Ressource_Secondaire(w_IdRS);
            w_Besoin.Enregistrer();
            return w_Besoin.Identifiant;
        }

        /// <summary>La tâche p_IdTache demande p_dblQuantite du besoin p_IdBesoin, comme son détail l'impose.</summary>
        public static void BesoinTache(ClaAppPlanning p_oPlanning, long p_IdTache, int p_IdBesoin, double p_dblQuantite)
        {
            claAppGestionTache w_Tache = null;
            claAppGestionTache.Factory(p_oPlanning, p_IdTache, ref w_Tache);
            claAppGestionTacheBesoins w_Besoin = w_Tache.Besoins.Ajouter(p_IdBesoin);
            w_Besoin.Quantite_Besoin = p_dblQuantite;
            w_Besoin.Valeur_Forcee = true;
        }
    }
}
