/*
 * Edits ten configurable zones of one CONFIG_MARQUEUR row. Formulaire_Configurer stores the row,
 * localises the labels, prepares each Zp_ control and then loads each zone's label and type by
 * index 1 to 10. Formulaire_Saisie_Enregistrer later writes the same ten indexes back into that
 * row. Loading and saving both find the zones by the name "Zp_" plus the index and both read
 * _RowAnnexe, so Formulaire_Configurer must run first.
 */
#region USING

using System;
using System.Windows.Forms;

using Microsoft.VisualBasic;

using CalreVo.Controls;

using DirectPlanning.AppLayer;

#endregion



namespace DirectPlanning.WinLayer
{
    //-----------------------------------------------
    // Ceci est un formulaire de saisie standard au 
    // format donnée.
    //-----------------------------------------------
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmConfigMarqueurControles : frmDetailRoot
    {

        private CalreVo.Controls.VSTextBox[] _tab_txt_Controle = new VSTextBox[10];

        /// <summary>
        /// Row being edited, set only by Formulaire_Configurer; until then it is null and loading
        /// or saving would fail on it.
        /// </summary>
        dsConfigMarqueur0.CONFIG_MARQUEURRow _RowAnnexe;
        public frmConfigMarqueurControles()
        {

            //Cet appel est requis par le Concepteur Windows Form.
            InitializeComponent();

        }

        /// <summary>
        /// Hands the bag and planning to the base form with null as its third argument, so _oBag
        /// and _oPlanning are available to the methods below.
        /// </summary>
        public frmConfigMarqueurControles(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning,null)
        {

            // Cet appel est requis par le Concepteur Windows Form.
            InitializeComponent();

            // Grouper les adresses des controles.
            Formulaire_Grouper_Controles();
        }

        void Formulaire_Grouper_Controles()
        {

        }

        protected override void Formulaire_Localiser()
        {

            // The base localisation runs first, then the title, the buttons and the zone labels
            // are set here.
            base.Formulaire_Localiser();
            //---------------------------------------------------------
            //Formulaire
            //---------------------------------------------------------
            Text = _oBag.Local.GetText(Asy.Id_Res, "_#1558", "Configuration des zones configurables");

            //---------------------------------------------------------
            //Zone réservée au Panel du bas.
            //---------------------------------------------------------
            btn_OK.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1026", "OK");
            btn_Annuler.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0681", "Annuler");

            // Each zone label takes the zone number as the %1 argument, so Zp_3 becomes "Zone
            // configurable 3" when the default text is used.
            Zp_1.LabelNomZone = _oBag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", new string[] { Zp_1.Numero_Zone.ToString() });
            Zp_2.LabelNomZone = _oBag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", new string[] { Zp_2.Numero_Zone.ToString() });
            Zp_3.LabelNomZone = _oBag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", new string[] { Zp_3.Numero_Zone.ToString() });
            Zp_4.LabelNomZone = _oBag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", new string[] { Zp_4.Numero_Zone.ToString() });
            Zp_5.LabelNomZone = _oBag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", new string[] { Zp_5.Numero_Zone.ToString() });
            Zp_6.LabelNomZone = _oBag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", new string[] { Zp_6.Numero_Zone.ToString() });
            Zp_7.LabelNomZone = _oBag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", new string[] { Zp_7.Numero_Zone.ToString() });
            Zp_8.LabelNomZone = _oBag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", new string[] { Zp_8.Numero_Zone.ToString() });
            Zp_9.LabelNomZone = _oBag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", new string[] { Zp_9.Numero_Zone.ToString() });
            Zp_10.LabelNomZone = _oBag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", new string[] { Zp_10.Numero_Zone.ToString() });

        }

        /// <summary>
        /// Only the row is used here, and the method returns true every time.
        /// </summary>
        public bool Formulaire_Configurer(eModeSaisie p_Mode, dsConfigMarqueur0.CONFIG_MARQUEURRow p_RowAnnexe)
        {
            _RowAnnexe = p_RowAnnexe;
            Formulaire_Localiser();

            // Gives every zone the bag and planning, since the designer leaves each Planning null.
            Zp_1.Controle_Initialiser(_oBag, _oPlanning);
            Zp_2.Controle_Initialiser(_oBag, _oPlanning);
            Zp_3.Controle_Initialiser(_oBag, _oPlanning);
            Zp_4.Controle_Initialiser(_oBag, _oPlanning);
            Zp_5.Controle_Initialiser(_oBag, _oPlanning);
            Zp_6.Controle_Initialiser(_oBag, _oPlanning);
            Zp_7.Controle_Initialiser(_oBag, _oPlanning);
            Zp_8.Controle_Initialiser(_oBag, _oPlanning);
            Zp_9.Controle_Initialiser(_oBag, _oPlanning);
            Zp_10.Controle_Initialiser(_oBag, _oPlanning);

            // Every zone is tied to the same source element type, PARAMETRE_CONFIG_MARQUEUR.
            Zp_1.Element_Attache = eTypeElementSource.PARAMETRE_CONFIG_MARQUEUR;
            Zp_2.Element_Attache = eTypeElementSource.PARAMETRE_CONFIG_MARQUEUR;
            Zp_3.Element_Attache = eTypeElementSource.PARAMETRE_CONFIG_MARQUEUR;
            Zp_4.Element_Attache = eTypeElementSource.PARAMETRE_CONFIG_MARQUEUR;
            Zp_5.Element_Attache = eTypeElementSource.PARAMETRE_CONFIG_MARQUEUR;
            Zp_6.Element_Attache = eTypeElementSource.PARAMETRE_CONFIG_MARQUEUR;
            Zp_7.Element_Attache = eTypeElementSource.PARAMETRE_CONFIG_MARQUEUR;
            Zp_8.Element_Attache = eTypeElementSource.PARAMETRE_CONFIG_MARQUEUR;
            Zp_9.Element_Attache = eTypeElementSource.PARAMETRE_CONFIG_MARQUEUR;
            Zp_10.Element_Attache = eTypeElementSource.PARAMETRE_CONFIG_MARQUEUR;

            Zp_1.Focus();

            // Values are loaded only after the zones have been initialised and attached.
            Formulaire_Saisie_Charger();

            // Marks the form as loaded only once the values are in place.
            _FormulaireCharge = true;

            // The Suivant button stays hidden on this form.
            btn_Suivant.Visible = false;

            return true;
        }

        public void Formulaire_Saisie_Charger()
        {
            ctlZoneParametrable l_zp;
            for (int i = 1; i <= 10; i++)
            {
                // Finds the zone by its designer name; for i = 4 this is "Zp_4". A renamed control
                // makes the lookup return null and the next line throw.
                l_zp = (ctlZoneParametrable)Controls["Zp_" + i];

                l_zp.Text = _RowAnnexe.get_LABEL_PARAM(i);
                // The stored numeric type is cast straight to eNumTypeZone.
                l_zp.TypeDeZone = (eNumTypeZone)_RowAnnexe.get_TYPE_PARAM(i);
            }
        }

        //-----------------------------------------------------
        // Enregistre les données de saisie dans la ligne
        // annexe (_RowAnnexe).
        //-----------------------------------------------------
        protected override bool Formulaire_Saisie_Enregistrer(bool p_Confirmer)
        {

            //----------------------------------------------
            // Permet de "Forcer" l'enregistrement. Une 
            // constatation étant faite, alors si l'appelant 
            // pose un message, il force l'enregistrement.
            //----------------------------------------------
            if (p_Confirmer)
            {
                // A confirmed call returns at once and writes nothing into the row.
                return true;
            }

            ctlZoneParametrable l_zp;

            for (int i = 1; i <= 10; i++)
            {
                l_zp = (ctlZoneParametrable)Controls["Zp_" + i];

                // A label that is blank or only whitespace clears the zone: "  " is saved as ""
                // with type 0. Any other text is saved untrimmed, so " Poids" keeps its leading
                // space, and its type is stored as a short.
                if (!string.IsNullOrEmpty(l_zp.Text.Trim()))
                {
                    _RowAnnexe.set_LABEL_PARAM(i, l_zp.Text);
                    _RowAnnexe.set_TYPE_PARAM(i, (short)l_zp.TypeDeZone);
                }
                else
                {
                    _RowAnnexe.set_LABEL_PARAM(i, "");
                    _RowAnnexe.set_TYPE_PARAM(i, 0);
                }
            }

            // Saving reports success every time; no zone can make it return false.
            return true;
        }

    }
}
