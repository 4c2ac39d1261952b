using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using NETRONIC.XGantt;
using VelneTro;
using VelneTro.AppLayer;

namespace Tests.Gantt
{
    /// <summary>
    /// Un planning de deux machines d'une section, trois tâches planifiées (1 et 2 sur M1, 3 sur M2)
    /// et une à planifier, ouvert comme après le contrôle de licence, et son écran Gantt dans une
    /// fenêtre principale de test : frmMain n'est pas encore dans le build, cette fenêtre reprend ce
    /// que le Gantt lui demande (mise à jour des tâches modifiées, mode d'affichage, avertissements).
    /// </summary>
    internal sealed class GanttTestHelper : IDisposable
    {
        public static readonly DateTime LUNDI = new DateTime(2024, 3, 4);

        public GanttTestHelper()
        {
            Planning = new ClaAppPlanning(new claBag(), false);
            Planning.Nouveau(eTypePlanning.eOrdonnancement);
            Planning.Creation_Enregistrements_Base();
            Planning.Creation_Enregistrement_base_calendriers();
            Planning.Initialisation_Memoire();
            Planning.ModeSaisie = eModeSaisie.Modification;

            var w_Mode = Planning.dsModeAffichage.MODE_AFFICHAGE.Rows.Cast<dsModeAffichage0.MODE_AFFICHAGERow>().First();
            w_Mode.ZONE_GROUPEMENT = claZoneDonnee.BuildUniqueKey("COD", "GROUPE_RESSOURCE", 0);
            w_Mode.ZONE_GROUPEMENT_TRI = claZoneDonnee.BuildUniqueKey("COD", "GROUPE_RESSOURCE", 0);
            w_Mode.ZONE_GROUPEMENT_AFFICHAGE = claZoneDonnee.BuildUniqueKey("LIB", "GROUPE_RESSOURCE", 0);
            w_Mode.ZONE_PROJECTION = claZoneDonnee.BuildUniqueKey("COD", "RESSOURCE", 0);
            w_Mode.ZONE_PROJECTION_TRI = claZoneDonnee.BuildUniqueKey("COD", "RESSOURCE", 0);
            w_Mode.ZONE_PROJECTION_AFFICHAGE = claZoneDonnee.BuildUniqueKey("LIB", "RESSOURCE", 0);
            w_Mode.NUM_ECHELLE_TEMPS = 3;
            // Largeurs d'unité des cinq échelles, comme l'écran du mode d'affichage les garde.
            short[] w_Largeurs = { 30, 30, 60, 16, 4 };
            for (int i = 1; i <= 5; i++)
                w_Mode["COEFF_ECHELLE_" + i] = w_Largeurs[i - 1];
            IdModeAffichage = w_Mode.ID_MODE_AFFICHAGE;

            var w_Annee = Planning.dsCalendrier.CALENDRIER_ANNEE;
            foreach (short w_shtAnnee in new short[] { 2023, 2024, 2025 })
            {
                var w_Row = w_Annee.NewRow();
                w_Row["COD_CALENDRIER"] = "CAL";
                w_Row["ANNEE"] = w_shtAnnee;
                w_Row["COD_SEMAINE_TYPE_ANNUELLE"] = "ST_24H";
                w_Annee.Rows.Add(w_Row);
            }

            var w_Groupe = Planning.dsGroupeRessource.GROUPE_RESSOURCE.NewRow();
            w_Groupe["COD_GROUPE_RESSOURCE"] = "ATELIER";
            w_Groupe["LIB_GROUPE_RESSOURCE"] = "Atelier";
            Planning.dsGroupeRessource.GROUPE_RESSOURCE.Rows.Add(w_Groupe);
            short w_shtOrdre = 0;
            foreach (string w_strCode in new[] { "M1", "M2" })
            {
                var w_Ressource = Planning.dsRessource.RESSOURCE.NewRow();
                w_Ressource["COD_RESSOURCE"] = w_strCode;
                w_Ressource["LIB_RESSOURCE"] = "Machine " + w_strCode;
                w_Ressource["COD_GROUPE_RESSOURCE"] = "ATELIER";
                w_Ressource["COD_CALENDRIER"] = "CAL";
                w_Ressource["ORDRE"] = ++w_shtOrdre;
                Planning.dsRessource.RESSOURCE.Rows.Add(w_Ressource);
            }

            Tache(1, "M1", LUNDI.AddHours(8), false);
            Tache(2, "M1", LUNDI.AddHours(12), false);
            Tache(3, "M2", LUNDI.AddHours(10), false);
            Tache(4, "M2", LUNDI.AddHours(14), true);
            Planning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Taches, eCleSysRegistre_Taches.eTachesResolutionTemps, 1);
            foreach (System.Data.DataSet w_ds in new System.Data.DataSet[] { Planning.dsTache, Planning.dsRessource, Planning.dsGroupeRessource, Planning.dsCalendrier, Planning.dsModeAffichage })
                w_ds.AcceptChanges();

            Main = new FenetrePrincipale(this);
            Gantt = new frmGanttXGantt(Planning.Bag, Planning) { MdiParent = Main };
            Main.Show();
            Gantt.Formulaire_Configurer();
            Application.DoEvents();
        }

        public ClaAppPlanning Planning { get; }

        public int IdModeAffichage { get; }

        public FenetrePrincipale Main { get; }

        public frmGanttXGantt Gantt { get; }

        private void Tache(long p_Id, string p_strRessource, DateTime p_dteDebut, bool p_blnAPlanifier)
        {
            var w_Tache = Planning.dsTache.TACHE.InitNewRow(p_Id);
            w_Tache.LIB_TACHE = "Tâche " + p_Id;
            w_Tache.COD_RESSOURCE = p_strRessource;
            w_Tache.COD_GROUPE_RESSOURCE = "ATELIER";
            w_Tache.SUP_COD_CALENDRIER = "CAL";
            w_Tache.DUREE_PASSAGE_PREVUE = 120;
            w_Tache.DUREE_PASSAGE_PLANIFIEE = 120;
            w_Tache.DUREE_TACHE_PLANIFIEE = 120;
            w_Tache.DATE_DEBUT_TACHE = p_dteDebut;
            w_Tache.DATE_FIN_TACHE = p_dteDebut.AddMinutes(120);
            w_Tache.FLAG_TACHE_A_PLANIFIER = p_blnAPlanifier;
            Planning.dsTache.TACHE.AddTACHERow(w_Tache);
        }

        /// <summary>Le noeud de la tâche p_Id dans le Gantt ; null quand il n'y est pas.</summary>
        public VcNode Noeud(long p_Id) => Gantt.Gantt.GetNodeByID(p_Id.ToString());

        /// <summary>Code de la ressource (la ligne) que le noeud de la tâche occupe.</summary>
        public string Ligne(long p_Id) => Convert.ToString(Noeud(p_Id).get_DataField(9));

        public void Dispose()
        {
            Gantt.Dispose();
            Main.Dispose();
        }

        /// <summary>La fenêtre principale vue par le Gantt : ce que frmMain fait pour lui, sans ruban ni autres écrans.</summary>
        internal sealed class FenetrePrincipale : Form, IMainWindow
        {
            private readonly GanttTestHelper _oTest;

            public FenetrePrincipale(GanttTestHelper p_oTest)
            {
                _oTest = p_oTest;
                IsMdiContainer = true;
                Size = new Size(1200, 800);
            }

            /// <summary>Réponse donnée aux avertissements avant un changement de ressource.</summary>
            public DialogResult ReponseAvertissement { get; set; } = DialogResult.Cancel;

            public int Avertissements { get; private set; }

            public bool VueGlobaleActive { get; set; }
            public int ZoomFactor { get; set; } = 100;

            public void MDI_Mettre_A_Jour_Taches_Modifiees(bool p_MajAlertes = false, bool p_AfficheLien = true, bool p_GestionMiseEnEvidence = true)
            {
                ((frmMDIRoot)_oTest.Gantt).Formulaire_Mettre_A_Jour_Taches_Modifiees(p_GestionMiseEnEvidence);
                _oTest.Gantt.Formulaire_Mettre_A_Jour_Liens_Modifiees(p_AfficheLien);
                _oTest.Planning.ClearColModifTache();
            }

            public int GetModeAffichage() => _oTest.IdModeAffichage;
            public bool GetAffichage_Condenser() => false;
            public string CouleurAffichage_Selectionnee() => string.Empty;

            public DialogResult Affiche_Avertissement(bool p_blnMulittaches, bool[] w_tabBln, string w_strMessage_Contrainte)
            {
                Avertissements++;
                return ReponseAvertissement;
            }

            public void Deplacement_Coller(string superGroupNameCurr, string v1, DateTime w_DateCollage, bool p_blnDupliquer) => _oTest.Gantt.Action_Nodes_Coller(superGroupNameCurr, v1, w_DateCollage);
            public void Deplacement_FromCopie(string pSurperGroup, string p_Groupe, DateTime w_DateCollage, bool p_blnDupliquer) => _oTest.Gantt.Action_Nodes_Coller(pSurperGroup, p_Groupe, w_DateCollage);
            public void DupliquerReporter_Taches(eTypeReport p_eReport, bool p_blnDupliquer, int p_valReport = 0) => _oTest.Gantt.Action_Nodes_DupliquerReporter_Taches(p_eReport, p_valReport, p_blnDupliquer);

            public void Configuration_Menu_Rapide() { }
            public void Configuration_Menu_Planification() { }
            public void Reporter_Taches(eTypeReport p_Type, int valeur) { }
            public void Reporter_Taches(eTypeReport p_Type) { }
            public void Affiche_Calendriers_Echelle() { }
            public void Localiser_Taches(object value, string w_CodeRessource) { }
            public void Planifier_Taches(string w_CodeRessource) { }
            public void Rechercher_Taches(claZoneDonnee w_ZoneProjection, string w_strCode) { }
            public void Affiche_Formulaire_Detail_Ressource(string CodeRessource) { }
            public void Affiche_Formulaire_Detail_Entite(int w_Numero, string w_Code) { }
            public void Affiche_Formulaire_Detail_ElementTechnique(int w_Numero, string w_Code) { }
            public void Configuration_Menu_Charger_Criteres_Rapides() { }
            public void Afficher_Histogramme(ePorteeRessource w_Portee, string w_strCode) { }
            public void Regrouper_Gamme_Ressource(string tag) { }
            public void Lister_Taches(int p_IdListe) { }
            public void Afficher_1_Calendrier(string w_CodeCalendrier, DateTime dATE_DEBUT_TACHE) { }
            public void Aller_UneDate() { }
            public void SetFocus() { }
            public void Formulaire_Geler_Application(bool v) { }
            public void Formulaire_Mettre_A_Jour_Infos_Barre_Status() { }
            public void Configuration_Menu_Edition() { }
            public void Configuration_Menu_Fichier() { }
            public void Planning_rendreInvalideOrdonnancement() { }
            public void ChangeSelectionEvidence(int count) { }
            public void Configuration_Menu_ModePointeur(eModeInteraction p_Mode_Interaction) { }
            public void Selection_Tache_Unique(bool v) { }
            public void Selection_Tache_Multiple(bool v) { }
            public void Configuration_Menu_Affichage_Options(claGanttFormStatus oFormStatus) { }
            public void Desactiver_Filtrage() { }
            public void Action_Desactiver_Recherche_et_Liste_Taches() { }
            public void Configuration_Menu_Echelle(claGanttFormStatus oFormStatus) { }
            public void Fermer_Formulaire_Ressource() { }
            public DialogResult Ajouter_Lien(eModeSaisie creation, long source, long destination, int typeLien, ref int p_etat, ref int duree) => DialogResult.Abort;
            public bool Action_Node_Ajouter(string p_CodeRessource, bool p_blnAPlanifier, ref int p_IntRetour, DateTime p_Date, int p_intCtpTotal, bool p_ConfigTache) => false;
            public bool MiseEnEvidenceFiltrer() => false;
            public SortedSet<claItemEvidence> MiseEnEvidenceListe() => new SortedSet<claItemEvidence>();
            public bool MiseEnEvidence() => false;
            public int MiseEnEvidenceCouleurCourante() => 0;
            public bool MiseEnEvidenceActive() => false;
            public eTypesCriteresRapides MiseEnEvidenceTypeCleCourante() => default(eTypesCriteresRapides);
            public eStatutEvidence MiseEnEvidenceStatut() => default(eStatutEvidence);
            public SortedSet<claItemEvidence> MiseEnEvidenceListeEtendue() => new SortedSet<claItemEvidence>();
            public void Desactiver_Mise_En_Evidence_Filtrage(bool p_blndisable) { }
            public bool MiseEnEvidenceTache_Existe_Liste_Courante(long p_idTache) => false;
            Point IMainWindow.Location() => Location;
            public bool Action_Afficher_Formulaire_Dates() => true;
            public bool ExisteDansListeEvidence(long p_idTache) => false;
            int IMainWindow.Right() => Right;
            public void Actualise_Grilles_Formulaire_Ressource() { }
            public void Selection_Change_Formulaire_Ressource() { }
            public void Ordonnancer_Ressource(string p_strCodeRessource) { }
            public void MDI_Mettre_En_Evidence() { }
            public void Action_Nodes_Detail(long p_idTache, eModeSaisie p_ModeSaisie = eModeSaisie.defaut) { }
            public void Action_Node_Fusionner(List<claAppGestionTache> w_ListItems, List<long> w_lstSelection) { }
            public void Action_Node_Subdiviser(eTypeSubdivision p_Type, long p_idTache) { }
            public void MiseEnEvidenceActualise(bool p_blnForcer) { }
            public void MDI_Gantt_Aide_Planification(List<dsTache1.TACHERow> p_colRowTacheModifiee = null) { }
            public void Action_Nodes_Modifier_Marqueur(long iD_TACHE, short p_NumMarqueur) { }
            public void Configuration_Menu_Parcourir(bool p_ChangeContext) { }
            public bool Fusionner_Possible(List<claAppGestionTache> w_lstItems) => false;
            public void GammeCourante_SuppressionTache(long p_IdTache) { }
            public void Configuration_Menu_Coller() { }
            public void Action_Nodes_Regrouper_Selection() { }
            public void ExecuteDeplacement(long w_intID) { }
            public int Modifier_Lien(long p_IdTacheSrc, long p_idTacheDest) => 0;
            public bool Configure_Deplacement(long iD, string w_codProjectionAncien, bool w_blnAPlanifierAncien, string w_codProjectionNouveau, bool w_blnAPlanifierNouveau, bool ctrlEnfants, bool ALT, long idTacheCible, DateTime newDateDebut, int old_Type, int new_Type) => false;
            public void Deplacement_Tache(List<long> w_List, string superGroupNameCurr, string v1, DateTime w_DateCollage, bool p_blnDupliquer) { }
            public void Deplacement_BasculePlanifier(List<long> w_List, string superGroupNameCurr, string v1, DateTime w_DateCollage, bool p_blnPlanifierSrc, bool p_blnPlanifierDest) { }
            public DateTime Deplacement_Ajuste_Date_Debut(DateTime p_DateClic, bool v) => p_DateClic;
            public void Deplacement_Efface_Tableau() { }
            public void Action_Imprimer(bool p_Apercu) { }
            public void MiseEnEvidenceSelectionEtendue(eCleCriteresRapides value) { }
        }
    }
}
