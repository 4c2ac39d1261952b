/*
 * Shows a subdivision's rows as a scrollable list of row controls, under a colored title bar, a
 * column header and a select-all checkbox. Ajoute_Ligne stores each row's data in _dicLignes under
 * its row number and builds a ctlSubdivision_Element_Ligne in flp_Lignes. Later lookups by number
 * either read that dictionary (quantity, duration) or search the row controls (active state,
 * selection). Row activation and clicks are passed on as this control's own events, and
 * f_Check_Controle keeps the select-all checkbox in step. Scroll position goes out through
 * SubMouseWheel and comes in through Scroll_Vue, because the panel's own scrollbars are hidden.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DirectPlanning.WinLayer
{
        public partial class ctlSubdivisions_VueTaches : UserControl, IVueCtlSubdivision
        {

            #region Evenements

            /// <summary>
            /// Raised after a row control reports that its active state changed, with the row
            /// number and new state, once the select-all checkbox has been updated.
            /// </summary>
            public delegate void ActiveLigneEventHandler(ctlSubdivisions_VueTaches sender, int NumLigne, bool Active);
            public event ActiveLigneEventHandler ActiveLigne;

            /// <summary>
            /// Carries the current VerticalScroll.Value of flp_Lignes, both after a wheel event on
            /// the panel and after SelectionLigne had to scroll a row into view.
            /// </summary>
            public delegate void SubMouseWheelEventHandler(ctlSubdivisions_VueTaches sender, int Position);
            public event SubMouseWheelEventHandler SubMouseWheel;
            /// <summary>
            /// Raised when the user ticks the checkbox while at least one row is inactive; this
            /// control does not change the rows itself, so a handler must call ToutSelectioner.
            /// </summary>
            public delegate void SelectionneToutEventHandler(ctlSubdivisions_VueTaches sender);
            public event SelectionneToutEventHandler SelectionneTout;
            /// <summary>
            /// Raised when the user toggles the checkbox while every row is already active.
            /// </summary>
            public delegate void DeselectionneToutEventHandler(ctlSubdivisions_VueTaches sender);
            public event DeselectionneToutEventHandler DeselectionneTout;
            /// <summary>
            /// Passes on a click from a row control, replacing the row as sender with this control.
            /// </summary>
            public delegate void ClickEventHandler(ctlSubdivisions_VueTaches sender, int NumLigne);
            public event ClickEventHandler Click;
            #endregion

            private string _strTitre;  // Titre de la subdivision
            /// <summary>
            /// Keyed by the caller's row number; Dictionary.Add makes a duplicate number throw, so
            /// each number appears once.
            /// </summary>
            private System.Collections.Generic.Dictionary<int, claLigneSubdivision> _dicLignes; // Liste des lignes de l'objet
            private bool _blnToutSelectionnerVisible;    // Flag de visiblilité du contrôle "Tout sélectionner" 
            /// <summary>
            /// Read only by chk_ToutSelectionner_CheckedChanged: while true, checkbox changes made
            /// in code raise neither SelectionneTout nor DeselectionneTout.
            /// </summary>
            private bool _blnActionEnCours;  // Flag permettant de désactiver les évenements lors de certain traitement
            /// <summary>
            /// Starts at -1 before any selection; SelectionLigne uses it to clear the previous
            /// row's highlight.
            /// </summary>
            private int _intSelectionEnCours; // Numéro de ligne en cours de sélection

            private System.Drawing.Color _clrCouleur; // Couleur (pour le contrôle du poste)

            #region Propriétés

            public System.Drawing.Color Couleur
            {
                get
                {
                    return _clrCouleur;
                }

                set
                {
                    _clrCouleur = value;
                    // The title panel's background follows this color at once.
                    pnl_Titre.BackColor = _clrCouleur;
                }
            }

            public string Titre
            {
                get
                {
                    return _strTitre;
                }
                set
                {
                    _strTitre = value;
                    // Pushes the text straight into the title label.
                    lbl_Titre.Text = value;
                }
            }

            /// <summary>
            /// Returns the live dictionary, not a copy, so callers that add to it bypass the row
            /// controls built by Ajoute_Ligne.
            /// </summary>
            public System.Collections.Generic.Dictionary<int, claLigneSubdivision> Lignes
            {
                get
                {
                    return _dicLignes;
                }
            }

            public bool ToutSelectionnerVisible
            {
                get
                {
                    return _blnToutSelectionnerVisible;
                }
                set
                {
                    _blnToutSelectionnerVisible = value;
                    // Shows or hides the select-all checkbox.
                    chk_ToutSelectionner.Visible = value;
                }
            }

            /// <summary>
            /// True only if every row control is active; it stops at the first inactive row, and it
            /// returns true when there are no rows.
            /// </summary>
            public bool ToutSelectionner
            {
                get
                {
                    bool blnActive = true;
                    foreach (object Ligne in flp_Lignes.Controls)
                    {
                        // Every control in flp_Lignes is cast to a row control; f_initialise_Ligne
                        // is the only code here that adds to this panel.
                        blnActive = ((ctlSubdivision_Element_Ligne)Ligne).LigneActive;
                        // Sortir dès qu'une ligne n'est pas sélectionnée
                        if (!blnActive)
                            break;
                    }
                    return blnActive;
                }
            }
            #endregion

            #region Méthodes

            // Méthode appelée à l'initialisation du User Control
            public ctlSubdivisions_VueTaches()
            {
                InitializeComponent();
                this._dicLignes = new Dictionary<int, claLigneSubdivision>();
                // AutoScroll stays on so the panel keeps a scroll range, but both bars are hidden;
                // scrolling is driven through Scroll_Vue and reported through SubMouseWheel.
                flp_Lignes.AutoScroll = true;
                flp_Lignes.HorizontalScroll.Visible = false;
                flp_Lignes.VerticalScroll.Visible = false;
                this._intSelectionEnCours = -1;
            }

            public void Controle_Localiser(claBag p_oBag)
            {
                // Localized texts are fetched with their French default; this sets the label
                // directly, leaving _strTitre as it was.
                chk_ToutSelectionner.Text = p_oBag.Local.GetText(Asy.Id_Res, "_#3205", "Tout sélectionner");
                lbl_Titre.Text = p_oBag.Local.GetText(Asy.Id_Res, "_#4163", "Gamme courante");
            }

            // Update la vue graphique des colonnes de titre
            public void Redessine()
            {
                this.ctlTitre.Redessine();
            }

            // Suspend le binding des colonnes avant "l'auto-resize"
            public new void SuspendLayout()
            {
                // Suspends the row panel first, then each row, then this control; ResumeLayout
                // undoes this in reverse order.
                this.flp_Lignes.SuspendLayout();
                // Because this method hides the base one with new, it only runs when called
                // through a ctlSubdivisions_VueTaches reference.
                foreach (ctlSubdivision_Element_Ligne oLigne in flp_Lignes.Controls)
                    oLigne.SuspendLayout();
                base.SuspendLayout();
            }

            // Reprend le binding après "l'auto-resize"
            public new void ResumeLayout(bool p_blnChildren)
            {
                base.ResumeLayout(p_blnChildren);
                foreach (ctlSubdivision_Element_Ligne oLigne in flp_Lignes.Controls)
                    oLigne.ResumeLayout(p_blnChildren);
                this.flp_Lignes.ResumeLayout(p_blnChildren);
            }

            // Retourne la position du scroll
            public int getPosition()
            {
                // Reads the scroll value that SubMouseWheel reports and Scroll_Vue applies.
                return this.flp_Lignes.VerticalScroll.Value;
            }

            // Applique un delta de défilement vertical
            public void Scroll_Vue(int p_intDelta)
            {
                // Déplacement de la vue
                flp_Lignes.AutoScrollPosition = new System.Drawing.Point(0, -p_intDelta);
                // Positionnement de la scrollbar
                this.flp_Lignes.VerticalScroll.Value = System.Math.Min(Math.Max(p_intDelta, this.flp_Lignes.VerticalScroll.Minimum), this.flp_Lignes.VerticalScroll.Maximum);
                // The scrollbar value is clamped to its range: with Minimum 0 and Maximum 300, a
                // delta of 500 sets 300 and a delta of -5 sets 0, before the panel is laid out
                // again.
                flp_Lignes.PerformLayout();
            }

            // Méthode qui ajoute une ligne
            public bool Ajoute_Ligne(int p_numLigne, claLigneSubdivision p_Ligne)
            {
                // Add runs before the control is built, so a duplicate number throws
                // ArgumentException and no row control is created; otherwise the result is always
                // true.
                _dicLignes.Add(p_numLigne, p_Ligne);
                f_initialise_Ligne(p_numLigne, p_Ligne);
                return true;
            }

            // Méthode qui retourne la quantité pour la ligne sélectionnée
            public int getQuantite(int p_intNumLigne)
            {
                // Reads the quantity stored when the row was added, not the row control; an
                // unknown number throws KeyNotFoundException.
                return (int)_dicLignes[p_intNumLigne].Quantite;
            }

            // Méthode qui retourne la durée pour la ligne séléctionnée
            public int getDuree(int p_intNumLigne)
            {
                // Same dictionary lookup as getQuantite, with the same failure on an unknown
                // number.
                return _dicLignes[p_intNumLigne].Duree;
            }

            public bool LigneActive(int p_intNumLigne)
            {
                // Linear search over the row controls; a number with no row returns false.
                foreach (ctlSubdivision_Element_Ligne oCtl in flp_Lignes.Controls)
                {
                    if (oCtl.Numero_Ligne == p_intNumLigne)
                        return oCtl.LigneActive;
                }
                return false;
            }

            /// <summary>
            /// Sets the first matching row's state and refreshes the select-all checkbox; an
            /// unknown number does nothing.
            /// </summary>
            public void setLigneActive(int p_intNumLigne, bool p_blnActive)
            {
                foreach (ctlSubdivision_Element_Ligne oCtl in flp_Lignes.Controls)
                {
                    if (oCtl.Numero_Ligne == p_intNumLigne)
                    {
                        oCtl.LigneActive = p_blnActive;
                        f_Check_Controle(p_blnActive);
                        return;
                    }
                }
            }

            /// <summary>
            /// Sets only the header text of column p_intNumTitre.
            /// </summary>
            public void setTitre(int p_intNumTitre, string p_strTexte)
            {
                ctlTitre.Texte_Colonne(p_intNumTitre, p_strTexte);
            }

            /// <summary>
            /// Also sets right alignment and auto-size on the same Titres entry, which must already
            /// exist at that index.
            /// </summary>
            public void setTitre(int p_intNumTitre, string p_strTexte, bool p_blnCalageDroite, bool p_blnAutosize)
            {
                ctlTitre.Texte_Colonne(p_intNumTitre, p_strTexte);
                ctlTitre.Titres[p_intNumTitre].CalageDroite = p_blnCalageDroite;
                ctlTitre.Titres[p_intNumTitre].AutoSize = p_blnAutosize;
            }

            /// <summary>
            /// Same as the previous overload, plus a fixed column width.
            /// </summary>
            public void setTitre(int p_intNumTitre, string p_strTexte, bool p_blnCalageDroite, bool p_blnAutosize, int p_intLargeur)
            {
                ctlTitre.Texte_Colonne(p_intNumTitre, p_strTexte);
                ctlTitre.Titres[p_intNumTitre].CalageDroite = p_blnCalageDroite;
                ctlTitre.Titres[p_intNumTitre].AutoSize = p_blnAutosize;
                ctlTitre.Titres[p_intNumTitre].Largeur = p_intLargeur;
            }

            // Sélectionner tout 
            public void ToutSelectioner(bool p_blnSelection)
            {
                // Entry point that SelectionneTout and DeselectionneTout handlers can use to
                // change every row.
                if (p_blnSelection)
                    f_SelectionnerTout();
                else
                    f_DeSelectionnerTout();
            }

            /// <summary>
            /// Removes the highlight from the previously selected row, highlights the requested one
            /// and scrolls only if that row lies outside the range the code tests.
            /// </summary>
            public void SelectionLigne(int p_intNumLigne)
            {
                foreach (ctlSubdivision_Element_Ligne oCtl in flp_Lignes.Controls)
                {
                    // Déselectionne ligne en cours...
                    if (oCtl.Numero_Ligne == _intSelectionEnCours)
                    {
                        oCtl.Selection = false;
                    }
                    if (oCtl.Numero_Ligne == p_intNumLigne)
                    {
                        oCtl.Selection = true;
                        // ...visibilité de la ligne
                        if (oCtl.Location.Y >= this.flp_Lignes.VerticalScroll.Value + flp_Lignes.Height)
                        {
                            flp_Lignes.ScrollControlIntoView(oCtl);
                            // The new position is reported so listeners can follow the scroll this
                            // method caused.
                            if (SubMouseWheel != null)
                                SubMouseWheel(this, flp_Lignes.VerticalScroll.Value);
                        }
                        else if (oCtl.Location.Y < this.flp_Lignes.VerticalScroll.Value)
                        {
                            flp_Lignes.ScrollControlIntoView(oCtl);
                            if (SubMouseWheel != null)
                                SubMouseWheel(this, flp_Lignes.VerticalScroll.Value);
                        }
                    }
                }
                // Recorded even when no row has this number, so the next call clears nothing.
                _intSelectionEnCours = p_intNumLigne;
            }

            #endregion

            #region Fonctions

            // Fonction qui sélectionne tout les contrôles
            private void f_SelectionnerTout()
            {
                // The flag is set around the loop so checkbox changes made while rows change raise
                // no select-all events.
                _blnActionEnCours = true;
                foreach (object oItem in flp_Lignes.Controls)
                    ((ctlSubdivision_Element_Ligne)oItem).LigneActive = true;
                _blnActionEnCours = false;
            }

            // Fonction qui désélectionne tout les contrôles
            private void f_DeSelectionnerTout()
            {
                // Mirror of f_SelectionnerTout with every row set inactive.
                _blnActionEnCours = true;
                foreach (object oItem in flp_Lignes.Controls)
                    ((ctlSubdivision_Element_Ligne)oItem).LigneActive = false;
                _blnActionEnCours = false;
            }

            // Fonction qui initialise une nouvelle ligne dans la colonne
            private void f_initialise_Ligne(int p_numLigne, claLigneSubdivision p_Ligne)
            {
                // The row control receives this view as its owner.
                var ctlLigne = new ctlSubdivision_Element_Ligne(this);
                {
                    ctlLigne.Numero_Ligne = p_numLigne;
                    ctlLigne.Duree = p_Ligne.Duree;
                    // A marker suffix is appended to the machine text when the row is not planned.
                    ctlLigne.Machine = p_Ligne.Machine + (p_Ligne.Planifier ? "" : " {*]");
                    ctlLigne.Quantite = p_Ligne.Quantite;
                    ctlLigne.Quantite_Realisee = p_Ligne.QuantiteRealisee;
                    // The stored quantity also serves as the row's maximum.
                    ctlLigne.QuantiteMax = p_Ligne.Quantite;
                    ctlLigne.MachineVisible = true;
                    ctlLigne.Contenu_Visible = true;
                    ctlLigne.Statut = p_Ligne.Statut;
                    // Row events are wired before the control is added, so they are passed on from
                    // the start.
                    ctlLigne.ActiveLigne += f_ActiveLigne;
                    ctlLigne.Click += f_OnCLickLigne;
                }

                flp_Lignes.Controls.Add(ctlLigne);
                ctlLigne.Visible = true;
                // 23 pixels are left for the vertical scrollbar, the same margin f_Resize uses
                // when the bar is visible; rows are 20 pixels high and cannot be edited.
                ctlLigne.Width = flp_Lignes.Width - 23;
                ctlLigne.Height = 20;
                ctlLigne.SaisiePossible = false;
                // The flow break puts each row on its own line in the panel.
                flp_Lignes.SetFlowBreak(ctlLigne, true);
            }

            private void f_OnCLickLigne(ctlSubdivision_Element_Ligne sender, int NumLigne)
            {
                // Passes the click on with this control as sender.
                if (Click != null)
                    Click(this, NumLigne);
            }

            // Fonction obsolète qui mets à jour la ligne 
            private void f_Update_Liste()
            {
            }

            // Fonction qui envoit un message "ligne active"
            private void f_ActiveLigne(ctlSubdivision_Element_Ligne sender, int NumLigne, bool Active)
            {
                //Envoi de l'évenement
                f_Check_Controle(Active);
                // The checkbox is updated before listeners are told, so they see a consistent
                // select-all state.
                if (ActiveLigne != null)
                    ActiveLigne(this, NumLigne, Active);
            }

            // Fonction qui update le "tout sélectionner" et sa visibilité
            private void f_Check_Controle(bool p_blnActive)
            {
                // Any deactivation unticks the checkbox; an activation ticks it only once
                // ToutSelectionner finds all rows active. In both cases the flag keeps the
                // CheckedChanged handler from raising events.
                if (!p_blnActive)
                {
                    _blnActionEnCours = true;
                    _blnToutSelectionnerVisible = false;
                    chk_ToutSelectionner.Checked = false;
                    _blnActionEnCours = false;
                }
                else if (ToutSelectionner)
                {
                    _blnActionEnCours = true;
                    _blnToutSelectionnerVisible = true;
                    chk_ToutSelectionner.Checked = true;
                    _blnActionEnCours = false;
                }
            }

            // Fonction qui gère la position du titre lors du resize
            private void f_Resize()
            {
                // [Modif 5.95] si la scrollbar est visible alors elle prend 13px de largeur, on diminue la marge
                // Mise en place du decalage
                ctlTitre.ScrollPadding = this.flp_Lignes.VerticalScroll.Visible ? 13 : 0;

                // [Modif 5.95] si la scrollbar est visible alors elle prend 13px de largeur, on diminue la largeur de flp_lignes
                // Mise en place de la bonne taille pour les lignes
                foreach (object oLigne in flp_Lignes.Controls)
                    ((ctlSubdivision_Element_Ligne)oLigne).Width = flp_Lignes.Width - (flp_Lignes.VerticalScroll.Visible ? 23 : 8);
            }
            #endregion

            #region Events

            private void ctl_Resize(object sender, EventArgs e)
            {
                // Each resize recomputes the header padding and the row widths.
                f_Resize();
            }


            private void ctlSubdivisions_VueTaches_MouseWheel(object sender, MouseEventArgs e)
            {
                // The position is read after the wheel event, so listeners get the panel's new
                // scroll value.
                if (SubMouseWheel != null)
                    SubMouseWheel(this, flp_Lignes.VerticalScroll.Value);
            }

            private void chk_ToutSelectionner_CheckedChanged(object sender, EventArgs e)
            {
                // Ignores changes made in code while _blnActionEnCours is set.
                if (_blnActionEnCours)
                    return;

                // Chooses by the rows rather than by the checkbox: if any row is inactive, select
                // all is requested, otherwise deselect all.
                if (!ToutSelectionner)
                {
                    if (SelectionneTout != null)
                        SelectionneTout(this);
                }
                else
                {
                    if (DeselectionneTout != null)
                        DeselectionneTout(this);
                }
            }

            #endregion

            #region Interface

            /// <summary>
            /// Returns the header entry at that index; it shares the indexing rules of
            /// ctlTitre.Titres.
            /// </summary>
            public claTitre getTitre(int p_intNumTitre)
            {
                return ctlTitre.Titres[p_intNumTitre];
            }

            /// <summary>
            /// Returns the header's current offset, 13 or 0 as set by f_Resize.
            /// </summary>
            public int ScrollPadding()
            {
                return ctlTitre.ScrollPadding;
            }

            private void IVueCtlSubdivision_Scroll_Vue(int p_intDelta)
            {
                throw new NotImplementedException();
            }

            void IVueCtlSubdivision.Scroll_Vue(int p_intDelta)
            {
                IVueCtlSubdivision_Scroll_Vue(p_intDelta);
            }

            public bool AjouteLigne(int p_intNumLigne, claLigneSubdivision p_Ligne)
            {
                throw new NotImplementedException();
            }

            private int IVueCtlSubdivision_GetDuree(int p_intNumLigne)
            {
                throw new NotImplementedException();
            }

            int IVueCtlSubdivision.GetDuree(int p_intNumLigne)
            {
                return IVueCtlSubdivision_GetDuree(p_intNumLigne);
            }

            private int IVueCtlSubdivision_GetQuantite(int p_intNumLigne)
            {
                throw new NotImplementedException();
            }

            long IVueCtlSubdivision.GetQuantite(int p_intNumLigne)
            {
                return IVueCtlSubdivision_GetQuantite(p_intNumLigne);
            }

            private int IVueCtlSubdivision_GetQuantitePrecedente(int p_intNumLigne)
            {
                throw new NotImplementedException();
            }

            long IVueCtlSubdivision.GetQuantitePrecedente(int p_intNumLigne)
            {
                return IVueCtlSubdivision_GetQuantitePrecedente(p_intNumLigne);
            }

            private void IVueCtlSubdivision_ActiveLigne(int p_intNumLigne, bool p_blnActive)
            {
                throw new NotImplementedException();
            }

            void IVueCtlSubdivision.ActiveLigne(int p_intNumLigne, bool p_blnActive)
            {
                IVueCtlSubdivision_ActiveLigne(p_intNumLigne, p_blnActive);
            }

            public void SetQuantite(int p_intNumLigne, long p_intQuantite)
            {
                throw new NotImplementedException();
            }

            public void SaisiePossible(int p_intNumLigne, bool p_blnSaisie)
            {
                throw new NotImplementedException();
            }

            public void SetDuree(int p_intNumLigne, int p_intDuree)
            {
                throw new NotImplementedException();
            }

            private void IVueCtlSubdivision_setTitre(int p_intNumTitre, string p_strTexte)
            {
                throw new NotImplementedException();
            }

            void IVueCtlSubdivision.setTitre(int p_intNumTitre, string p_strTexte)
            {
                IVueCtlSubdivision_setTitre(p_intNumTitre, p_strTexte);
            }

            private void IVueCtlSubdivision_SelectionLigne(int p_intNumLigne)
            {
            }

            void IVueCtlSubdivision.SelectionLigne(int p_intNumLigne)
            {
                IVueCtlSubdivision_SelectionLigne(p_intNumLigne);
            }

            public long GetQuantiteRealisee(int p_intNumLigne)
            {
                throw new NotImplementedException();
            }

            public int GetDureeRealisee(int p_intNumLigne)
            {
                throw new NotImplementedException();
            }

            public int GetDureePrecedente(int p_intNumLigne)
            {
                throw new NotImplementedException();
            }

            #endregion


        }
}
