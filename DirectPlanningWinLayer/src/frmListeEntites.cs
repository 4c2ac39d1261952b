/*
 * Lists, in a grid, the entities of one configured entity number, with extra display columns for
 * the configured parameter zones and the linked entities. Formulaire_Configurer must run before
 * the form is shown. It loads the entity configuration, then f_Datasets_Modifier builds a filtered
 * copy of the entity table in _dsSource, then Formulaire_Generer_ListeChamp lays out the columns,
 * and then the base class binds the grid. Add, edit, duplicate, delete and colour actions open
 * detail forms or management objects and write their results back into _dsSource rows.
 * _blnActualisePlanning records whether the caller should refresh its planning.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using Microsoft.VisualBasic.CompilerServices;
using CalreVo.Controls;
using CalreVo.Kernel;
using static DirectPlanning.WinLayer.My.Resources.Images;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// A list form derived from frmAdvListeRoot. Its grid shows the rows of
    /// _dsSource.Tables[_strMapping], which is a per-entity copy rather than the shared
    /// dsEntite.ENTITE table.
    /// </summary>
    [DesignerGenerated()]
    public class frmListeEntites : frmAdvListeRoot
    {
        /// <summary>
        /// Holds the designer components and is released in Dispose when disposing is true.
        /// </summary>
        private IContainer components;

        // La méthode substituée Dispose du formulaire pour nettoyer la liste des composants.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(frmListeEntites));
            pan_Bas.SuspendLayout();
            gri_Liste.BeginInit();
            SuspendLayout();
            // 
            // pan_Bas
            // 
            pan_Bas.Location = new Point(0, 550);
            pan_Bas.Size = new Size(853, 36);
            pan_Bas.TabIndex = 1;
            // 
            // btn_Fermer
            // 
            btn_Fermer.Location = new Point(1260, 7);
            // 
            // grf_Liste
            // 
            grf_Liste.BtnVisible = true;
            grf_Liste.Location = new Point(0, 61);
            grf_Liste.Size = new Size(853, 24);
            grf_Liste.TabIndex = 3;
            // 
            // gri_Liste
            // 
            gri_Liste.Location = new Point(0, 85);
            gri_Liste.Size = new Size(853, 465);
            gri_Liste.TabIndex = 0;
            // 
            // pnl_Filtres
            // 
            pnl_Filtres.Location = new Point(0, 31);
            pnl_Filtres.Size = new Size(853, 30);
            pnl_Filtres.TabIndex = 2;
            // 
            // frmListeEntites
            // 
            Affiche_Bouton_Colonnes = true;
            Affiche_Bouton_Couleur = true;
            Affiche_Bouton_Recherche_Taches = true;
            AutoScaleDimensions = new SizeF(6.0f, 13.0f);
            ClientSize = new Size(853, 612);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MinimumSize = new Size(800, 400);
            Name = "frmListeEntites";
            ShowIcon = true;
            Controls.SetChildIndex(pnl_Filtres, 0);
            Controls.SetChildIndex(grf_Liste, 0);
            Controls.SetChildIndex(pan_Bas, 0);
            Controls.SetChildIndex(gri_Liste, 0);
            pan_Bas.ResumeLayout(false);
            gri_Liste.EndInit();
            FormClosing += frmListeEntites_FormClosing;
            ResumeLayout(false);
            PerformLayout();

        }

        #region Déclaration

        /// <summary>
        /// The entity number being listed. It stays 0 from construction until Formulaire_Configurer
        /// sets it; Formulaire_Generer_Reference does nothing while it is 0.
        /// </summary>
        private int _intNumEntite;

        /// <summary>
        /// Configuration of the listed entity, replaced on every Formulaire_Configurer call. Its
        /// labels and types decide which SUP_DONNEE_PARAM_&lt;i&gt; columns exist and how they are
        /// filled.
        /// </summary>
        private claAppGestionConfigEntite _oclaConfigEntite = null;
        /// <summary>
        /// Management object used for deleting and colour actions. It starts read-only and is
        /// replaced by Action_Supprimer through Factory.
        /// </summary>
        private claAppGestionEntite _oclaGestionEntite;
        /// <summary>
        /// Set by any action that changed entities (delete, successful colour change, modified
        /// detail, or a child list that reported a change). It is exposed through
        /// Actualise_Planning.
        /// </summary>
        private bool _blnActualisePlanning;
        /// <summary>
        /// Maps a linked entity number to the grid position of its code column. Example: with one
        /// labelled parameter and active links 2 and 4, nCol starts at 3, the parameter takes 3,
        /// link 2 takes 4 and 5, and link 4 takes 6 and 7, giving {2:4, 4:6}.
        /// </summary>
        private SortedList<int, int> _tabIdxColonneCodes = new SortedList<int, int>();

        /// <summary>
        /// DataSet temporaire qui contiendra les données souhaitées de DsEntite.Entite dans le filtre
        /// </summary>
        private DataSet dsTemp = new DataSet("EntiteTemp");
        #endregion

        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        public frmListeEntites(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
            // The designer controls are created here, before the base-class fields below are set.
            InitializeComponent();
            _oBag = p_oBag;

            // Kept at 0 until Formulaire_Configurer receives the real entity number.
            _intNumEntite = 0;
            _strMapping = p_oPlanning.dsEntite.ENTITE.TableName;
            _ColumnIdx_Couleur = -1;
            // Provisional index; Formulaire_Generer_ListeChamp moves the code column to position 1
            // and sets this to 1.
            _IdxColonneCode = 0;
            _NomColonneCode = p_oPlanning.dsEntite.ENTITE.COD_ENTITEColumn.ColumnName;
            _blnAfficheBoutonOrdre = false;

            _blnGestionInactif = false;
            Affiche_Bouton_Colonnes = true;
            _strMappingInactif = "";

            _strFiltre = string.Empty;
            _strNomColonneFiltre = string.Empty;

            // Gestion de la sauvegarde des colonnes
            _eChapitreSauvegarde = eChapitreSysRegistre.RepertoireEntite;
            // The save key starts at ListeEntitesValeur1, and Formulaire_Configurer offsets it for
            // entity numbers above 1 so that each entity keeps its own column layout.
            _eSousChapitreSauvegarde = eSousChapitreSysRegistre_General.ListeEntites;
            _eCleSauvegarde = eCleSysRegistre_Liste_Colonnes.ListeEntitesValeur1;

            // Récupérer en mode ReadOnly
            _oclaGestionEntite = new claAppGestionEntite(_oBag, _oPlanning)
            {
                Lecture_Seule = true
            };
            // Routes the messages of the read-only management object to message boxes owned by
            // this form. The handlers are removed again when the object is replaced in
            // Action_Supprimer and when the form closes.
            f_AddHandlers(_oclaGestionEntite);

            _blnActualisePlanning = false;
        }

        #region Propriété

        /// <summary>
        /// True once this form, or a list opened from it, changed entity data, so the caller can
        /// decide to refresh the planning.
        /// </summary>
        public bool Actualise_Planning
        {
            get
            {
                return _blnActualisePlanning;
            }
        }

        #endregion

        ///<summary>
        /// Configurer le formulaire en fonction du mode en cour, de la modalebillété et des droits
        /// </summary>
        public bool Formulaire_Configurer(eModeSaisie p_Mode, int p_NumEntite)
        {
            // Unbinds the grid and disposes the previous view so that a second configuration
            // starts from an empty binding.
            gri_Liste.DataSource = null;
            if (_dv_Liste is object)
            {
                _dv_Liste.Dispose();
                _dv_Liste = null;
            }

            // Must be set before the save key, the permanent filter and the column generation
            // below, which all read it.
            _intNumEntite = p_NumEntite;

            // Gestion de la sauvegarde des colonnes
            // (Voir Formulaire_Charger pour le détail)
            if (_intNumEntite > 1)
            {
                // Offsets the registry key by entity number. For example, entity 3 gives
                // ListeEntitesValeur1 + 2, while entity 1 keeps the constructor value.
                _eCleSauvegarde = eCleSysRegistre_Liste_Colonnes.ListeEntitesValeur1 + _intNumEntite - 1;
            }

            _strTri = _oPlanning.dsEntite.ENTITE.COD_ENTITEColumn.ColumnName;
            // Restricts the copied rows to this entity number. For p_NumEntite 3 the filter reads
            // "<NUM_ENTITE column> = 3".
            _strFiltrePermanent = _oPlanning.dsEntite.ENTITE.NUM_ENTITEColumn.ColumnName + " = " + p_NumEntite.ToString();

            // A filter column already given by the caller (through Colonne_Filtrage) is kept;
            // otherwise filtering defaults to the code column.
            if (string.IsNullOrEmpty(_strNomColonneFiltre))
                _strNomColonneFiltre = _oPlanning.dsEntite.ENTITE.COD_ENTITEColumn.ColumnName;

            // Cleared while the data and columns are rebuilt, and set again only after the grid
            // initialisation succeeds.
            _blnFormulaireCharger = false;

            // Récup de la ConfigEntité associé à cette liste
            f_RemoveHandlers(_oclaConfigEntite);
            _oclaConfigEntite = null;
            // Handlers were detached from the previous configuration just above. If no
            // configuration exists for this number, configuration stops and returns false.
            if (!claAppGestionConfigEntite.Factory(_oPlanning, p_NumEntite, ref _oclaConfigEntite))
            {
                return false;
            }
            f_AddHandlers(_oclaConfigEntite);

            // Titre
            this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2255", "Liste des entités '%1'", new[] { _oclaConfigEntite.Enregistrement.LABEL_ENTITE });
            // Builds _dsSource with its SUP_DONNEE_PARAM_<i> columns before the column list is
            // generated and the grid is initialised, so both see the extra columns.
            f_Datasets_Modifier(ref _oclaConfigEntite);
            Formulaire_Initialiser();
            // Each step below returns false on failure, which leaves _blnFormulaireCharger false.
            if (!Formulaire_Generer_ListeChamp())
            {
                return false;
            }

            // Reads the saved column layout under the key chosen above, after the default layout
            // has been generated.
            f_Lecture_Colonne_Registre();

            if (!Formulaire_Initialiser_Grille())
            {
                return false;
            }

            _blnFormulaireCharger = true;

            // The base configuration runs only once the grid is ready. Users without the
            // ePUTraceur role are then switched to consultation mode.
            if (!base.Formulaire_Configurer(p_Mode))
            {
                return false;
            }

            // Si pas le droit de création ou de modification, on ne peut que visualiser
            if (!_oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.ePUTraceur))
                Mode_Consultation();

            return true;
        }

        /// <summary>
        /// Génération de la liste des champs
        /// </summary>
        protected override bool Formulaire_Generer_ListeChamp()
        {
            // Cleared because the method runs again on each configuration, and SortedList.Add
            // throws on a duplicate key.
            _tabIdxColonneCodes.Clear();

            if (base.Formulaire_Generer_ListeChamp())
            {
                // Table des colonnes à voir 
                // ici on commence a configurer les colonnes dans le bon ordre

                // Couleur
                Colonne oColonne = _tabListeColonnes.Find(_oPlanning.dsEntite.ENTITE.COULEURColumn.ColumnName);
                // The colour column comes first: it has no title, a fixed width of 50 and its
                // value hidden, so only the colour swatch is displayed.
                oColonne.strTitre = "";
                oColonne.blnVisible = true;
                oColonne.blnModifiable = false;
                oColonne.typType = typeof(int);
                oColonne.blnValeurVisible = false;
                oColonne.intWidth = 50;
                _ColumnIdx_Couleur = 0;
                _tabListeColonnes.Set_Ordre_Colonne(oColonne, 0);

                // Code et libellé
                claAppGestionConfigEntite oConfigEntite = null;
                // Loads a second instance of the same configuration into a local variable to read
                // the code and label titles and the parameter and link settings.
                if (!claAppGestionConfigEntite.Factory(_oPlanning, _intNumEntite, ref oConfigEntite))
                {
                    return false;
                }
                f_AddHandlers(_oclaConfigEntite);

                // Numéro d'entité
                oColonne = _tabListeColonnes.Find(_oPlanning.dsEntite.ENTITE.NUM_ENTITEColumn.ColumnName);
                // The entity-number column is never offered, because every row shares the same
                // number through the permanent filter.
                oColonne.blnVisualisable = false;

                oColonne = _tabListeColonnes.Find(_oPlanning.dsEntite.ENTITE.COD_ENTITEColumn.ColumnName);
                oColonne.strTitre = oConfigEntite.Enregistrement.LABEL_COD_ENTITE;
                oColonne.intWidth = 90;
                oColonne.blnModifiable = false;
                oColonne.blnAutoSize = false;
                // The code column is placed at position 1, and Action_ref_Calendrier reads the
                // current code from this index.
                _IdxColonneCode = 1;
                _tabListeColonnes.Set_Ordre_Colonne(oColonne, 1);
                oColonne.blnVisible = true;

                // Libellé 
                oColonne = _tabListeColonnes.Find(_oPlanning.dsEntite.ENTITE.LIB_ENTITEColumn.ColumnName);
                oColonne.strTitre = oConfigEntite.Enregistrement.LABEL_LIB_ENTITE;
                oColonne.intWidth = 150;
                oColonne.blnModifiable = false;
                oColonne.blnAutoSize = true;
                _tabListeColonnes.Set_Ordre_Colonne(oColonne, 2);
                oColonne.blnVisible = true;

                // The next free column position after colour, code and label.
                var nCol = 3;
                if (oConfigEntite.EstCharger)
                {
                    // Gestion des zones associées
                    for (int i = 1; i <= 10; i++)
                    {
                        // The raw parameter column is always hidden; only its SUP_ display
                        // counterpart can be shown.
                        var nom = _oPlanning.dsEntite.ENTITE.DONNEE_PARAM_1Column.ColumnName.Replace_Format_LastInt(i.ToString());
                        oColonne = _tabListeColonnes.Find(nom);
                        oColonne.blnVisualisable = false;
                        oColonne.blnVisible = false;
                        oColonne = _tabListeColonnes.Find("SUP_" + nom);
                        // The SUP_ column for a parameter may be absent from the list, in which
                        // case the parameter is skipped.
                        if (oColonne is object)
                        {
                            // Titre
                            oColonne.strTitre = oConfigEntite.get_Libelle_Parametre(i);
                            // A parameter with a blank label is hidden. A labelled one gets the
                            // next position, a width of 115, and a type and format derived from
                            // its zone type; zero values are hidden.
                            if (oColonne.strTitre.Trim().Length > 0)
                            {
                                oColonne.blnVisible = true;
                                oColonne.blnAutoSize = false;
                                oColonne.intWidth = 115;
                                _tabListeColonnes.Set_Ordre_Colonne(oColonne, nCol);
                                ++nCol;

                                // Type
                                oColonne.blnVisualisable = true;
                                oColonne.typType = base.f_SetTypeZone((eNumTypeZone)oConfigEntite.Enregistrement.get_TYPE_PARAM(i));
                                oColonne.ZeroValue = eTextBoxZero.ZeroYesHide;
                                oColonne.StringFormat = base.f_SetFormatZone((eNumTypeZone)oConfigEntite.Enregistrement.get_TYPE_PARAM(i));
                            }
                            else
                            {
                                oColonne.blnVisualisable = false;
                            }
                        }
                    }

                    // Gestion Entité liée
                    for (int i = 1; i <= 9; i++)
                    {
                        // Both columns of a link are hidden when the link is inactive or when its
                        // configuration cannot be loaded.
                        if (oConfigEntite.get_Liaison_Active(i))
                        {
                            claAppGestionConfigEntite oConfigEntiteLiee = null;

                            // The per-link code column name is built by Replace_Format_LastInt
                            // from the COD_ENTITE_LIEE_1 column name.
                            var codee = _oPlanning.dsEntite.ENTITE.COD_ENTITE_LIEE_1Column.ColumnName.Replace_Format_LastInt(i.ToString());
                            // The linked configuration is looked up by link index i, which is used
                            // here as the entity number.
                            if (claAppGestionConfigEntite.Factory(_oPlanning, i, ref oConfigEntiteLiee))
                            {
                                oColonne = _tabListeColonnes.Find(codee);
                                oColonne.strTitre = oConfigEntiteLiee.Enregistrement.LABEL_COD_ENTITE;
                                Graphics oGraphics = CreateGraphics();
                                // The width fits the header text plus 15 pixels. For example, a
                                // measured title width of 62.4 gives round(77.4) = 77.
                                oColonne.intWidth = (int)Math.Round((double)(oGraphics.MeasureString(oColonne.strTitre, gri_Liste.HeaderFont).Width + 15f));
                                oColonne.blnModifiable = true;
                                oColonne.blnAutoSize = false;
                                _tabListeColonnes.Set_Ordre_Colonne(oColonne, nCol);
                                oColonne.blnVisible = true;
                                oColonne.blnVisualisable = true;
                                // Records where this link's code column sits, and nCol then moves
                                // on to the label column.
                                _tabIdxColonneCodes.Add(i, nCol);
                                ++nCol;

                                // Libellés 

                                oColonne = _tabListeColonnes.Find(_oPlanning.dsEntite.ENTITE.Columns["SUP_LIB_ENTITE_" + i.ToString()].ColumnName);
                                oColonne.strTitre = oConfigEntiteLiee.Enregistrement.LABEL_LIB_ENTITE;
                                oColonne.intWidth = 110;
                                oColonne.blnModifiable = true;
                                oColonne.blnAutoSize = false;
                                _tabListeColonnes.Set_Ordre_Colonne(oColonne, nCol);
                                oColonne.blnVisible = true;
                                oColonne.blnVisualisable = true;
                                ++nCol;
                                // The Graphics object is created per link and disposed after both
                                // columns are set.
                                oGraphics.Dispose();
                            }
                            else
                            {
                                // When the link is active but its configuration is missing, both
                                // its columns are still made non-viewable.
                                oColonne = _tabListeColonnes.Find(codee);
                                oColonne.blnVisualisable = false;
                                oColonne = _tabListeColonnes.Find(_oPlanning.dsEntite.ENTITE.SUP_LIB_ENTITE_1Column.ColumnName.Replace_Format_LastInt(i.ToString()));
                                oColonne.blnVisualisable = false;
                            }
                        }
                        else
                        {
                            oColonne = _tabListeColonnes.Find(_oPlanning.dsEntite.ENTITE.COD_ENTITE_LIEE_1Column.ColumnName.Replace_Format_LastInt(i.ToString()));
                            oColonne.blnVisualisable = false;
                            oColonne = _tabListeColonnes.Find(_oPlanning.dsEntite.ENTITE.SUP_LIB_ENTITE_1Column.ColumnName.Replace_Format_LastInt(i.ToString()));
                            oColonne.blnVisualisable = false;
                        }
                    }


                    // Colonnes Invisible
                    oColonne = _tabListeColonnes.Find(_oPlanning.dsEntite.ENTITE.MEMO_ENTITEColumn.ColumnName);
                    // The memo column is never offered in the list.
                    oColonne.blnVisualisable = false;
                }
 
                // Detaches the message handlers from the form's current configuration object.
                f_RemoveHandlers(_oclaConfigEntite);
            }
            else
            {
                return false;
            }

            // Sums the widths of viewable columns to size the form. For example, 50 + 90 + 150 =
            // 290 gives Width 320; if the total is not less than the primary screen width, the
            // form takes the screen width.
            int totWidth = 0;
            int i1 = 0;
            int loopTo = _tabListeColonnes.Count(false) - 1;
            for (i1 = 0; i1 <= loopTo; i1++)
            {
                if (_tabListeColonnes.Item(i1).blnVisualisable)
                    totWidth += _tabListeColonnes.Item(i1).intWidth;
            }
            if (totWidth < Screen.PrimaryScreen.Bounds.Size.Width)
                Width = 30 + totWidth;
            else
                Width = Screen.PrimaryScreen.Bounds.Size.Width;

            return true;
        }

        /// <summary>
        /// Est appelé à la fin du chargement de la grille.
        /// </summary>
        public override bool Formulaire_Charger_Grille(bool p_blnRefresh = true)
        {
            // Collects the indices of the labelled parameters and their types once, instead of
            // once per row.
            var liste = new List<int>();
            // Eleven slots so that parameter numbers 1 to 10 index the array directly; slot 0 is
            // unused.
            eNumTypeZone[] octype = new eNumTypeZone[11];
            for (int i = 1; i <= 10; i++)
            {
                if (_oclaConfigEntite.get_Libelle_Parametre(i).ToString().Trim().Length > 0)
                {
                    liste.Add(i);
                    octype[i] = _oclaConfigEntite.get_Type_Parametre(i);
                }
            }
            // Fills the SUP_DONNEE_PARAM_<i> display values of every copied row before the base
            // class refreshes the grid.
            foreach (DataRow oExistanteRow in _dsSource.Tables[_strMapping].Rows)
            {
                claAppGestionEntite oEntite = null;

                // A row whose entity cannot be loaded by configuration number and code keeps its
                // current display values.
                if (claAppGestionEntite.Factory(_oPlanning, (int)_oclaConfigEntite.Numero, (string)oExistanteRow[_oPlanning.dsEntite.ENTITE.COD_ENTITEColumn.ColumnName], ref oEntite))
                {
                    foreach (int i in liste)
                    {
                        var nom = _oPlanning.dsEntite.ENTITE.DONNEE_PARAM_1Column.ColumnName.Replace_Format_LastInt(i.ToString());

                        // Sets the default display value first. Combo and formula zones with a
                        // function number above 0 then overwrite it below.
                        oExistanteRow["SUP_DONNEE_PARAM_" + i.ToString()] = claDataZoneParametrable.GetDataDefaut(octype[i], (string)oExistanteRow[nom], false);
                        {
                            // Cas particulier des zones de type combo ou formule 
                            claTypeParamComplexe oTypeParam = new claTypeParamComplexe((long)octype[i]);

                            if (oTypeParam.TypeZone == eNumTypeZone.Combo)
                            {
                                if (oTypeParam.NumFonction > 0)
                                {
                                    object[] paramArray = new object[] { oEntite, claDataZoneParametrable.GetDataDefaut(octype[i], (string)oExistanteRow[nom], false) };
                                    // For a combo zone the compiled function receives the entity
                                    // and the default value, and its return value becomes the
                                    // display value.
                                    oExistanteRow["SUP_DONNEE_PARAM_" + i.ToString()] = _oPlanning.Compilateur.ExecuteMethode(oTypeParam.NumFonction, paramArray);
                                }
                            }
                            else if (oTypeParam.TypeZone == eNumTypeZone.Formule)
                            {
                                if (oTypeParam.NumFonction > 0)
                                {
                                    bool blnRetour = false;
                                    string strValeur1 = string.Empty;
                                    string strValeur2 = string.Empty;
                                    string strValeur3 = string.Empty;
                                    // Slots 2 to 4 carry the three text arguments; slot 1 is the
                                    // boolean argument.
                                    object[] paramArray = new object[] { oEntite, blnRetour, strValeur1, strValeur2, strValeur3 };
                                    _oPlanning.Compilateur.ExecuteMethode(oTypeParam.NumFonction, paramArray);
                                    // The display value is the text found in slots 3 and 4 after
                                    // the call, joined by a space. A null slot contributes
                                    // nothing, so "A" and null give "A ".
                                    oExistanteRow["SUP_DONNEE_PARAM_" + i.ToString()] = paramArray[3]?.ToString() + " " + paramArray[4]?.ToString();
                                }
                            }
                        }
                    }
                }
            }

            // The base class reloads the grid only after every display value has been set.
            return base.Formulaire_Charger_Grille(p_blnRefresh);
        }

        #region Gestion SUP_LIB_ENTITE_<i>

        /// <summary>
        /// Renseigne la colonne SUP_LIB_ENTITE_<i> de la table via l'intermédiaire de la ligne en fonction de 
        /// COD_ENTITE_LIEE_<i> associé.
        /// COD_ENTITE_LIEE_1 (Ex : C00) renvoi _dsPlanning.Tables("ENTITE").Select("COD_ENTITE = " + COD_ENTITE_LIEE_1,
        ///                                                                     DataViewRowState.CurrentRows)(0).Item(
        ///                                                                         _dsPlanning.ENTITE.LIB_ENTITEColumn)
        /// </summary>
        /// <param name="p_Row">Ligne dont on souhaite renseigner les libellés</param>
        /// <param name="p_intEntite"></param>
        public void SUP_LIB_ENTITE(ref DataRow p_Row, int p_intEntite)
        {
            string strCOD_ENTITE_LIEE;
            string strSUP_LIB_ENTITE;

            // Names of the code column and label column for link p_intEntite.
            strCOD_ENTITE_LIEE = _oPlanning.dsEntite.ENTITE.COD_ENTITE_LIEE_1Column.ColumnName.Replace_Format_LastInt(p_intEntite.ToString());
            strSUP_LIB_ENTITE = _oPlanning.dsEntite.ENTITE.SUP_LIB_ENTITE_1Column.ColumnName.Replace_Format_LastInt(p_intEntite.ToString());
            // A DBNull code fails the string cast, and a code with no matching entity makes index
            // 0 out of range. Both cases end in the catch, which writes an empty label.
            try // S'il n'y a pas de LIB_ENTITE correspondant
            {
                string intCodeTemp = (string)p_Row[strCOD_ENTITE_LIEE];
                if (intCodeTemp is object && intCodeTemp.Trim().Length > 0)
                {
                    // Looks up the label in the shared entity table, by link number and quoted
                    // code, among current rows only.
                    p_Row[strSUP_LIB_ENTITE] = _oPlanning.dsEntite.ENTITE.Select(_oPlanning.dsEntite.ENTITE.NUM_ENTITEColumn.ColumnName + " = " + p_intEntite.ToString() + " AND " + _oPlanning.dsEntite.ENTITE.COD_ENTITEColumn.ColumnName + " = " + SqlTools.PrepareString(intCodeTemp, true), "", DataViewRowState.CurrentRows)[0][_oPlanning.dsEntite.ENTITE.LIB_ENTITEColumn.ColumnName];
                }
                else
                {
                    p_Row[strSUP_LIB_ENTITE] = string.Empty;
                }
            }
            catch (Exception)
            {
                // Any failure leaves the label empty rather than stopping the caller.
                p_Row[strSUP_LIB_ENTITE] = string.Empty;
            }
        }

        #endregion

        /// <summary>
        /// Gestion de la présentation de la liste
        /// </summary>
        protected override void Formulaire_Localiser()
        {
            // Only the base localisation runs.
            base.Formulaire_Localiser();
        }

        /// <summary>
        /// Aucune action
        /// </summary>
        protected override bool Formulaire_Generer_Action()
        {
            // No actions are added to this list.
            return true;
        }

        /// <summary>
        /// Génération des références vers les entités liées
        /// </summary>
        protected override bool Formulaire_Generer_Reference()
        {
            claAppGestionConfigEntite oConfigEntite = null;
            claAppGestionConfigEntite oConfigEntiteLiee = null;

            // Reference buttons are built only once an entity number is set and its configuration
            // loads.
            if (_intNumEntite > 0 && claAppGestionConfigEntite.Factory(_oPlanning, _intNumEntite, ref oConfigEntite))
            {
                f_AddHandlers(oConfigEntite);
                // Only entity numbers above the listed one are checked. For example, entity 7
                // checks 8 and 9, and entity 9 checks none.
                for (int i = _intNumEntite + 1; i <= 9; i++)
                {
                    if (claAppGestionConfigEntite.Factory(_oPlanning, i, ref oConfigEntiteLiee))
                    {
                        f_AddHandlers(oConfigEntiteLiee);
                        // The flag column named after the listed entity number tells whether
                        // entity i links to it.
                        string nom = _oPlanning.dsConfigEntite.CONFIG_ENTITE.FLAG_LIAISON_ENTITE_1Column.ColumnName.Replace_Format_LastInt(_intNumEntite.ToString());
                        // A set flag adds a reference button that opens entity i's list filtered
                        // on the current row's code.
                        if ((bool)((DataRow)oConfigEntiteLiee.Enregistrement)[nom])
                        {
                            switch (i)
                            {
                                case 1:
                                    {
                                        // The lambdas ignore the sender and the event arguments
                                        // and call the fixed-number wrapper.
                                        Formulaire_Ajoute_Reference(oConfigEntiteLiee.Enregistrement.LABEL_ENTITE, Box_Green2_16, (_, __) => Action_ref_Calendrier_1());
                                        break;
                                    }

                                case 2:
                                    {
                                        Formulaire_Ajoute_Reference(oConfigEntiteLiee.Enregistrement.LABEL_ENTITE, Box_Green2_16, (_, __) => Action_ref_Calendrier_2());
                                        break;
                                    }

                                case 3:
                                    {
                                        Formulaire_Ajoute_Reference(oConfigEntiteLiee.Enregistrement.LABEL_ENTITE, Box_Green2_16, (_, __) => Action_ref_Calendrier_3());
                                        break;
                                    }

                                case 4:
                                    {
                                        Formulaire_Ajoute_Reference(oConfigEntiteLiee.Enregistrement.LABEL_ENTITE, Box_Green2_16, (_, __) => Action_ref_Calendrier_4());
                                        break;
                                    }

                                case 5:
                                    {
                                        Formulaire_Ajoute_Reference(oConfigEntiteLiee.Enregistrement.LABEL_ENTITE, Box_Green2_16, (_, __) => Action_ref_Calendrier_5());
                                        break;
                                    }

                                case 6:
                                    {
                                        Formulaire_Ajoute_Reference(oConfigEntiteLiee.Enregistrement.LABEL_ENTITE, Box_Green2_16, (_, __) => Action_ref_Calendrier_6());
                                        break;
                                    }

                                case 7:
                                    {
                                        Formulaire_Ajoute_Reference(oConfigEntiteLiee.Enregistrement.LABEL_ENTITE, Box_Green2_16, (_, __) => Action_ref_Calendrier_7());
                                        break;
                                    }

                                case 8:
                                    {
                                        Formulaire_Ajoute_Reference(oConfigEntiteLiee.Enregistrement.LABEL_ENTITE, Box_Green2_16, (_, __) => Action_ref_Calendrier_8());
                                        break;
                                    }

                                case 9:
                                    {
                                        Formulaire_Ajoute_Reference(oConfigEntiteLiee.Enregistrement.LABEL_ENTITE, Box_Green2_16, (_, __) => Action_ref_Calendrier_9());
                                        break;
                                    }
                            }
                        }

                        // Handlers are detached from each linked configuration once it has been
                        // checked.
                        f_RemoveHandlers(oConfigEntiteLiee);
                    }
                }

                f_RemoveHandlers(oConfigEntite);
            }

            return true;
            
        }

        /// <summary>
        /// Modifier la ligne courante
        /// </summary>
        protected override void Action_Modifier(bool p_Dupliquer, object p_Code)
        {
            frmDetailEntite ofrmDetail;
            DataRow[] tabRow;

            // The detail form's linked-entity change event keeps the label columns of this list in
            // step with the detail form; it is unsubscribed before disposal.
            ofrmDetail = new frmDetailEntite(_oBag, _oPlanning, this, new claPaletteDP());
            ofrmDetail.Modification_Entite_Liee += Action_Modification_Entite_Liee;

            // Consultation mode takes precedence over duplication, which takes precedence over
            // modification.
            if (_blnModeConsultation)
            {
                ofrmDetail.Formulaire_Configurer(eModeSaisie.Consultation, _intNumEntite, (string)p_Code);
            }
            else if (p_Dupliquer)
            {
                ofrmDetail.Formulaire_Configurer(eModeSaisie.Duplication, _intNumEntite, (string)p_Code);
            }
            else
            {
                ofrmDetail.Formulaire_Configurer(eModeSaisie.Modification, _intNumEntite, (string)p_Code);
            }

            // Rows in _dsSource change only when the dialog returns OK.
            if (ofrmDetail.ShowDialog(this) == DialogResult.OK)
            {
                _SaisieEnregistree = true;

                if (p_Dupliquer)
                {
                    // A duplicate becomes a new row built from the saved record's values, after
                    // which its labelled parameters are copied in raw and display form.
                    var row = _dsSource.Tables[_strMapping].Rows.Add(ofrmDetail.ClasseGestion.Enregistrement.ItemArray);

                    // Mise à jour des  COD_ENTITE_LIEE_<i> et SUP_LIB_ENTITE_<i>
                    for (int i = 1; i <= 10; i++)
                    {
                        if (_oclaConfigEntite.Enregistrement.get_LABEL_PARAM(i).Trim().Length > 0)
                        {
                            var nom = _oPlanning.dsEntite.ENTITE.DONNEE_PARAM_1Column.ColumnName.Replace_Format_LastInt(i.ToString());
                            row[nom] = ofrmDetail.ClasseGestion.get_Parametre(i);
                            row["SUP_DONNEE_PARAM_"+ i.ToString()] = claDataZoneParametrable.GetDataDefaut(_oclaConfigEntite.get_Type_Parametre(i), ofrmDetail.ClasseGestion.get_Parametre(i), false);
                        }
                    }
                }
                else
                {
                    // Finds the edited row by code and entity number among current rows. It is
                    // updated only when exactly one row matches.
                    tabRow = _dsSource.Tables[_strMapping].Select(_oPlanning.dsEntite.ENTITE.COD_ENTITEColumn.ColumnName + " = " + SqlTools.PrepareString(ofrmDetail.ClasseGestion.Code, true) + " AND " + _oPlanning.dsEntite.ENTITE.NUM_ENTITEColumn.ColumnName + " = " + _intNumEntite.ToString(), "", DataViewRowState.CurrentRows);

                    if (tabRow.Length == 1)
                    {
                        // Mise à jour des libelles COD_ENTITE_LIEE_<i> et SUP_LIB_ENTITE_<i>
                        tabRow[0][_oPlanning.dsEntite.ENTITE.LIB_ENTITEColumn.ColumnName] = ofrmDetail.ClasseGestion.Enregistrement.LIB_ENTITE;
                        tabRow[0][_oPlanning.dsEntite.ENTITE.COULEURColumn.ColumnName] = ofrmDetail.ClasseGestion.Enregistrement.COULEUR;
                        // Copies the nine link codes and their labels from the saved record.
                        for (int i = 1; i <= 9; i++)
                        {
                            var nom = _oPlanning.dsEntite.ENTITE.COD_ENTITE_LIEE_1Column.ColumnName.Replace_Format_LastInt(i.ToString());
                            tabRow[0][nom] = ofrmDetail.ClasseGestion.get_Code_Entite_Liee(i);
                            tabRow[0]["SUP_LIB_ENTITE_" + i.ToString()] = ofrmDetail.ClasseGestion.Enregistrement["SUP_LIB_ENTITE_" + i.ToString()];
                        }

                        // Mise à jour des Parametres COD_ENTITE_LIEE_<i> et SUP_LIB_ENTITE_<i>
                        for (int i = 1; i <= 10; i++)
                        {
                            if (_oclaConfigEntite.Enregistrement.get_LABEL_PARAM(i).Trim().Length > 0)
                            {
                                var nom = _oPlanning.dsEntite.ENTITE.DONNEE_PARAM_1Column.ColumnName.Replace_Format_LastInt(i.ToString());
                                // The raw column receives the value converted by SetData. The
                                // display column receives the parameter itself, or the type
                                // default computed from "" when the parameter is null.
                                tabRow[0][nom] = claDataZoneParametrable.SetData(_oclaConfigEntite.get_Type_Parametre(i), ofrmDetail.ClasseGestion.get_Parametre(i));
                                object objTemp = ofrmDetail.ClasseGestion.get_Parametre(i);
                                if (objTemp is object)
                                {
                                    tabRow[0]["SUP_DONNEE_PARAM_" + i.ToString()] = objTemp;
                                }
                                else
                                {
                                    tabRow[0]["SUP_DONNEE_PARAM_" + i.ToString()] = claDataZoneParametrable.GetDataDefaut(_oclaConfigEntite.get_Type_Parametre(i), "", false);
                                }
                            }
                        }
                    }
                }
            }

            // Annuler runs on every path, whether or not the dialog returned OK.
            ofrmDetail.ClasseGestion.Annuler();
            // The detail form decides whether the planning needs refreshing.
            if (ofrmDetail.Donnees_Modifiees)
            {
                _blnActualisePlanning = true;
            }

            ofrmDetail.ClasseGestion.Decharger();
            gri_Liste.Refresh();
            // Unsubscribes the handler so the disposed detail form no longer references this list.
            ofrmDetail.Modification_Entite_Liee -= Action_Modification_Entite_Liee;
            ofrmDetail.Dispose();
            ofrmDetail = null;
        }

        /// <summary>
        /// Créer un nouvelle entité
        /// </summary>
        protected override void Action_Nouveau()
        {
            int i;
            frmDetailEntite ofrmDetail;
            DataRow[] removedRows;
            DataRow newRow;

            // The Nouvelle_Entite event lets the detail form add the row while it saves; see
            // Action_Nouvelle_Entite.
            ofrmDetail = new frmDetailEntite(_oBag, _oPlanning, this, new claPaletteDP());
            ofrmDetail.Nouvelle_Entite += Action_Nouvelle_Entite;

            // Without a loaded configuration an error is shown and the list closes.
            if (_oclaConfigEntite is null || !_oclaConfigEntite.EstCharger)
            {
                MessageBox.Show(_oBag.Local.GetText(Asy.Id_Res, "_#3777", "La configuration de l'entité n'a pas été trouvée.%/Veuillez contacter le support."), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }

            // When this list is filtered on a link, the new entity is forced to that link's code
            // and number.
            if (_strFiltre is object && _strNomColonneFiltre is object && _strFiltre.Trim().Length > 0 && _strNomColonneFiltre.Trim().Length > 0)
            {
                ofrmDetail.Cod_Liaison_Force = _strFiltre;
                // The link number is the last character of the filter column name. For example, a
                // name ending in 3 gives 3, and only one digit is read.
                ofrmDetail.Num_Liaison_Force = int.Parse( _strNomColonneFiltre.Substring(_strNomColonneFiltre.Length -1, 1));
            }

            ofrmDetail.Formulaire_Configurer(eModeSaisie.Ajout, _intNumEntite, "");
            if (ofrmDetail.ShowDialog(this) == DialogResult.OK)
            {
                // An OK result without a loaded management object is reported as an error, and the
                // method returns at once.
                if (ofrmDetail.ClasseGestion is null || !ofrmDetail.ClasseGestion.EstCharger)
                {
                    MessageBox.Show(_oBag.Local.GetText(Asy.Id_Res, "_#3778", "Une erreur s'est produite lors de l'ajout de l'entité.%/Veuillez contacter le support."), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    // The row may already exist because Action_Nouvelle_Entite added it during the
                    // save. In that case it is reused instead of being added a second time.
                    removedRows = _dsSource.Tables[_strMapping].Select(_oPlanning.dsEntite.ENTITE.COD_ENTITEColumn.ColumnName + " = " + SqlTools.PrepareString(ofrmDetail.ClasseGestion.Enregistrement.COD_ENTITE, true) + " AND " + _oPlanning.dsEntite.ENTITE.NUM_ENTITEColumn.ColumnName + " = " + _intNumEntite.ToString(), "", DataViewRowState.CurrentRows);
                    if (removedRows.Length == 0)
                    {
                        gri_Liste.DataSource = null; // comme dans Action_Nouvelle_Entite
                        newRow = _dsSource.Tables[_strMapping].Rows.Add(ofrmDetail.ClasseGestion.Enregistrement.ItemArray);
                    }
                    else
                    {
                        newRow = removedRows[0];
                    }

                    // Mise à jour des Parametres COD_ENTITE_LIEE_<i> et SUP_LIB_ENTITE_<i>
                    for (i = 1; i <= 10; i++)
                    {
                        if (_oclaConfigEntite.Enregistrement.get_LABEL_PARAM(i).Trim().Length > 0)
                        {
                            var nom = _oPlanning.dsEntite.ENTITE.DONNEE_PARAM_1Column.ColumnName.Replace_Format_LastInt(i.ToString());
                            // A null parameter stores an empty string in the raw column.
                            if (ofrmDetail.ClasseGestion.get_Parametre(i) is object)
                            {
                                newRow[nom] = claDataZoneParametrable.SetData(_oclaConfigEntite.get_Type_Parametre(i), ofrmDetail.ClasseGestion.get_Parametre(i));
                            }
                            else
                            {
                                newRow[nom] = string.Empty;
                            }

                            // The display column is recomputed from the parameter, whether or not
                            // it is null.
                            newRow["SUP_DONNEE_PARAM_" + i.ToString()] = claDataZoneParametrable.GetDataDefaut(_oclaConfigEntite.get_Type_Parametre(i), ofrmDetail.ClasseGestion.get_Parametre(i), false);
                        }
                    }
                }
            }

            // ClasseGestion may be null after the dialog, hence the check before Annuler and
            // Decharger.
            if (ofrmDetail.ClasseGestion is object)
            {
                ofrmDetail.ClasseGestion.Annuler();
                ofrmDetail.ClasseGestion.Decharger();
            }

            ofrmDetail.Nouvelle_Entite -= Action_Nouvelle_Entite;
            ofrmDetail.Dispose();
            ofrmDetail = null;
        }

        /// <summary>
        /// Intercepter la création de nouvelle entité
        /// </summary>
        private void Action_Nouvelle_Entite(object sender, EventNouvelleEntite e)
        {
            // The event can fire for an entity already in the list; in that case nothing is added.
            if (_dsSource.Tables[_strMapping].Select(_oPlanning.dsEntite.ENTITE.COD_ENTITEColumn.ColumnName + " = " + SqlTools.PrepareString(e.Code, true) + " AND " + _oPlanning.dsEntite.ENTITE.NUM_ENTITEColumn.ColumnName + " = " + e.NumEntite.ToString(), "", DataViewRowState.CurrentRows).Length != 0)
            {
                return;
            }

            // La grille est déliée pour l'ajout, la fin de l'action la relie (frmAdvListeRoot.f_Action) : la fiche, en enregistrant,
            // l'a reliée à la liste encore sans cette ligne, et la grille de Mono resterait figée sur la ligne 0 après l'ajout.
            gri_Liste.DataSource = null;
            var row = _dsSource.Tables[_strMapping].Rows.Add(e.ItemArray);

            // Mise à jour des Parametres COD_ENTITE_LIEE_<i> et SUP_LIB_ENTITE_<i>
            for (int i = 1; i <= 10; i++)
            {
                if (_oclaConfigEntite.Enregistrement.get_LABEL_PARAM(i).Trim().Length > 0)
                {
                    var nom = _oPlanning.dsEntite.ENTITE.DONNEE_PARAM_1Column.ColumnName.Replace_Format_LastInt(i.ToString());
                    // Only labelled parameters get display values, matching the
                    // SUP_DONNEE_PARAM_<i> columns created in f_Datasets_Modifier.
                    row["SUP_DONNEE_PARAM_" + i.ToString()] = claDataZoneParametrable.GetDataDefaut(_oclaConfigEntite.get_Type_Parametre(i), (string)row[nom], false);
                }
            }
        }

        /// <summary>
        /// Supprimer la ligne courante
        /// </summary>
        protected override void Action_Supprimer(object p_Code)
        {
            // Handlers are removed from the current object before Factory replaces it through the
            // ref argument.
            f_RemoveHandlers(_oclaGestionEntite);

            // Loads the entity to delete by entity number and code. If this fails, nothing
            // happens.
            if (claAppGestionEntite.Factory(_oPlanning, _intNumEntite, (string)p_Code, ref _oclaGestionEntite, false))
            {
                f_AddHandlers(_oclaGestionEntite);
                int nCount = -1;

                // Validation must succeed before deletion is attempted; nCount starts at -1.
                if (_oclaGestionEntite.Valider(ref nCount))
                {
                    if (_oclaGestionEntite.Supprimer())
                    {
                        // The grid row is deleted only when exactly one current row matches both
                        // the code and the entity number.
                        var row = _dsSource.Tables[_strMapping].Select(_oPlanning.dsEntite.ENTITE.COD_ENTITEColumn.ColumnName + " = " + SqlTools.PrepareString((string)p_Code, true) + " AND " + _oPlanning.dsEntite.ENTITE.NUM_ENTITEColumn.ColumnName + " = " + _intNumEntite.ToString(), "", DataViewRowState.CurrentRows);
                        // On verifie que tout s'est bien déroulé
                        if (row.Length == 1)
                        {
                            // Delete marks the row as deleted, and the flags tell the base list
                            // and the caller that data changed.
                            row[0].Delete();
                            _blnSuppression = true;
                            _blnActualisePlanning = true;
                        }
                    }
                    else if (_oclaGestionEntite.Dernier_Message.Trim().Length > 0)
                    {
                        // A failed deletion is reported only when the management object left a
                        // non-blank message.
                        MessageBox.Show(_oclaGestionEntite.Dernier_Message, "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Gérer les couleurs
        /// </summary>
        protected override void Action_Gestion_Couleur(eTypeActionCouleur eTypeActionCouleur)
        {
            // Success marks the planning for refresh, and failure shows an error. On either path
            // the data is then rebuilt and the grid reloaded.
            if (!_oclaGestionEntite.Action_Gestion_Couleur(_intNumEntite, eTypeActionCouleur))
            {
                string strMsg = _oBag.Local.GetText(Asy.Id_Res, "_#2253", "Une erreur est survenue lors de la modification des couleurs");
                string strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#2254", "Problème interne");
                _ = MessageBox.Show(this, strMsg, strTitre, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                _blnActualisePlanning = true;
            }

            // Rebuilding _dsSource replaces the current copy with fresh data from the shared
            // entity table.
            f_Datasets_Modifier(ref _oclaConfigEntite);
            Formulaire_Charger_Grille(true);
            _SaisieEnregistree = true;
        }

        /// <summary>
        /// Effectuer des recherches : Commence par le tiret
        /// </summary>
        protected override void Action_Rechercher_Taches()
        {
            // Searches over the COD field of this entity number, starting from the code of the
            // current row.
            claZoneDonnee classe = new claZoneDonnee("COD", "ENTITE", _intNumEntite);
            string strCode = Grille_Get_Code_Courant();
            frmMain.DefInstance.Action_Rechercher_Taches(classe, strCode);
            // The search form's events are subscribed here and released in Form_Recherche_Closing.
            frmMain.DefInstance.frmRechercherTache.Actualise_Liste += Actualise_Liste;
            frmMain.DefInstance.frmRechercherTache.Form_Closing += Form_Recherche_Closing;
            // Rebuilds and reloads the list, then reselects the code that was current before the
            // search.
            f_Datasets_Modifier(ref _oclaConfigEntite);
            Formulaire_Charger_Grille(true);
            Grille_Selectionner_Code(strCode);
        }

        #region Datasets

        /// <summary>
        /// Construire le DataSet source filtré des entités avec les colonnes des zones paramétrables
        /// </summary>
        private bool f_Datasets_Modifier(ref claAppGestionConfigEntite p_ConfigEntite)
        {
            int nCol = 1;
            try
            {
                // Copies only the current rows that match the permanent entity-number filter.
                var dv = new DataView(_oPlanning.dsEntite.ENTITE, _strFiltrePermanent, "", DataViewRowState.CurrentRows);
                int nIndice;
                int nCount = _oPlanning.dsEntite.ENTITE.PrimaryKey.Length;

                // The array has one slot per primary-key column of the shared entity table.
                var arr = (DataColumn[])Array.CreateInstance(typeof(DataColumn), nCount);

                dsTemp = new DataSet();

                // The copy is a separate table named _strMapping, so edits in the list affect the
                // shared table only through the explicit write-backs elsewhere.
                dsTemp.Tables.Add(dv.ToTable(_strMapping).Copy());

                // Maps each primary-key column of the shared table onto the copy's column with the
                // same name.
                for (nIndice = 0; nIndice <= _oPlanning.dsEntite.ENTITE.PrimaryKey.Length - 1; nIndice++)
                {
                    arr[nIndice] = dsTemp.Tables[0].Columns[_oPlanning.dsEntite.ENTITE.PrimaryKey[nIndice].ColumnName];
                }

                dsTemp.Tables[0].PrimaryKey = arr;
                // From here on the list and every action read this rebuilt data set.
                _dsSource = dsTemp;

                // Adds one SUP_DONNEE_PARAM_<n> column, typed from the zone type, for each of the
                // 10 parameters that has a non-blank label.
                for (nCol = 1; nCol <= 10; nCol++)
                {
                    if (p_ConfigEntite.get_Libelle_Parametre(nCol).ToString().Trim().Length > 0)
                        _dsSource.Tables[_strMapping].Columns.Add(new DataColumn("SUP_DONNEE_PARAM_" + nCol.ToString(),  f_SetTypeZone(p_ConfigEntite.get_Type_Parametre(nCol))));
                }
            }
            catch (Exception)
            {
                int nRow;
                int nLast;

                // The rows of the shared entity table are walked from last to first, so that
                // deletions do not shift rows still to be visited.
                nLast = _oPlanning.dsEntite.ENTITE.Rows.Count - 1;
                nRow = 0;
                for (nRow = nLast; nRow >= 0; nRow--)
                {
                    dsEntite0.ENTITERow curRow = (dsEntite0.ENTITERow)_oPlanning.dsEntite.ENTITE.Rows[nRow];
                    // Only rows whose first field is DBNull are touched: their pending changes are
                    // rejected first.
                    if (curRow.ItemArray[0] is DBNull)
                    {
                        curRow.RejectChanges();
                        // A row still DBNull after the rejection is deleted, and the deletion is
                        // committed at once.
                        if (curRow.ItemArray[0] is DBNull)
                        {
                            curRow.Delete();
                            curRow.AcceptChanges();
                        }
                    }
                }
            }

            // Returns true even after the catch path has run.
            return true;
        }

        #endregion

        /// <summary>
        /// pour l'actualisation après recherche + remplacement
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Actualise_Liste(object sender, System.EventArgs e)
        {
            // Called by the search form after a replacement: rebuilds the data and refreshes the
            // list.
            f_Datasets_Modifier(ref _oclaConfigEntite);
            Formulaire_Raffraichir_Liste(null);
        }
        /// <summary>
        /// Unsubscribes both search-form handlers when that form closes.
        /// </summary>
        private void Form_Recherche_Closing(object sender, System.EventArgs e)
        {
            frmMain.DefInstance.frmRechercherTache.Actualise_Liste -= Actualise_Liste;
            frmMain.DefInstance.frmRechercherTache.Form_Closing -= Form_Recherche_Closing;
        }

        #region Gestion référencées
        /// <summary>
        /// Fixed-number wrappers used as reference-button actions.
        /// </summary>
        public void Action_ref_Calendrier_1() { Action_ref_Calendrier(1); }
        public void Action_ref_Calendrier_2() { Action_ref_Calendrier(2); }
        public void Action_ref_Calendrier_3() { Action_ref_Calendrier(3); }
        public void Action_ref_Calendrier_4() { Action_ref_Calendrier(4); }
        public void Action_ref_Calendrier_5() { Action_ref_Calendrier(5); }
        public void Action_ref_Calendrier_6() { Action_ref_Calendrier(6); }
        public void Action_ref_Calendrier_7() { Action_ref_Calendrier(7); }
        public void Action_ref_Calendrier_8() { Action_ref_Calendrier(8); }
        public void Action_ref_Calendrier_9() { Action_ref_Calendrier(9); }

        /// <summary>
        /// Opens the list of entity p_NumEntite, showing only the rows linked to the current row of
        /// this list.
        /// </summary>
        private void Action_ref_Calendrier(int p_NumEntite)
        {
            // Does nothing when no grid row is current.
            if (Ligne_Courante() >= 0)
            {
                // Reads the code from the code column position set during column generation.
                var code = gri_Liste[Ligne_Courante(), _IdxColonneCode].ToString();

                Cursor = Cursors.WaitCursor;
                frmListeEntites ofrm = new frmListeEntites(_oBag, _oPlanning);
                ofrm.Filtre = code;
                // The child list filters on the link column named after this list's entity number,
                // with the current code as its value.
                ofrm.Colonne_Filtrage = _oPlanning.dsEntite.ENTITE.COD_ENTITE_LIEE_1Column.ColumnName.Replace_Format_LastInt(_intNumEntite.ToString());
                // The child list is configured with this list's entry mode before being shown
                // modally.
                ofrm.Formulaire_Configurer(_ModeSaisie, p_NumEntite);
                Cursor = Cursors.Default;
                _ = ofrm.ShowDialog(this);

                // Changes made in the child list are passed up to this list's caller.
                if (ofrm.Actualise_Planning)
                {
                    _blnActualisePlanning = true;
                }

                ofrm.Dispose();
            }
        }

        #endregion
        
        /// <summary>
        /// Keeps the link label and link code of affected rows in step when a linked entity is
        /// edited from a detail form.
        /// </summary>
        private void Action_Modification_Entite_Liee(object sender, EventDetailEntite e)
        {
            // Mise à jour du Lib dans les LibEntitéLiéesXX
            foreach (DataRow dataRow in _dsSource.Tables[_strMapping].Rows)
            {
                // Only rows whose own code equals the source code are updated.
                if ((string)dataRow[_oPlanning.dsEntite.ENTITE.COD_ENTITEColumn.ColumnName] == e.CodeEntiteSource)
                {
                    // The new label is read from the shared entity table by the modified link
                    // number and the quoted code.
                    dataRow["SUP_LIB_ENTITE_" + e.NumEntiteModifiee.ToString()] = _oPlanning.dsEntite.ENTITE
                        .Select(_oPlanning.dsEntite.ENTITE.NUM_ENTITEColumn.ColumnName + " = " + e.NumEntiteModifiee.ToString()
                         + " AND " + _oPlanning.dsEntite.ENTITE.COD_ENTITEColumn.ColumnName + " = " + SqlTools.PrepareString(e.CodeEntiteModifiee, true)
                          , "", DataViewRowState.CurrentRows)[0][_oPlanning.dsEntite.ENTITE.LIB_ENTITEColumn.ColumnName];
                    var nom = _oPlanning.dsEntite.ENTITE.COD_ENTITE_LIEE_1Column.ColumnName.Replace_Format_LastInt(e.NumEntiteModifiee.ToString());
                    // mise a jour du code
                    dataRow[nom] = e.CodeEntiteModifiee;
                }
            }
        }

        #region Gestion des messages

        /// <summary>
        /// Relays a management object's message to a box owned by this form and returns the user's
        /// choice through p_Args.Retour.
        /// </summary>
        private void _oclaGestionEntite_Message(string p_strMessage, string p_strTitre, MessageBoxButtons p_Boutons, MessageBoxOptions p_Options, MessageBoxDefaultButton p_BouttonDefaut, MessageBoxIcon p_Icon, AppGestionArg p_Args)
        {
            p_Args.Retour = MessageBox.Show(this, p_strMessage, p_strTitre, p_Boutons, p_Icon, p_BouttonDefaut);
        }

        /// <summary>
        /// Short variant of the message relay, without a default button.
        /// </summary>
        private void _oclaGestionEntite_Message_Court(string p_strMessage, string p_strTitre, MessageBoxButtons p_Boutons, MessageBoxIcon p_Icon, AppGestionArg p_Args)
        {
            p_Args.Retour = MessageBox.Show(this, p_strMessage, p_strTitre, p_Boutons, p_Icon);
        }

        /// <summary>
        /// Subscribes both message events; a null object is ignored. Each call adds one more
        /// subscription, so it must be paired with f_RemoveHandlers to avoid duplicate boxes.
        /// </summary>
        private void f_AddHandlers(claAppGestionRoot p_claGestion)
        {
            if (p_claGestion is object)
            {
                p_claGestion.Message_Court += _oclaGestionEntite_Message_Court;
                p_claGestion.Message += _oclaGestionEntite_Message;
            }
        }

        /// <summary>
        /// Unsubscribes both message events; a null object is ignored.
        /// </summary>
        private void f_RemoveHandlers(claAppGestionRoot p_claGestion)
        {
            if (p_claGestion is object)
            {
                p_claGestion.Message_Court -= _oclaGestionEntite_Message_Court;
                p_claGestion.Message -= _oclaGestionEntite_Message;
            }
        }

        #endregion

        /// <summary>
        /// On closing, detaches the handlers from both management objects and unloads the deletion
        /// object.
        /// </summary>
        private void frmListeEntites_FormClosing(object sender, FormClosingEventArgs e)
        {
            f_RemoveHandlers(_oclaGestionEntite);
            f_RemoveHandlers(_oclaConfigEntite);
            _oclaGestionEntite.Decharger();
        }
    }
}
