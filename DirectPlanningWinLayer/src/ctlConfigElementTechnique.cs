/*
 * Lets the user switch one numbered technical element on or off and edit its name, code and
 * designation, then validates, saves or deletes it through a claAppGestionConfigElementTechnique
 * object. The host screen drives it through the base-class cycle: Controle_Charger loads the
 * record and fills the boxes, Controle_Valider checks the typed values, Controle_Sauvegarder
 * writes or deletes the record, and Controle_Annuler rolls back a loaded record. The management
 * object is first created in Controle_Charger, so that method has to run before validating or
 * saving, which use the object without a null check. That object, the element number and the last
 * accepted upper-case name are shared by all these methods. Unticking the box first asks the
 * management object whether removal is possible and may be refused. The automatic colour flag of
 * each element lives in one bool array in the planning's system registry, at index number minus
 * one.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using System.IO;
using Microsoft.VisualBasic.CompilerServices;
using CalreVo.Kernel;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
    public partial class ctlConfigElementTechnique : DirectPlanning.WinLayer.ctlConfigBase
    {
        #region "Constantes"

        /// <summary>
        /// Number of element slots assumed in the colour-flag array; the array is sized to this
        /// plus one, so 21 entries, and element n uses index n - 1.
        /// </summary>
        private const int _MAXELEMENT = 20;

        #endregion

        #region "Rôle "

        // Numéro de l'element technique
        private short _intNumero;
        /// <summary>
        /// Management object for this element's record; it raises the Message and Message_Court
        /// events that this control relays to its own listeners.
        /// </summary>
        private claAppGestionConfigElementTechnique _oclaGestion;
        // Nom courant de l'element technique
        private string _strNomCourant;

        /// <summary>
        /// Retourne le numéro de l'element technique
        /// </summary>
        public new int Numero
        {
            get
            {
                return _intNumero;
            }

            set
            {
                _intNumero = (short)value;
                // The activation label embeds the element number, so the labels are relocalised
                // each time the number changes.
                Controle_Localiser();
            }
        }

        #endregion

        #region "Gestion interface"
        /// <summary>
        /// True si l'element technique est activer
        /// </summary>
        public new bool EstActive
        {
            // Reflects only the checkbox state, not whether a record exists in storage.
            get
            {
                return chk_Actif.Checked;
            }
        }
        #endregion

        #region "Gestion interface"

        /// <summary>
        /// Délégué pour détecter l'activation de l'élément technique
        /// </summary>
        /// <param name="p_Num_Entite"></param>
        /// <param name="p_blnActif"></param>
        public delegate void ActiveEventHandler(int p_Num_Entite, bool p_blnActif);
        /// <summary>
        /// Raised with the element number and the new state after a change of the activation box
        /// has been accepted.
        /// </summary>
        public event ActiveEventHandler Active;
        /// <summary>
        /// Délégué pour détecter un changement de nom
        /// </summary>
        /// <param name="p_Num_Entite"></param>
        /// <param name="p_Nom"></param>
        public delegate void ChangeNomEventHandler(int p_Num_Entite, string p_Nom);

        /// <summary>
        /// Raised with the element number and the raw name text when a typed name differs from the
        /// last accepted one, and after a failed save restores or clears the name.
        /// </summary>
        public event ChangeNomEventHandler ChangeNom;
        //-- Gestion des messages
        /// <summary>
        /// Délégué sur le renvoi de message
        /// </summary>
        /// <param name="p_strMessage"></param>
        /// <param name="p_strTitre"></param>
        public delegate void MessageEventHandler(string p_strMessage, string p_strTitre, MessageBoxButtons p_Boutons, MessageBoxOptions p_Options, MessageBoxDefaultButton p_BouttonDefaut, MessageBoxIcon p_Icon, AppGestionArg p_Args);

        /// <summary>
        /// Renvoi du message
        /// </summary>
        public event MessageEventHandler Message;
        /// <summary>
        /// Both message events only relay the management object's messages, and only when
        /// Formulaire_Conteneur is set.
        /// </summary>
        public delegate void Message_CourtEventHandler(string p_strMessage, string p_strTitre, MessageBoxButtons p_Boutons, MessageBoxIcon p_Icon, AppGestionArg p_Args);
        /// <summary>
        /// Renvoi du message court
        /// </summary>
        public event Message_CourtEventHandler Message_Court;

        #endregion

        #region "Constructeur"

        public ctlConfigElementTechnique(claBag p_oBag, int p_intNumero, bool consultation) : base(p_oBag)
        {
            InitializeComponent();

            // On ne peut pas utiliser les accesseurs car seule la méthode Initialiser permet de passer cet objet aux accesseurs
            _intNumero = (short)p_intNumero;
            // In consultation mode every input is locked: the text boxes become read-only and the
            // checkboxes disabled.
            if (consultation == true)
            {
                chk_Actif.Enabled = false;
                txt_CodElement.ReadOnly = true;
                txt_Element.ReadOnly = true;
                txt_LibElement.ReadOnly = true;
                chk_CouleurAuto.Enabled = false;
            }
        }

        #endregion

        #region "Méthode Générique"
        /// <summary>
        /// Initialiser les paramètres de la page
        /// </summary>
        public override void Controle_Initialiser()
        {
            // Si nécessaire recharger
            base.Controle_Initialiser();

            // The title embeds the element number; element 4 gives "Configuration de l'élément
            // technique 4" with the default text.
            _strCode_Localisation = "_#2506";
            _strTitre = Bag.Local.GetText(Asy.Id_Res, "_#2906", "Configuration de l'élément technique %1", _intNumero.ToString());
        }

        /// <summary>
        /// <para>Mise à jour de l'encadrement en fonction de la localisation actuel</para>
        /// </summary>
        protected override void Controle_Localiser()
        {
            // Localisation générale de la page
            base.Controle_Localiser();
            // Each label is read from the resource table with a French default; only the
            // activation label substitutes the element number for %1.
            this.chk_Actif.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#1186", "Activer l'élément technique %1 et le nommer", _intNumero.ToString());
            this.lin_Element.Text = Bag.Local.GetText(Asy.Id_Res, "_#2907", "Propriétés de l'élément technique");
            this.txt_CodElement.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#2908", "Identifiant unique de l'élément technique");
            this.txt_LibElement.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#2909", "Désignation de l'élément technique");
            this.chk_CouleurAuto.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#2910", "Attribuer automatiquement une couleur à chaque création de cet élément technique");
        }

        /// <summary>
        /// <para>controle validation de saisie</para>
        /// </summary>
        public override bool Controle_Valider(ClaAppPlanning _oPlanning)
        {
            // When the element is inactive nothing is checked and the initial true of l_blnValide
            // is returned.
            int l_intNumErreur = 0;
            bool l_blnCreerToutDePiece = false;
            bool l_blnValide = true;

            if (chk_Actif.Checked == true)
            {
                // Créer l'objet
                if (!_oclaGestion.EstCharger)
                {
                    // With no record loaded, a fresh management object is made and a new record
                    // added for this number so the typed values can be checked;
                    // l_blnCreerToutDePiece remembers that the record exists only for this check.
                    _oclaGestion = new claAppGestionConfigElementTechnique(Bag, _oPlanning);
                    f_AddHandler();

                    // Créer un nouveau groupe d'Element Technique
                    _oclaGestion.Ajouter(_intNumero);
                    l_blnCreerToutDePiece = true;
                }

                // The three boxes are copied into the in-memory record before validation; the
                // error number filled in by Valider is not used here.
                if (_oclaGestion.EstCharger)
                {
                    // Mise à jour de l'objet mémoire pour ne pas avoir à recharger l'objet en sauvegarde
                    _oclaGestion.Enregistrement.LABEL_COD_ELEMENT_TECHNIQUE = txt_CodElement.BoxText;
                    _oclaGestion.Enregistrement.LABEL_ELEMENT_TECHNIQUE = txt_Element.BoxText;
                    _oclaGestion.Enregistrement.LABEL_LIB_ELEMENT_TECHNIQUE = txt_LibElement.BoxText;

                    // Valide le groupe Element Technique
                    l_blnValide = _oclaGestion.Valider(ref l_intNumErreur);
                }

                // Unloading the temporary record means Controle_Sauvegarder later finds an
                // unloaded object and adds the record itself.
                if (l_blnCreerToutDePiece)
                {
                    // Attention, il faut décharger l'objet pour le validation avant de sauvegarde
                    _oclaGestion.Decharger();
                }


            }

            return l_blnValide;

        }

        /// <summary>
        /// <para>controle validation de saisie et sauvegarde les informations</para>
        /// </summary>
        public override bool Controle_Sauvegarder(ClaAppPlanning _oPlanning)
        {
            base.Controle_Sauvegarder(_oPlanning);
            // Three cases follow: unloaded, active and named adds a record; loaded but inactive or
            // nameless deletes it; unloaded and inactive or nameless writes nothing and returns
            // true at the end.
            bool l_blnCreation = false;
            int l_intNumErreur = 0;

            // L'objet n'est pas charger
            if (!_oclaGestion.EstCharger)
            {
                // Si activé
                if (txt_Element.BoxText.Trim().Length != 0 & chk_Actif.Checked == true)
                {
                    // Créer un nouveau groupe d'Element Technique
                    _oclaGestion.Ajouter(_intNumero);
                    // This flag lets a failed validation below unload the record just added and
                    // clear the boxes, instead of restoring stored values.
                    l_blnCreation = true;
                }
                // Si rien à faire
            }
            else if (txt_Element.BoxText.Trim().Length == 0 | chk_Actif.Checked == false)
            {
                // Supprimer la configuration de ce scénario
                _oclaGestion.Supprimer();
                // Deletion can require a planning redraw; the flag stays set once raised and the
                // host reads it through Actualise_Planning.
                if (_oclaGestion.Actualise_Planning)
                {
                    _blnActualisePlanning = true;
                }
                return true;
            }

            // Reached with an object that was already loaded or was just added; an unloaded
            // inactive element skips the whole block.
            if (_oclaGestion.EstCharger)
            {
                // Mise à jour de l'objet mémoire pour ne pas avoir à recharger l'objet en sauvegarde
                _oclaGestion.Enregistrement.LABEL_COD_ELEMENT_TECHNIQUE = txt_CodElement.BoxText;
                _oclaGestion.Enregistrement.LABEL_ELEMENT_TECHNIQUE = txt_Element.BoxText;
                _oclaGestion.Enregistrement.LABEL_LIB_ELEMENT_TECHNIQUE = txt_LibElement.BoxText;

                // Valider l'objet mémoire
                if (!_oclaGestion.Valider(ref l_intNumErreur))
                {
                    // Every error number, default included, leaves the switch without action, so
                    // the handling below is the same for all of them.
                    switch (l_intNumErreur)
                    {
                        case 1:
                            break;

                        case 2:
                            break;

                        case 3:
                            break;

                        default:
                            break;
                    }

                    // A record added during this call is unloaded and the boxes emptied; otherwise
                    // the boxes are refilled from the in-memory record, which holds the values
                    // copied into it above.
                    if (l_blnCreation)
                    {
                        _oclaGestion.Decharger();
                        txt_Element.BoxText = string.Empty;
                        txt_CodElement.BoxText = string.Empty;
                        txt_LibElement.BoxText = string.Empty;
                        _strNomCourant = string.Empty;
                    }
                    else
                    {
                        txt_Element.BoxText = _oclaGestion.Enregistrement.LABEL_ELEMENT_TECHNIQUE;
                        txt_CodElement.BoxText = _oclaGestion.Enregistrement.LABEL_COD_ELEMENT_TECHNIQUE;
                        txt_LibElement.BoxText = _oclaGestion.Enregistrement.LABEL_LIB_ELEMENT_TECHNIQUE;
                        _strNomCourant = txt_Element.BoxText;
                    }
                    // Listeners receive the resulting name, which may now be empty, and the
                    // control is repainted before false reports the failure.
                    ChangeNom?.Invoke(_intNumero, txt_Element.BoxText);
                    Refresh();

                    return false;
                }

                // Sauvegarder la configuration
                if (!_oclaGestion.Enregistrer())
                {
                    // A failed write returns before the redraw flag and the colour flag are
                    // updated.
                    return false;
                }
                if (_oclaGestion.Actualise_Planning)
                {
                    _blnActualisePlanning = true;
                }
                // All elements share one registry value, a bool array; it is read, this element's
                // slot is set, and the whole array is written back.
                var l_AttributCouleur = (bool[])_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Fichier, eSousChapitreSysRegistre_General.ATTRIBUTION_COULEUR_AUTO, eCleSysRegistre_AttibutionCouleur.AffectationElementTechnique);
                // Resizing pads a short array with false and truncates a longer one, leaving
                // exactly 21 entries; element 5, for example, writes index 4.
                Array.Resize<bool>(ref l_AttributCouleur, _MAXELEMENT + 1);
                if (l_AttributCouleur.Length >= _intNumero)
                {
                    l_AttributCouleur[_intNumero - 1] = chk_CouleurAuto.Checked;
                }
                _oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.Fichier, eSousChapitreSysRegistre_General.ATTRIBUTION_COULEUR_AUTO, eCleSysRegistre_AttibutionCouleur.AffectationElementTechnique, l_AttributCouleur);
            }

            return true;

        }

        /// <summary>
        /// <para>pour charger les informations à afficher</para>
        /// </summary>
        public override bool Controle_Charger(ClaAppPlanning p_oPlanning)
        {
            // Each call reloads the record for the current number, so it can also refresh the
            // boxes after a change of Numero.
            base.Controle_Charger(p_oPlanning);

            // Créer l'objet à la demande
            if (_oclaGestion == null)
            {
                // The object is created once and reused for later loads, with its message events
                // wired at the same moment.
                _oclaGestion = new claAppGestionConfigElementTechnique(Bag, p_oPlanning);
                f_AddHandler();
            }

            // When Enregistrement stays null after loading, the boxes keep their current contents
            // and only f_Active_Controle runs.
            _oclaGestion.Charger(_intNumero);

            // The element counts as active exactly when its stored name is not blank after
            // trimming; code and designation are shown as stored.
            if (_oclaGestion.Enregistrement is not null)
            {
                // Met à jour les informations de l'interface
                chk_Actif.Checked = _oclaGestion.Enregistrement.LABEL_ELEMENT_TECHNIQUE.Trim().Length > 0;
                txt_CodElement.BoxText = _oclaGestion.Enregistrement.LABEL_COD_ELEMENT_TECHNIQUE;
                txt_Element.BoxText = _oclaGestion.Enregistrement.LABEL_ELEMENT_TECHNIQUE;
                txt_LibElement.BoxText = _oclaGestion.Enregistrement.LABEL_LIB_ELEMENT_TECHNIQUE;
                var l_AttributCouleur = (bool[])p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Fichier, eSousChapitreSysRegistre_General.ATTRIBUTION_COULEUR_AUTO, eCleSysRegistre_AttibutionCouleur.AffectationElementTechnique);
                // Only arrays shorter than 20 are padded to 21; an array of exactly 20 keeps its
                // length, and the test below then skips element 20 because 20 > 20 is false.
                if (l_AttributCouleur.Length < _MAXELEMENT)
                    Array.Resize<bool>(ref l_AttributCouleur, _MAXELEMENT + 1);
                if(l_AttributCouleur.Length > _intNumero)
                {
                    chk_CouleurAuto.Checked = l_AttributCouleur[_intNumero - 1];
                }
                // The array, padded or not, is written back to the registry even though this
                // method only reads one flag from it.
                p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.Fichier, eSousChapitreSysRegistre_General.ATTRIBUTION_COULEUR_AUTO, eCleSysRegistre_AttibutionCouleur.AffectationElementTechnique, l_AttributCouleur);
                // The stored name is kept in upper case as the reference for
                // f_Controle_Nom_Modifier, so reloading is not taken as a rename.
                _strNomCourant = _oclaGestion.Enregistrement.LABEL_ELEMENT_TECHNIQUE.ToUpper();
            }

            // Enables or clears the boxes to match the activation state just set.
            f_Active_Controle();
            return true;
        }

        /// <summary>
        /// <para>réinitialiser les valeurs sur le click du bouton annuler chez le parent</para>
        /// </summary>
        public override bool Controle_Annuler()
        {
            // Si c'est lui le responsable
            if (_oclaGestion is not null && _oclaGestion.EstCharger)
            {
                // Only a loaded object is rolled back and unloaded; a null or unloaded object
                // needs nothing, and true is returned either way.
                _oclaGestion.Annuler();
                _oclaGestion.Decharger();
            }

            return true;
        }

        /// <summary>
        /// Retire les abonnements aux événements de l'objet de gestion
        /// </summary>
        public void Ctl_RemoveHandlers()
        {
            // Lets the host detach this control from the management object's message events before
            // discarding it.
            f_RemoveHandler();
        }
        #endregion

        #region "Méthode interne pour les contrôles de l'interface"

        // Gère l'état initial de l'interface alors que l'application vient de charger les données
        private void f_Active_Controle()
        {
            // Si c'est une libération de l'usercontrol
            if (this.Disposing)
            {
                // Pour éviter un appel à une procédure objet qui n'existe plus
                f_RemoveHandler();
                // The boxes are left untouched during disposal.
                return;
            }

            // Gérer l'accès aux modifications
            this.txt_Element.Enabled = chk_Actif.Checked;
            this.txt_CodElement.Enabled = chk_Actif.Checked;
            this.txt_LibElement.Enabled = chk_Actif.Checked;
            this.chk_CouleurAuto.Enabled = chk_Actif.Checked;

            // Unticking empties the name, code and designation, so a later Controle_Sauvegarder
            // sees a blank name and deletes a loaded record.
            if (chk_Actif.Checked == false)
            {
                txt_Element.BoxText = string.Empty;
                txt_CodElement.BoxText = string.Empty;
                txt_LibElement.BoxText = string.Empty;
                chk_CouleurAuto.Enabled = false;
            }

        }

        /// <summary>
        /// <para>Controle le nom saisie pour l'element technique </para>
        /// </summary>
        private bool f_Controle_Nom_Modifier(string p_strNom)
        {
            // Contrôle de la prise en compte des modifications
            if (string.Compare(_strNomCourant ?? "", p_strNom.Trim().ToUpper() ?? "", System.Globalization.CultureInfo.CurrentCulture, System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) != 0)
            {
                // Names are compared culture-aware against the stored upper-case name, ignoring
                // case, kana type and width; stored "FOUR" and typed " four " match and give
                // false, while "Four 2" differs, is stored as "FOUR 2" and gives true.
                _strNomCourant = p_strNom.Trim().ToUpper();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Si la désactivation nécessite une action on renvoi false pour ne pas désactiver
        /// </summary>
        private bool Action_Controler_Desactivation()
        {
            string l_strMessageErreurDependantes;
            string l_strMessageErreurNonbloquant;
            l_strMessageErreurDependantes = "";
            l_strMessageErreurNonbloquant = "";
            // The first text lists blocking dependencies that forbid deactivation, the second the
            // values that deactivation would erase; a null or empty text means there are none.
            l_strMessageErreurDependantes = _oclaGestion.Controle_Suppression_Possible();
            l_strMessageErreurNonbloquant = _oclaGestion.Controle_Suppression_Non_bloquant();
            string ls_TempStr;

            if (!(string.IsNullOrEmpty(l_strMessageErreurDependantes) == true))
            {
                // The journal text shows the blocking dependencies, then the values that would be
                // erased, each under its own heading and separator.
                ls_TempStr = Bag.Local.GetText(Asy.Id_Res, "_#3754", "Corrections nécessaires avant de désactiver l'élément technique %1", _intNumero.ToString());
                StringTools.ConcatNewSep(ref ls_TempStr);
                StringTools.ConcatNewLine(ref ls_TempStr, l_strMessageErreurDependantes);
                StringTools.ConcatNewLine(ref ls_TempStr);
                StringTools.ConcatNewLine(ref ls_TempStr, Bag.Local.GetText(Asy.Id_Res, "_#3755", "Attention, les valeurs suivantes seront effacées en désactivant l'élément technique %1", _intNumero.ToString()));
                StringTools.ConcatNewSep(ref ls_TempStr);
                StringTools.ConcatNewLine(ref ls_TempStr, l_strMessageErreurNonbloquant);
                string ls_Message = Bag.Local.GetText(Asy.Id_Res, "_#3756", "Vous ne pouvez pas désactiver l'élément technique %1, car il est utilisé dans d'autres configurations.", _intNumero.ToString());
                StringTools.ConcatNewLine(ref ls_Message);
                StringTools.ConcatNewLine(ref ls_Message, Bag.Local.GetText(Asy.Id_Res, "_#3757", "Vous pouvez consulter le journal détaillant les différentes modifications à apporter avant de pouvoir désactiver cet élément technique."));
                // The first button offers the journal; whatever the user chooses, deactivation is
                // refused by the unconditional false below.
                eMsgBoxResult lc_rep = frmMsgBox.ShowMsg(ls_Message, Bag.Local.GetText(Asy.Id_Res, "_#3758", "Voir le journal"), Bag.Local.GetText(Asy.Id_Res, "_#0684", "Fermer"), "", "", eMsgBoxIcon.Information, Bag.Local.GetText(Asy.Id_Res, "_#1187", "Suppression de l'élément technique %1", _intNumero.ToString()));
                switch (lc_rep)
                {
                    case eMsgBoxResult.Button1:
                        {
                            f_Afficher_Journal(ls_TempStr);
                            break;
                        }
                    case eMsgBoxResult.Close:
                        {
                            break;
                        }
                }

                return false;
            }

            // Message d'avertissement non bloquant
            if (!(string.IsNullOrEmpty(l_strMessageErreurNonbloquant) == true))
            {
                // Reached only without blocking dependencies: the journal lists the values to be
                // erased, and the dialog lets the user cancel to view it or confirm the deletion.
                ls_TempStr = Bag.Local.GetText(Asy.Id_Res, "_#3755", "Attention, les valeurs suivantes seront effacées en désactivant l'élément technique %1", _intNumero.ToString());
                StringTools.ConcatNewSep(ref ls_TempStr);
                StringTools.ConcatNewLine(ref ls_TempStr, l_strMessageErreurNonbloquant);
                string ls_Message = Bag.Local.GetText(Asy.Id_Res, "_#1188", "Attention, cet élément technique intervient dans la configuration de DirectPlanning pour décrire des temps de réglage, cadences ou temps de transition. Cette désactivation supprimera cette configuration ainsi que la liste des valeurs saisies pour cet élément technique.");
                StringTools.ConcatNewLine(ref ls_Message);
                StringTools.ConcatNewLine(ref ls_Message, Bag.Local.GetText(Asy.Id_Res, "_#3759", "Vous pouvez consulter le journal détaillant les valeurs saisies qui seront effacées."));
                eMsgBoxResult lc_rep = frmMsgBox.ShowMsg(ls_Message, Bag.Local.GetText(Asy.Id_Res, "_#3760", "Annuler et voir le journal"), Bag.Local.GetText(Asy.Id_Res, "_#1169", "Supprimer"), "", "", eMsgBoxIcon.Warning, Bag.Local.GetText(Asy.Id_Res, "_#1187", "Suppression de l'élément technique %1", _intNumero.ToString()));
                switch (lc_rep)
                {
                    // Viewing the journal also cancels the deactivation, as does closing the
                    // dialog.
                    case eMsgBoxResult.Button1:
                        {
                            f_Afficher_Journal(ls_TempStr);
                            return false;
                        }
                    case eMsgBoxResult.Close:
                        {
                            return false;
                        }
                }
            }
            // Reached when neither check returned text, or when the warning dialog gives neither
            // the first button nor Close.
            return true;
        }

        /// <summary>
        /// Affiche une fenêtre comportant un texte préalablement crée
        /// </summary>
        /// <param name="p_Text"></param>
        private void f_Afficher_Journal(string p_Text)
        {
            // Créer le nom du fichier temporaire pour le Journal
            string strNomJournal = "journal_suppression_element_technique_" + _intNumero.ToString() + "." + DateTimeTools.NowToFileNameString() + ".log";
            // The log goes in the user's temp folder, its name built from the element number and
            // the current time.
            strNomJournal = Path.Combine(Path.GetTempPath(), strNomJournal);

            var oFileJournal = new claJournal(strNomJournal, false)
            {
                EcrireHeure = false
            };

            // The prepared text is written as one entry without times and the journal is then
            // shown.
            oFileJournal.AjouterInfo(p_Text);
            oFileJournal.AfficherJournal();
        }

        #endregion

        #region "Evènements Object"

        private void chk_Actif_CheckedChanged(object sender, EventArgs e)
        {
            var oEvent = new EventConfigConfirmation();

            // Only unticking is checked; ticking goes straight to the Active event.
            if (chk_Actif.Checked == false)
            {
                oEvent.Cancel = false;
                oEvent.Objet = _intNumero;
                oEvent.TypeConfirmation = eTypeConfirmation.Element_Technique;
                // A false answer means the deactivation is blocked or declined.
                if (Action_Controler_Desactivation() == false)
                {
                    // Action annulée
                    oEvent.Cancel = true;
                }
                if (oEvent.Cancel == true)
                {
                    // The box is ticked again and the method returns, so Active is not raised for
                    // the refused change and the boxes are not cleared.
                    chk_Actif.Checked = true;
                    return;
                }
            }


            // Listeners learn the accepted state before the boxes are enabled or cleared to match
            // it.
            Active?.Invoke(_intNumero, chk_Actif.Checked);

            f_Active_Controle();
        }

        /// <summary>
        /// An unchanged name, as judged by f_Controle_Nom_Modifier, raises nothing and keeps the
        /// code and designation.
        /// </summary>
        private void txt_Element_Validated(object sender, EventArgs e)
        {
            // Contrôle de la prise en compte des modifications
            if (f_Controle_Nom_Modifier(this.txt_Element.BoxText.Trim()) == false)
            {
                return;
            }

            // Appliquer la modification
            ChangeNom?.Invoke(_intNumero, txt_Element.BoxText);

            // A new name overwrites the code and designation with templates built from the
            // lower-cased name; "Four" gives "Code four" and "Libellé four" with the default
            // texts.
            txt_CodElement.BoxText = Bag.Local.GetText(Asy.Id_Res, "_#0018", "Code %1", txt_Element.BoxText.Trim().ToLower());
            txt_LibElement.BoxText = Bag.Local.GetText(Asy.Id_Res, "_#0019", "Libellé %1", txt_Element.BoxText.Trim().ToLower());
        }

        private void txt_LibElement_Validated(object sender, EventArgs e)
        {
            // A blank designation is refilled from the same template used on a rename.
            if (txt_LibElement.BoxText.Trim().Length == 0)
            {
                txt_LibElement.BoxText = Bag.Local.GetText(Asy.Id_Res, "_#0019", "Libellé %1", txt_Element.BoxText.Trim().ToLower());
            }
        }

        private void txt_CodElement_Validated(object sender, EventArgs e)
        {
            // A blank code is refilled from the same template used on a rename.
            if (txt_CodElement.BoxText.Trim().Length == 0)
            {
                txt_CodElement.BoxText = Bag.Local.GetText(Asy.Id_Res, "_#0018", "Code %1", txt_Element.BoxText.Trim().ToLower());
            }
        }

        /// <summary>
        /// Messages from the management object are dropped when the control has no container form.
        /// </summary>
        private void _oclaGestion_Message(string p_strMessage, string p_strTitre, MessageBoxButtons p_Boutons, MessageBoxOptions p_Options, MessageBoxDefaultButton p_BouttonDefaut, MessageBoxIcon p_Icon, AppGestionArg p_Args)
        {
            // Si mode multiple fenêtre
            if (Formulaire_Conteneur is not null)
            {
                // Transfert à l'extérieur
                Message?.Invoke(p_strMessage, p_strTitre, p_Boutons, p_Options, p_BouttonDefaut, p_Icon, p_Args);
            }
        }

        private void _oclaGestion_Message_Court(string p_strMessage, string p_strTitre, MessageBoxButtons p_Boutons, MessageBoxIcon p_Icon, AppGestionArg p_Args)
        {
            // Si mode multiple fenêtre
            if (Formulaire_Conteneur is not null)
            {
                // Transfert à l'extérieur
                Message_Court?.Invoke(p_strMessage, p_strTitre, p_Boutons, p_Icon, p_Args);
            }
        }

        /// <summary>
        /// Subscribes to the current management object's two message events; f_RemoveHandler undoes
        /// exactly these two subscriptions.
        /// </summary>
        private void f_AddHandler()
        {
            if (_oclaGestion is not null)
            {
                _oclaGestion.Message += _oclaGestion_Message;
                _oclaGestion.Message_Court += _oclaGestion_Message_Court;
            }
        }

        private void f_RemoveHandler()
        {
            if (_oclaGestion is not null)
            {
                _oclaGestion.Message -= _oclaGestion_Message;
                _oclaGestion.Message_Court -= _oclaGestion_Message_Court;
            }
        }

        #endregion

    }
}
