using System;
using static CalreVo.Controls.VsCodeLibellePicker;
namespace DirectPlanning.WinLayer
{
    #region Controles
    /// <summary>
    /// Definit les methodes que doit posseder un controle formulaire
    /// </summary>
    public interface IControleDirectPlanning
    {
        /// <summary>
        /// Cette methode initialise les evenements necessaires au bon fonctionnement
        /// générique du controle formulaire 
        /// </summary>
        /// <returns>vrai si la procédure c'est bien déroulée</returns>
        bool Controle_Initialiser(claBag p_oBag, AppLayer.ClaAppPlanning p_oPlanning);
        /// <summary>
        /// Cette methode a pour but de configurer l'interface en fonction du mode de saisie
        /// </summary>
        /// <returns>vrai si la configuration c'est bien déroulée</returns>
        bool Controle_Configurer(eModeSaisie p_Mode);

        /// <summary>
        /// agencement des controles 
        /// </summary>
        bool Controle_Agencer();

        /// <summary>
        /// Cette methode a pour but de charger les donnees du formulaire
        /// </summary>
        /// <returns>Vrai, si tout c'est bien déroulé à vrai</returns>
        bool Controle_Charger(claAppGestionRoot p_oclaAppGestion);

        /// <summary>
        /// Cette methode a pour but de sauvegarder les donnees saisies dans la database
        /// </summary>
        bool Controle_Enregistrer();

        /// <summary>
        /// Action  appelé par le formulaire de détail sur un évenement lors de la saisie des informations essentielles
        /// c'est à dire Code et Libellé du controle
        /// </summary>
        /// <param name="p_Mode">Type d'actualisation</param>
        /// <returns>true si reussite</returns>
        bool Controle_Actualiser(eTypeActualisation p_Mode);
    }
    #endregion

    #region FormGestion
    /// <summary>
    /// p_Code is typed object, so each form decides what kind of code it accepts.
    /// </summary>
    public interface IFormulaireDP
    {
        /// <summary>
        /// Cette methode a pour but de configurer l'interface en fonction du mode de saisie
        /// et des paramètres utilisateurs
        /// </summary>
        /// <param name="p_Code">Code à afficher dans le cas d'un affichage ou d'une modification</param>
        /// <param name="p_Mode">Mode de saisie</param>
        bool Formulaire_Configurer(eModeSaisie p_Mode, object p_Code);
        /// <summary>
        /// Cette methode a pour but de initialiser les evenements necessaire au fonctionnement
        /// générique du formulaire 
        /// </summary>
        bool Formulaire_Saisie_Initialiser();
        /// <summary>
        /// Cette methode a pour but de localiser les controles sur leur feuille ou detail
        /// </summary>
        bool Formulaire_Localiser();
        /// <summary>
        /// Cette methode a pour but de agencer les controles sur leur feuille ou detail
        /// </summary>
        bool Formulaire_Agencer();
        /// <summary>
        /// Cette methode a pour but de charger les donnees du formulaire à partir d'un code
        /// </summary>
        /// <param name="p_Code">Code du parametre</param>
        bool Formulaire_Saisie_Charger(object p_Code);
        /// <summary>
        /// Cette methode a pour but de sauvegarder les donnees saisies dans les tables
        /// </summary>
        /// <param name="p_Confirmer">Valeur à Vrai pour demander la confirmation de la sauvegarde</param>
        bool Formulaire_Saisie_Enregistrer(bool p_Confirmer);
        /// <summary>
        /// Cette methode a pour but de valider les donnees saisies dans les tables
        /// </summary>
        bool Formulaire_Saisie_Valider(ref string p_strMessage);
        /// <summary>
        /// Cette methode a pour but de controler la modification des donnees saisies
        /// </summary>
        bool Formulaire_Controle_Modification();

        /// <summary>
        /// Cette methode a pour but de detruire les controles saisies dans
        /// le formulaire de gestion de la machine
        /// </summary>
        bool Formulaire_Saisie_Annuler();

    }
    #endregion

    #region IDetailTacheBase
    /// <summary>
    /// The lock, start, finish and plan events pass a bool flag; the resource and activity events
    /// pass a code and label event argument instead.
    /// </summary>
    public interface IDetailTacheBase
    {
        event Change_VerrouEventHandler Change_Verrou;
        /// <summary>
        /// Delegate types declared inside an interface need C# 8 or later, so on .NET Framework 4.8
        /// this file compiles only with a raised language version. Outside code names them as
        /// IDetailTacheBase.Change_VerrouEventHandler and so on.
        /// </summary>
        public delegate void Change_VerrouEventHandler(object sender, bool p_blnVerrou);
        event Change_CommencerEventHandler Change_Commencer;
        public delegate void Change_CommencerEventHandler(object sender, bool p_blnCommencer);
        event Change_TerminerEventHandler Change_Terminer;
        public delegate void Change_TerminerEventHandler(object sender, bool p_blnTerminer);
        event Change_PlanifierEventHandler Change_Planifier;
        public delegate void Change_PlanifierEventHandler(object sender, bool p_blnPlanifier);
        event Change_Code_RessourceEventHandler Change_Code_Ressource;
        public delegate void Change_Code_RessourceEventHandler(object sender, eventCancelCodeLibelle e);
        event Change_Code_ActiviteEventHandler Change_Code_Activite;
        public delegate void Change_Code_ActiviteEventHandler(object sender, eventCancelCodeLibelle e);
        event ClickMarqueurEventHandler ClickMarqueur;
        public delegate void ClickMarqueurEventHandler(object sender, EventClickMarqueurTache e);


        event Actualise_AlerteEventHandler Actualise_Alerte;
        public delegate void Actualise_AlerteEventHandler(object sender, EventArgs e);

        void Actualise_Affichage(eTypeActualisation eType);
        bool Charger(AppLayer.ClaAppPlanning p_oPlanning, claAppGestionTache p_oDetail, eModeSaisie p_ModeSaisie);
        void Localiser(claBag p_oBag);
        bool Sauvegarder(AppLayer.ClaAppPlanning p_oPlanning, claAppGestionTache p_oDetail);
        void Raz_Controle();
        bool Alerte_Presente { get; }


        void Verrouiller(bool p_blnVerrou);
        void Mode_Affichage(claAppGestionModeAffichage p_oclaModeAffichage);

        void Control_Agencer();
    }
    #endregion

    #region Histogramme
    /// <summary>
    /// This is a value type, so assigning or passing it copies all four fields. A default instance
    /// has tacheId 0, an empty color and null strings.
    /// </summary>
    public struct DonneesBoutonNavigation
    {
        public long tacheId;
        public System.Drawing.Color couleur;
        public string libeleMachine;
        /// <summary>
        /// The start date is held as text, so its format is whatever the code filling it produces.
        /// </summary>
        public string dateDebut;
    }

    public enum EtatTache
    {
        /// <summary>
        /// NonCommencee is 0 and therefore the default state.
        /// </summary>
        NonCommencee,
        Commencee,
        Terminee
    }

    public enum eHistogramme_mode
    {
        /// <summary>
        /// Tout is 0 and therefore the default value; Groupe is 1 and Ressource is 2.
        /// </summary>
        Tout=0,
        Groupe,
            Ressource,
    }

    public enum eHistogramme_echelle
    {
        /// <summary>
        /// Numbering starts at 1, so a zero-initialized eHistogramme_echelle holds 0, which matches
        /// no member. Semaine is 2 and Mois is 3.
        /// </summary>
        Jour=1,
        Semaine,
        Mois
    }
    #endregion
}
namespace DirectPlanning.WinLayer
{
    #region Graphes
    public enum eGraphesTypes
    {
        /// <summary>
        /// Aucun is 0, so an uninitialized field of this type reads as Aucun.
        /// </summary>
        Aucun,
        AngularGauge,
        CartesianChart,
        GeoMap,
        PieChart,
        SolidGauge
    }

    /// <summary>
    /// Interface pour informer du changement d'état du graphe
    /// </summary>
    public interface IGraphe
    {
        /// <summary>
        /// Nested delegate, named from outside as IGraphe.UpdateGrapheEventHandler. It carries no
        /// arguments, so handlers must read the new state from the graph itself.
        /// </summary>
        public delegate void UpdateGrapheEventHandler();
        event UpdateGrapheEventHandler UpdateGraphe;
        

        claGraphiqueTitreType Titre { get; set; }

        bool AfficherLegendes { get; set; }


        bool AjouterSerie(LiveCharts.Definitions.Series.ISeriesView p_Serie);


        object AjouterValeurSerie(int p_numSerie, object p_valeur);

        /// <summary>
        /// Unlike the overload above, which takes an existing series view, this one receives a
        /// series type and a title and returns the created view.
        /// </summary>
        LiveCharts.Definitions.Series.ISeriesView AjouterSerie(eTypeGraphesSeries p_eTypeSerie, string p_strTitre, [System.Runtime.InteropServices.Optional] ref System.Type p_TypeDonnees);

        LiveCharts.Wpf.Axis AjouterAxeX();

        LiveCharts.Wpf.Axis AjouterAxeY();
    }

    /// <summary>
    /// Liste des series disponibles
    /// </summary>
    public enum eTypeGraphesSeries
    {
        /// <summary>
        /// Values are positional from 0, so inserting or reordering a member changes the number of
        /// every member after it.
        /// </summary>
        ColumnSeries,
        LineSeries,
        OhlcSeries,
        PieSeries,
        RowSeries,
        ScatterSeries,
        StackedAreaSeries,
        StackedRowSeries,
        StackedColumnSeries,

    }

    #endregion

    #region MonitorPlanification

    /// <summary>
    /// Every line and title is addressed by an int number passed to each member.
    /// </summary>
    public interface IVueCtlSubdivision
    {
        claTitre getTitre(int p_intNumTitre);
        int ScrollPadding();
        void Scroll_Vue(int p_intDelta);

        bool AjouteLigne(int p_intNumLigne, claLigneSubdivision p_Ligne);
        int GetDuree(int p_intNumLigne);
        /// <summary>
        /// Quantities are long while durations are int, in both getters and setters, so values must
        /// not be moved between the two without a conversion.
        /// </summary>
        long GetQuantite(int p_intNumLigne);
        long GetQuantitePrecedente(int p_intNumLigne);
        int GetDureePrecedente(int p_intNumLigne);
        long GetQuantiteRealisee(int p_intNumLigne);
        int GetDureeRealisee(int p_intNumLigne);
        void ActiveLigne(int p_intNumLigne, bool p_blnActive);
        void SetQuantite(int p_intNumLigne, long p_intQuantite);
        void SetDuree(int p_intNumLigne, int p_intDuree);
        void setTitre(int p_intNumTitre, string p_strTexte);
        void SelectionLigne(int p_intNumLigne);
        void SaisiePossible(int p_intNumLigne, bool p_Saisie);
    }

    #endregion
}
