using System;
using System.Data;
using DirectPlanning.WinLayer;

namespace DirectPlanning.AppLayer
{
    /// <summary>
    /// Un nouveau planning : vide, de son type, son registre rempli de la valeur par défaut de
    /// chaque clé que lisent les écrans (ClaAppPlanning.Registre_Defauts.cs), puis prêt en mémoire.
    /// </summary>
    public partial class ClaAppPlanning
    {
        /// <summary>Un planning vide du type choisi, son registre à ses valeurs par défaut.</summary>
        public void Nouveau(eTypePlanning p_TypePlanning)
        {
            Fermer(false);
            FileInfo = new claFileInfo();
            Est_Modele = false;
            Type_Planning = p_TypePlanning;
            Initialiser_Registre();
            SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Date_Creation, DateTime.Now);
        }

        /// <summary>Ecrit la valeur par défaut de chaque clé du registre que le planning n'a pas encore.</summary>
        public void Initialiser_Registre()
        {
            foreach (var w_Defaut in Registre_Defauts)
            {
                if (SysRegistre.Get_Valeur_Registre(w_Defaut.Item1, w_Defaut.Item2, w_Defaut.Item3) == null)
                    SysRegistre.Set_Valeur_Registre(w_Defaut.Item1, w_Defaut.Item2, w_Defaut.Item3, w_Defaut.Item4);
            }
        }

        /// <summary>
        /// Les enregistrements de base d'un planning vierge : la famille de ressources secondaires
        /// (la fiche d'une ressource secondaire choisit la première) et le mode d'affichage par
        /// défaut, s'il n'y en a aucun.
        /// </summary>
        public bool Creation_Enregistrements_Base()
        {
            if (dsRessourceSecondaire.Famille_Ressource_Secondaire.Rows.Count == 0)
                dsRessourceSecondaire.Famille_Ressource_Secondaire.Rows.Add(1, _oBag.Local.GetText(1, "_#1950", "Défaut"), 1);
            if (dsModeAffichage.MODE_AFFICHAGE.Rows.Count > 0)
                return true;
            var w_drMode = dsModeAffichage.MODE_AFFICHAGE.InitNewRow();
            w_drMode.LIB_MODE_AFFICHAGE = _oBag.Local.GetText(1, "_#1950", "Défaut");
            w_drMode.NB_LIGNE_PAR_TACHE = 3;
            w_drMode.NUM_ECHELLE_TEMPS = 1;
            w_drMode.ZOOM_AFFICHAGE = 100;
            w_drMode.COEFF_ECHELLE_1 = 22;
            w_drMode.RAPPORT_ZOOM_ECHELLE_2 = 2;
            w_drMode.RAPPORT_ZOOM_ECHELLE_3 = 3;
            w_drMode.RAPPORT_ZOOM_ECHELLE_4 = 2;
            w_drMode.RAPPORT_ZOOM_ECHELLE_5 = 2;
            w_drMode.FLAG_AFFICHE_ALERTE = true;
            w_drMode.COULEUR_ZONES_INACTIVITE = System.Drawing.Color.FromArgb(206, 206, 206).ToArgb();
            w_drMode.FLAG_TRI_ASC_GROUPEMENT = true;
            w_drMode.FLAG_TRI_ASC_PROJECTION = true;
            w_drMode.FLAG_AFFICHE_LIENS_DIRECTS_SEULEMENT = true;
            w_drMode.ZONE_LAYER_1_A = "LIB_TACHE";
            // Une ligne par machine sous sa section, chacune à son rang et sous son libellé ; les tâches de la couleur de leur machine.
            w_drMode.ZONE_GROUPEMENT = claZoneDonnee.BuildUniqueKey("COD", "GROUPE_RESSOURCE", 1);
            w_drMode.ZONE_GROUPEMENT_TRI = claZoneDonnee.BuildUniqueKey("ORDRE", "GROUPE_RESSOURCE", 1);
            w_drMode.ZONE_GROUPEMENT_AFFICHAGE = claZoneDonnee.BuildUniqueKey("LIB", "GROUPE_RESSOURCE", 1);
            w_drMode.ZONE_PROJECTION = w_drMode.ZONE_COULEUR_TACHE = claZoneDonnee.BuildUniqueKey("COD", "RESSOURCE", 1);
            w_drMode.ZONE_PROJECTION_TRI = claZoneDonnee.BuildUniqueKey("ORDRE", "RESSOURCE", 1);
            w_drMode.ZONE_PROJECTION_AFFICHAGE = claZoneDonnee.BuildUniqueKey("LIB", "RESSOURCE", 1);
            dsModeAffichage.MODE_AFFICHAGE.Rows.Add(w_drMode);
            return true;
        }

        /// <summary>
        /// Fin de la création : les DataSets du planning créé (et du modèle chargé) deviennent ses
        /// données de départ ; le registre reçoit les valeurs par défaut des clés qu'un modèle n'a pas.
        /// </summary>
        public void Recopie_Datasets()
        {
            Initialiser_Registre();
            foreach (var w_oPropriete in claFichierDP.Proprietes_DataSet(this))
                ((DataSet)w_oPropriete.GetValue(this)).AcceptChanges();
        }

        /// <summary>
        /// Met en mémoire le planning créé (ou vierge) : registre complété, utilisateur courant
        /// (celui du login, sinon l'administrateur), ouvert en modification.
        /// </summary>
        public void Initialisation_Memoire()
        {
            Initialiser_Registre();
            Utilisateur_Courant = f_Utilisateur_Ouverture(_oBag.LoginUser);
            // Sans base, le planning n'a pas de session : son verrou n'en tient aucune.
            Lock = new claAppLock(this);
            ModeSaisie = eModeSaisie.Modification;
            Est_Ouvert = true;
        }
    }
}
