using System;
using System.Drawing;
using System.Windows.Forms;
using CalreVo.Controls;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Ce que le détail de tâche appelle et que ses parties ne tiennent pas : la fermeture en
    /// cours, les messages courts des entités et informations process, le détachement des
    /// gestionnaires des zones créées à la volée, la navigation vers une autre tâche et les
    /// éléments techniques de la tâche.
    /// </summary>
    public partial class frmDetailTache
    {
        private bool _blnFormClosing;

        /// <summary>Les messages courts des classes de gestion que le détail écoute le temps d'une saisie.</summary>
        private claAppGestionRoot.Message_CourtEventHandler _oGestion_Message_Court => f_Message_Court;

        private void f_Message_Court(string p_strMessage, string p_strTitre, MessageBoxButtons p_Boutons, MessageBoxIcon p_Icon, AppGestionArg p_Args)
        {
            p_Args.Retour = MessageBox.Show(this, p_strMessage, p_strTitre, p_Boutons, p_Icon);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            _blnFormClosing = true;
            base.OnFormClosing(e);
            if (e.Cancel)
                _blnFormClosing = false;
        }

        /// <summary>
        /// Détache les gestionnaires des zones d'un panneau : « Element_Technique », « Entite »
        /// (sélecteurs d'entités et d'informations process), « Marqueur » ou « Parametres ».
        /// </summary>
        private void f_RemoveHandler(string p_strPanneau)
        {
            switch (p_strPanneau)
            {
                case "Element_Technique":
                    f_Detache_Pickers(flp_Elements_Technique, f_Affiche_Code_Element_Technique, f_Element_Technique_GotFocus, f_Changement_Code_Element_Technique, f_Selection_Element_Technique, null);
                    break;
                case "Entite":
                    f_Detache_Pickers(flp_Entites, f_Affiche_Code_Entite, f_Entite_GotFocus, f_Changement_Code_Entite, f_Selection_Entite, f_Demande_Filtrage_Entite);
                    break;
                case "Marqueur":
                    foreach (Control w_Ctl in flp_Marqueurs.Controls)
                    {
                        if (w_Ctl is ctlDetailTacheMarqueur w_Marqueur)
                        {
                            w_Marqueur.ClickMarqueur -= evt_ClickMarqueur;
                            w_Marqueur.DesactiveMarqueur -= evt_DesactiveMarqueur;
                            w_Marqueur.AcquitterAlerte -= evt_AcquitterMarqueur;
                        }
                    }
                    break;
                case "Parametres":
                    foreach (Control w_Ctl in flp_Parametres.Controls)
                    {
                        if (w_Ctl is ctlSaisieZoneParametrable w_Saisie)
                        {
                            w_Saisie.Control_Validated -= Change_Valeur_Parametre;
                            w_Saisie.Changement_CodePicker -= Change_Valeur_Parametre;
                            w_Saisie.Affiche_Information_Parametre -= Affiche_Information_Parametre;
                        }
                    }
                    break;
            }
        }

        // Détache des sélecteurs de p_Panneau les gestionnaires donnés (le filtrage : les entités seules) et ceux de leur liste.
        private void f_Detache_Pickers(Control p_Panneau, VsCodeLibellePicker.Affiche_CodeEventHandler p_Affiche_Code, EventHandler p_GotFocus, VsCodeLibellePicker.Changement_CodeEventHandler p_Changement_Code, VsCodeLibellePicker.SelectionEventHandler p_Selection, VsCodeLibellePicker.Demande_FiltrageEventHandler p_Demande_Filtrage)
        {
            foreach (Control w_Ctl in p_Panneau.Controls)
            {
                if (!(w_Ctl is VsCodeLibellePicker w_Picker))
                    continue;
                w_Picker.Affiche_Code -= p_Affiche_Code;
                w_Picker.GotFocus -= p_GotFocus;
                w_Picker.Changement_Code -= p_Changement_Code;
                w_Picker.Demande_Filtrage -= p_Demande_Filtrage;
                w_Picker.Selection -= p_Selection;
                w_Picker.NouveauCodeLibellePicker -= f_Nouveau_Picker;
                if (w_Picker.Picker != null)
                {
                    w_Picker.Picker.Ajoute_Element -= f_Ajoute_Element_Picker;
                    w_Picker.Picker.Duplique_Element -= f_Duplique_Element_Picker;
                }
            }
        }

        #region Navigation

        private void CtlDetailTacheNavigation1_Deplacement(object sender, DeplacementEventArgs e)
        {
            f_Action_Deplacement(e._lngIdTache);
        }

        /// <summary>
        /// Passe le détail à la tâche p_IdTache (navigation de la gamme ou de la ressource). La
        /// tâche courante modifiée est d'abord enregistrée, après la question : un refus de la
        /// validation, ou Annuler, garde le détail sur elle. Une tâche enregistrée ainsi est
        /// notée (ColModificationNavigation) et annoncée par Deplacement_Tache_Modifiee ; le
        /// passage est annoncé par Deplacement.
        /// </summary>
        private void f_Action_Deplacement(long p_IdTache)
        {
            if (ClasseGestion == null || !ClasseGestion.EstCharger || p_IdTache == ClasseGestion.Identifiant)
                return;
            long w_IdCourante = ClasseGestion.Identifiant;
            if (Formulaire_Saisie_Modification())
            {
                DialogResult w_Resultat = Formulaire_Saisie_Enregistrer(true);
                if (w_Resultat == DialogResult.Cancel || w_Resultat == DialogResult.None || w_Resultat == DialogResult.Abort)
                    return;
                if (w_Resultat == DialogResult.OK)
                {
                    _blnModificationNavigation = true;
                    if (!_ColModificationNavigation.Contains(w_IdCourante))
                        _ColModificationNavigation.Add(w_IdCourante);
                    Deplacement_Tache_Modifiee?.Invoke(this, new DeplacementEventArgs(eDeplacementType.TACHE, eDeplacementDestination.NEUTRE, w_IdCourante, false));
                }
            }
            f_RemoveHandler("Parametres");
            flp_Parametres.Controls.Clear();
            _SaisieEnregistree = false;
            _intSelectionCourante = -1;
            Formulaire_Saisie_Charger(p_IdTache);
            if (!ClasseGestion.EstCharger)
                return;
            _oHistoNavigation = new claAppHistorique();
            _oHistoNavigation.Initialiser(eTypeActionModification.Modification, eTypeElementModification.Tache, ClasseGestion.Enregistrement);
            ClasseGestion.Determine_Position_Gamme(true);
            CtlDetailTacheNavigation1.ClasseGestion = ClasseGestion;
            CtlDetailTacheNavigation1.SetGamme(ClasseGestion.GammeReel);
            CtlDetailTacheNavigation1.Activer_Controles_Gamme();
            CtlDetailTacheNavigation1.Activer_Controles_Ressource();
            _blnActualiseOne = false;
            Formulaire_Actualise_Affichage();
            Formulaire_Affiche_Titre();
            Deplacement?.Invoke(this, new DeplacementEventArgs(eDeplacementType.TACHE, eDeplacementDestination.NEUTRE, p_IdTache, false));
        }

        #endregion

        #region Eléments techniques

        /// <summary>
        /// Un sélecteur par élément technique configuré et actif sur la ressource de la tâche
        /// (numéros 1 à 20), dans l'ordre des numéros. Sans p_blnActualiser, les sélecteurs en
        /// place restent quand ce sont déjà ceux de la ressource ; sinon la liste est refaite.
        /// </summary>
        private void Formulaire_Initialise_ElementTechnique(bool p_blnActualiser)
        {
            claAppGestionConfigElementTechnique w_Config = new claAppGestionConfigElementTechnique(_oBag, _oPlanning) { Lecture_Seule = true };
            var w_Numeros = new System.Collections.Generic.List<int>();
            for (int i = 1; i <= 20 && ClasseGestion.Ressource.EstCharger; i++)
            {
                if (ClasseGestion.Ressource.Test_Element_Technique_Actif(i) && w_Config.Charger(i))
                    w_Numeros.Add(i);
                w_Config.Decharger();
            }
            if (!p_blnActualiser && w_Numeros.Count == flp_Elements_Technique.Controls.Count && w_Numeros.TrueForAll(n => flp_Elements_Technique.Controls.ContainsKey("TECHNIQUE_" + n)))
                return;
            f_RemoveHandler("Element_Technique");
            flp_Elements_Technique.Controls.Clear();
            foreach (int w_Numero in w_Numeros)
            {
                w_Config.Charger(w_Numero);
                f_Ajoute_Picker_Element_Technique(w_Numero, ref w_Config);
                w_Config.Decharger();
            }
        }

        private int f_Numero_Element(object p_Sender)
        {
            return Convert.ToInt32(((VsCodeLibellePicker)p_Sender).Tag);
        }

        /// <summary>Ouvre la fiche de l'élément technique montré : en modification pour qui peut modifier les données de référence, sinon en consultation.</summary>
        private void f_Affiche_Code_Element_Technique(object sender, VsCodeLibellePicker.eventCodeLibelle e)
        {
            if (e.Code.Trim().Length == 0)
                return;
            int w_Numero = f_Numero_Element(sender);
            bool w_blnModifiable = _ModeSaisie != eModeSaisie.Consultation && !_blnModificationRestreinte
                && (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur) || _oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.ePUTraceur));
            using (frmDetailElementTech w_Ecran = new frmDetailElementTech(_oBag, _oPlanning, null, new claPaletteDP()))
            {
                if (w_Ecran.Formulaire_Configurer(w_blnModifiable ? eModeSaisie.Modification : eModeSaisie.Consultation, w_Numero, e.Code) && w_Ecran.ShowDialog(this) == DialogResult.OK)
                {
                    _blnActualiseAffichage = true;
                    f_Positionne_Donnees_Formulaire_Elements_Technique();
                    _ctlTicketTache?.Actualise_Affichage();
                }
            }
        }

        /// <summary>Le sélecteur qui reçoit le focus est mis en avant par son cadre.</summary>
        private void f_Element_Technique_GotFocus(object sender, EventArgs e)
        {
            ((VsCodeLibellePicker)sender).BorderStyle = BorderStyle.FixedSingle;
        }

        /// <summary>
        /// Un autre code choisi pour l'élément technique : la tâche le prend (ses durées prévues
        /// suivent la cadence et le réglage qu'il donne) ; un code refusé remet celui de la tâche.
        /// </summary>
        private void f_Changement_Code_Element_Technique(object sender, EventArgs e)
        {
            VsCodeLibellePicker w_Picker = (VsCodeLibellePicker)sender;
            if (!ClasseGestion.ChangeElementTechnique(f_Numero_Element(sender), w_Picker.GetCode()))
                MessageBox.Show(this, ClasseGestion.Dernier_Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            f_Positionne_Donnees_Formulaire_Elements_Technique();
            _ctlDetailTache?.Actualise_Affichage(eTypeActualisation.Elements_Techniques);
            _ctlDetailQuantite?.Actualise_Affichage(eTypeActualisation.prTemps);
            if (!_blnActionEnCours && _ctlTicketTache != null)
            {
                _ctlTicketTache.Actualise_Affichage();
                _ctlTicketTache.Refresh();
            }
        }

        /// <summary>Le sélecteur choisi remontre la valeur de la tâche, son libellé et sa couleur.</summary>
        private void f_Selection_Element_Technique(object sender, EventArgs e)
        {
            f_Positionne_Donnees_Formulaire_Elements_Technique();
        }

        /// <summary>Crée un élément technique N°p_NumElement dans sa fiche ; vrai avec son code et son libellé quand il est enregistré.</summary>
        private bool f_Affiche_Nouvel_Element_Technique(ref string p_strCode, ref string p_strLib, int p_NumElement)
        {
            bool w_blnCree = false;
            using (frmDetailElementTech w_Ecran = new frmDetailElementTech(_oBag, _oPlanning, null, new claPaletteDP()))
            {
                w_Ecran.Masque_Suivant = true;
                if (w_Ecran.Formulaire_Configurer(eModeSaisie.Ajout, p_NumElement, string.Empty) && w_Ecran.ShowDialog(this) == DialogResult.OK)
                {
                    p_strCode = w_Ecran.ClasseGestion.Enregistrement.COD_ELEMENT_TECHNIQUE;
                    p_strLib = w_Ecran.ClasseGestion.Enregistrement.LIB_ELEMENT_TECHNIQUE;
                    w_blnCree = true;
                }
            }
            return w_blnCree;
        }

        #endregion
    }
}
