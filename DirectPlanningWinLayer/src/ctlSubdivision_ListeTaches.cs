/*
 * Couples a task list (ctlTaches) on the left with a row of per-subdivision views in a flow panel
 * on the right, all kept in step by the claControleurSubdivision assigned through
 * ControleurSubdivision. The controller's events add or remove subdivision views, reload the task
 * list and mirror row activation and selection, while edits made inside a subdivision view are
 * passed back to the controller. Each subdivision holds a percentage, and the quantity and
 * duration shown on every active row are derived from those percentages, with the last subdivision
 * taking the remainder. Scroll, resize and a timed notification banner keep the panes aligned.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using DirectPlanning.AppLayer;
using DpWpf;
using DpWpf.Classes;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
    [DesignerGenerated]
    public partial class ctlSubdivision_ListeTaches : UserControl
    {

        /// <summary>
        /// Defaults are two subdivisions, multi-selection allowed, and a notification timer that
        /// starts out stopped; f_Time is attached once here, so each later Notification call only
        /// has to start it.
        /// </summary>
        public ctlSubdivision_ListeTaches()
        {
            this.InitializeComponent();
            this._intNBSubdivisions = 2;
            this._timer = new Timer();
            // The interval is in milliseconds, so the banner stays up for nine seconds after
            // Notification starts the timer.
            this._timer.Interval = 9 * 1000;
            this._timer.Tick += this.f_Time;
            this._blnMultiSelection = true;
        }

        /// <summary>
        /// Row numbers in this signature are the keys of ctlTaches.Lignes, and the boolean is the
        /// requested active state.
        /// </summary>
        public delegate void ActiveLigneEventHandler(ctlSubdivision_ListeTaches sender, int p_numLigne, bool p_Active);

        // Evenement déclenché par l'utilisateur final lorsqu'il souhaite activé une tache
        public event ActiveLigneEventHandler ActiveLigne;

        /// <summary>
        /// Raised from ctlTaches_SelectionneTout with only the sender; this control changes no row
        /// itself when it forwards the request.
        /// </summary>
        public delegate void SelectionneToutEventHandler(ctlSubdivision_ListeTaches sender);

        public event SelectionneToutEventHandler SelectionneTout;

        /// <summary>
        /// Counterpart of SelectionneTout, forwarded by ctlTaches_DeselectionneTout, again without
        /// touching any row state.
        /// </summary>
        public delegate void DeselectionneToutEventHandler(ctlSubdivision_ListeTaches sender);

        public event DeselectionneToutEventHandler DeselectionneTout;

        /// <summary>
        /// Raised by ctlTaches_Click before that handler resyncs the row's active flag from the
        /// controller and selects the row.
        /// </summary>
        public delegate void ClickEventHandler(ctlSubdivision_ListeTaches sender, int NumLigne);

        public event ClickEventHandler Click;

        /// <summary>
        /// Raised by f_OnClick_Subdivision with the clicked view's NumeroSubdivision and the row
        /// position that view reported.
        /// </summary>
        public delegate void ClickSubdivisionEventHandler(ctlSubdivision_ListeTaches sender, int NumSubdivision, int NumLigne);

        public event ClickSubdivisionEventHandler ClickSubdivision;

        /// <summary>
        /// Colour of the task list only; subdivision views get their own colours from f_GetCouleur.
        /// </summary>
        public Color Couleur
        {
            get
            {
                return ctlTaches.Couleur;
            }
            set
            {
                ctlTaches.Couleur = value;
            }
        }

        /// <summary>
        /// Read by f_CheckLignesContigues: when false, that check fails whenever a row is already
        /// active, unless it returned true earlier for an empty selection (or for a single active
        /// row when p_blnInclus is set). OnChangerType turns it off for ProdOmnibus.
        /// </summary>
        public bool MultiSelection
        {
            get
            {
                return _blnMultiSelection;
            }
            set
            {
                _blnMultiSelection = value;
            }
        }

        // Propriété: Nombre de subdivsions de la tache.
        public int NbSubdivisions
        {
            get
            {
                return _intNBSubdivisions;
            }
            // Setting the count alone adds or removes no view and leaves the percentages as they
            // are; Ajoute_Subdivision and Supprime_SubDivision change the field and rebalance
            // together.
            set
            {
                _intNBSubdivisions = value;
            }
        }

        // Object planning
        public ClaAppPlanning Planning
        {
            get
            {
                return _oplanning;
            }
            // The object must be a claAppRoot at runtime, because the localisation code and
            // f_Notification cast it to reach its Bag.
            set
            {
                _oplanning = value;
            }
        }

        //Propriété: Référence à l'objet représentant le contenu de la vue.
        public claControleurSubdivision ControleurSubdivision
        {
            get
            {
                return _oclaSubdivision;
            }
            // Attaches nine handlers to the controller's events; the finalizer detaches the same
            // nine. Assigning null only clears the field.
            set
            {
                _oclaSubdivision = value;
                if (!object.ReferenceEquals(value, null))
                {
                    _oclaSubdivision.AjouteSubdivision += this.OnAjouteSubdivision;
                    _oclaSubdivision.SupprimeSubdivision += this.OnSupprimeSubdivision;
                    _oclaSubdivision.GammeMiseAJour += this.OnGammeMiseAJour;
                    _oclaSubdivision.ChangerType += this.OnChangerType;
                    _oclaSubdivision.ActiveLigne += this.OnActiveLigne;
                    _oclaSubdivision.DesactiveLigne += this.OnDesactiveLigne;
                    _oclaSubdivision.SelectionLigne += this.OnSelectionLigne;
                    _oclaSubdivision.SelectionSubdivision += this.OnSelectionSubdivision;
                    _oclaSubdivision.Notification += this.OnNotification;
                }
            }
        }

        /// <summary>
        /// Chains to the parameterless constructor first so the designer children exist before the
        /// column titles are set. Planning must be a claAppRoot, since each title is read from its
        /// Bag with the French text given as the third argument. The width and the two flags are
        /// passed to ctlTaches.setTitre as they stand.
        /// </summary>
        public ctlSubdivision_ListeTaches(ClaAppPlanning p_oplanning, int p_nbSubdivisions) : this()
        {
            _oplanning = p_oplanning;
            _intNBSubdivisions = p_nbSubdivisions;
            this.ctlTaches.setTitre(1, ((claAppRoot)Planning).Bag.Local.GetText(Asy.Id_Res, "_#3572", "Machine"), false, true);
            this.ctlTaches.setTitre(2, ((claAppRoot)Planning).Bag.Local.GetText(Asy.Id_Res, "_#3353", "Quantité"), true, false, 90);
            this.ctlTaches.setTitre(3, ((claAppRoot)Planning).Bag.Local.GetText(Asy.Id_Res, "_#4133", "Qté. Réal."), true, false, 80);
            this.ctlTaches.setTitre(4, ((claAppRoot)Planning).Bag.Local.GetText(Asy.Id_Res, "_#4134", "Durée passage"), true, false, 90);
        }

        /// <summary>
        /// Reapplies the four column titles, then relocalises and redraws ctlTaches and every
        /// subdivision view. Texts come from the planning's Bag rather than from p_oBag, so
        /// Planning must be set, and _oclaSubdivision must be set too because its Subdivisions are
        /// enumerated.
        /// </summary>
        public void Controle_Localiser(claBag p_oBag)
        {
            this.ctlTaches.setTitre(1, ((claAppRoot)Planning).Bag.Local.GetText(Asy.Id_Res, "_#3572", "Machine"), false, true);
            this.ctlTaches.setTitre(2, ((claAppRoot)Planning).Bag.Local.GetText(Asy.Id_Res, "_#3353", "Quantité"), true, false, 90);
            this.ctlTaches.setTitre(3, ((claAppRoot)Planning).Bag.Local.GetText(Asy.Id_Res, "_#4133", "Qté. Réal."), true, false, 80);
            this.ctlTaches.setTitre(4, ((claAppRoot)Planning).Bag.Local.GetText(Asy.Id_Res, "_#4134", "Durée passage"), true, false, 90);
            ctlTaches.Controle_Localiser(((claAppRoot)Planning).Bag);
            foreach (ctlSubdivision_VueSubdivision item in _oclaSubdivision.Subdivisions.Values)
            {
                item.Controle_Localiser(((claAppRoot)Planning).Bag);
                item.Redessine();
            }
            this.ctlTaches.Redessine();
        }

        /// <summary>
        /// Finalizer counterpart of the ControleurSubdivision setter: it removes the nine handlers
        /// that setter added, so the controller no longer holds delegates to this control's
        /// methods.
        /// </summary>
        ~ctlSubdivision_ListeTaches()
        {
            if (!object.ReferenceEquals(_oclaSubdivision, null))
            {
                _oclaSubdivision.AjouteSubdivision -= this.OnAjouteSubdivision;
                _oclaSubdivision.SupprimeSubdivision -= this.OnSupprimeSubdivision;
                _oclaSubdivision.GammeMiseAJour -= this.OnGammeMiseAJour;
                _oclaSubdivision.ChangerType -= this.OnChangerType;
                _oclaSubdivision.ActiveLigne -= this.OnActiveLigne;
                _oclaSubdivision.DesactiveLigne -= this.OnDesactiveLigne;
                _oclaSubdivision.SelectionLigne -= this.OnSelectionLigne;
                _oclaSubdivision.SelectionSubdivision -= this.OnSelectionSubdivision;
                _oclaSubdivision.Notification -= this.OnNotification;
            }
        }

        /// <summary>
        /// Linear search for the first row whose IDTache matches. If no row matches, nothing is
        /// selected and no error is raised.
        /// </summary>
        public void SelectionneTache(long p_IDTache)
        {
            foreach (int item in ctlTaches.Lignes.Keys)
            {
                if (ctlTaches.Lignes[item].IDTache == p_IDTache)
                {
                    ctlTaches.SelectionLigne(item);
                    break;
                }
            }
        }

        /// <summary>
        /// Declared with new, so it hides Control.SuspendLayout and is reached only through
        /// references typed as this class. Children are suspended before this control, and only
        /// when a controller with a subdivision collection is present; otherwise only the base
        /// suspension happens.
        /// </summary>
        public new void SuspendLayout()
        {
            if (!object.ReferenceEquals(_oclaSubdivision, null) && !object.ReferenceEquals(_oclaSubdivision.Subdivisions, null))
            {
                ctlTaches.SuspendLayout();
                foreach (ctlSubdivision_VueSubdivision item in _oclaSubdivision.Subdivisions.Values)
                    item.SuspendLayout();
            }

            base.SuspendLayout();
        }

        /// <summary>
        /// Reverse order of SuspendLayout: this control resumes first, then every subdivision view,
        /// then ctlTaches, all with the same p_blnChildren flag.
        /// </summary>
        public new void ResumeLayout(bool p_blnChildren)
        {
            base.ResumeLayout(p_blnChildren);
            if (!object.ReferenceEquals(_oclaSubdivision, null) && !object.ReferenceEquals(_oclaSubdivision.Subdivisions, null))
            {
                foreach (ctlSubdivision_VueSubdivision item in _oclaSubdivision.Subdivisions.Values)
                    item.ResumeLayout(p_blnChildren);
                ctlTaches.ResumeLayout(p_blnChildren);
            }
        }

        /// <summary>
        /// Reloads the task rows from the controller's temporary route while layout is suspended.
        /// The false branch resumes this control through base.ResumeLayout, and the success branch
        /// goes through the override so the child views resume too.
        /// </summary>
        private bool f_setGamme()
        {
            SuspendLayout();
            if (!f_initialise_ListeTaches())
            {
                base.ResumeLayout();
                return false;
            }

            ResumeLayout(true);
            return true;
        }

        /// <summary>
        ///   Ajout de subdivision
        /// </summary>
        /// <remarks></remarks>
        public bool Ajoute_Subdivision()
        {
            // The count goes up first because the new view is looked up under the new number, so
            // the controller must already hold a view at that key.
            _intNBSubdivisions += 1;
            var oSub = _oclaSubdivision.Subdivisions[_intNBSubdivisions];
            // The new view starts with the same active rows as the task list.
            foreach (int NumLigne in ctlTaches.Lignes.Keys)
            {
                if (ctlTaches.LigneActive(NumLigne))
                {
                    oSub.ActiveLigne(NumLigne, true);
                }
            }

            // Gives every subdivision an equal share rounded to an integer and hands the last one
            // whatever remains, so the total is exactly 100. With 3: round(33.33)=33, subdivisions
            // 1 and 2 get 33 and the last gets 34. With 8: Math.Round(12.5) rounds to even, giving
            // 12, so seven get 12 and the last gets 16. Pourcent_Precedent is reset to the same
            // value.
            decimal PourcentRestant = new decimal(100);
            int pourcentSubdivis = (int)Math.Round(100d / NbSubdivisions);
            for (int j = 1, loopTo = NbSubdivisions; j <= loopTo; j++)
            {
                var oSubd = _oclaSubdivision.Subdivisions[j];
                if (j == NbSubdivisions)
                {
                    oSubd.Pourcent = PourcentRestant;
                    oSubd.Pourcent_Precedent = PourcentRestant;
                }
                else
                {
                    oSubd.Pourcent = pourcentSubdivis;
                    oSubd.Pourcent_Precedent = pourcentSubdivis;
                    PourcentRestant -= pourcentSubdivis;
                }
            }

            // Quantities and durations are recomputed in every view, not only the new one, because
            // each view's share depends on all the percentages through the remainder given to the
            // last.
            foreach (int NumLigne in ctlTaches.Lignes.Keys)
            {
                if (ctlTaches.LigneActive(NumLigne))
                {
                    foreach (ctlSubdivision_VueSubdivision oSub1 in _oclaSubdivision.Subdivisions.Values)
                    {
                        oSub1.SetQuantite(NumLigne, f_getQuantiteSubdivision(NumLigne, oSub1.NumeroSubdivision));
                        oSub1.SetDuree(NumLigne, f_getDureeSubdivision(NumLigne, oSub1.NumeroSubdivision));
                    }
                }
            }

            // Scrolls the new view to the task list's current position so its rows line up with
            // the rows already shown.
            _oclaSubdivision.Subdivisions[_intNBSubdivisions].Scroll_Vue(ctlTaches.getPosition());
            base.ResumeLayout();
            return true;
        }

        /// <summary>
        ///   Supprime la dernière subdivision
        /// </summary>
        /// <remarks></remarks>
        public void Supprime_SubDivision()
        {
            // Takes the view stored under the current count, which is the highest number, removes
            // it from the controller and disposes it. It then rebalances and recomputes the active
            // rows the same way Ajoute_Subdivision does; going from 4 to 3 gives shares of 33, 33
            // and 34.
            if (!object.ReferenceEquals(_oclaSubdivision.Subdivisions, null))
            {
                var oSub = _oclaSubdivision.Subdivisions[_intNBSubdivisions];
                _oclaSubdivision.Subdivisions.Remove(_intNBSubdivisions);
                oSub.Dispose();
                _intNBSubdivisions -= 1;
                decimal PourcentRestant = new decimal(100);
                int pourcentSubdivis = (int)Math.Round(100d / NbSubdivisions);
                for (int j = 1, loopTo = NbSubdivisions; j <= loopTo; j++)
                {
                    var oSubd = _oclaSubdivision.Subdivisions[j];
                    if (j == NbSubdivisions)
                    {
                        oSubd.Pourcent = PourcentRestant;
                        oSubd.Pourcent_Precedent = PourcentRestant;
                    }
                    else
                    {
                        oSubd.Pourcent = pourcentSubdivis;
                        oSubd.Pourcent_Precedent = pourcentSubdivis;
                        PourcentRestant -= pourcentSubdivis;
                    }
                }

                foreach (int NumLigne in ctlTaches.Lignes.Keys)
                {
                    if (ctlTaches.LigneActive(NumLigne))
                    {
                        foreach (ctlSubdivision_VueSubdivision oSub1 in _oclaSubdivision.Subdivisions.Values)
                        {
                            oSub1.SetQuantite(NumLigne, f_getQuantiteSubdivision(NumLigne, oSub1.NumeroSubdivision));
                            oSub1.SetDuree(NumLigne, f_getDureeSubdivision(NumLigne, oSub1.NumeroSubdivision));
                        }
                    }
                }
            }
        }

        /// <summary>
        ///   sélectionne ou déselectionne les taches de la liste des tâches
        /// </summary>
        /// <param name="p_blnSelection">True= selection false= déselection </param>
        /// <remarks></remarks>
        public void ToutSelectioner(bool p_blnSelection)
        {
            if (p_blnSelection)
            {
                f_SelectionnerTout();
            }
            else
            {
                f_DeSelectionnerTout();
            }
        }

        public void ToutSelectionerVisible(bool p_blnVisible)
        {
            ctlTaches.ToutSelectionnerVisible = p_blnVisible;
        }

        /// <summary>
        ///   Retourne la ligne utilisée
        /// </summary>
        /// <remarks></remarks>
        public claLigneSubdivision GetLigne(int p_NumLigne)
        {
            // Returns null, instead of throwing, when the row number is not a key of
            // ctlTaches.Lignes.
            claLigneSubdivision GetLigneRet = null;
            if (ctlTaches.Lignes.ContainsKey(p_NumLigne))
            {
                GetLigneRet = ctlTaches.Lignes[p_NumLigne];
            }

            return GetLigneRet;
        }

        /// <summary>
        ///   retourne l'état de la ligne (actif ou non)
        /// </summary>
        /// <param name="p_NumLigne"></param>
        /// <remarks></remarks>
        public bool LigneActive(int p_NumLigne)
        {
            return ctlTaches.LigneActive(p_NumLigne);
        }

        /// <summary>
        ///   Modifie l'état de la ligne (actif ou non)
        /// </summary>
        /// <param name="p_NumLigne"></param>
        /// <remarks></remarks>
        public void SetLigneActive(int p_NumLigne, bool p_blnActive, bool p_blnForcer = false)
        {
            // Unless p_blnForcer is set, a change refused by f_CheckLignesContigues is dropped
            // silently; the check runs with p_blnInclus false for both activation and
            // deactivation. An accepted change updates ctlTaches and every view, and an activation
            // also fills the row's quantity and duration in each view, while a deactivation does
            // not recompute them.
            if (!p_blnForcer && !f_CheckLignesContigues(p_NumLigne, p_blnActive, false))
            {
                return;
            }

            ctlTaches.setLigneActive(p_NumLigne, p_blnActive);
            foreach (ctlSubdivision_VueSubdivision oSub in _oclaSubdivision.Subdivisions.Values)
            {
                {
                    oSub.ActiveLigne(p_NumLigne, p_blnActive);
                    if (p_blnActive)
                    {
                        oSub.SetQuantite(p_NumLigne, f_getQuantiteSubdivision(p_NumLigne, oSub.NumeroSubdivision));
                        oSub.SetDuree(p_NumLigne, f_getDureeSubdivision(p_NumLigne, oSub.NumeroSubdivision));
                    }
                }
            }
        }


        /// <summary>
        /// Controller notifications are shown as given, without the key translation that
        /// f_Notification applies to view notifications.
        /// </summary>
        private void OnNotification(claControleurSubdivision sender, string p_strNotification)
        {
            Notification(p_strNotification);
        }

        /// <summary>
        ///   Affiche un message (Contenu du controle de notification)
        /// </summary>
        /// <param name="p_strTexte">Texte a afficher</param>
        /// <remarks></remarks>
        public void Notification(string p_strTexte)
        {
            // Shows the banner with the text and starts the countdown; f_Time hides the banner
            // when the interval elapses.
            _timer.Enabled = true;
            pnl_Popup.Visible = true;
            lbl_Popup.Text = p_strTexte;
            _timer.Start();
        }

        private void f_Time(object sender, EventArgs e)
        {
            // Stopping the timer first makes the banner one-shot: it does not tick again until the
            // next Notification call.
            _timer.Stop();
            pnl_Popup.Visible = false;
            _timer.Enabled = false;
        }



        /// <summary>
        ///   Création d'une nouvelle subdivision
        /// </summary>
        /// <param name="item"></param>
        /// <remarks></remarks>
        private void OnAjouteSubdivision(claControleurSubdivision sender, ctlSubdivision_VueSubdivision item)
        {
            // The controller supplies the view; this handler fills, colours, sizes and wires it,
            // then adds it to the flow panel.
            f_intialiseSubdivision(item);
        }

        /// <summary>
        ///   Suppression de la dernière subdivision
        /// </summary>
        /// <param name="item"></param>
        /// <remarks></remarks>
        private void OnSupprimeSubdivision(claControleurSubdivision sender, ctlSubdivision_VueSubdivision item)
        {
            // Removes the handlers that f_intialiseSubdivision attached and takes the view out of
            // the flow panel. The view is not disposed here.
            item.SubMouseWheel -= this.MouseWheelSubdivision;
            item.ModifieQuantite -= this.f_Modifie_Quantite;
            item.ModifieDuree -= this.f_Modifie_Duree;
            item.ModifiePourcentage -= this.f_Modifie_Pourcentage;
            item.Notification -= this.f_Notification;
            flp_Subdivisions.Controls.Remove(item);
        }

        /// <summary>
        /// An edit made in a view is sent to the controller with the view's subdivision number;
        /// other views are not changed here.
        /// </summary>
        private void f_Modifie_Quantite(ctlSubdivision_VueSubdivision item, int p_numLigne, long p_Quantite)
        {
            _oclaSubdivision.Modifie_Quantite(item.NumeroSubdivision, p_numLigne, p_Quantite);
        }

        private void f_Modifie_Duree(ctlSubdivision_VueSubdivision item, int p_numLigne, long p_Duree)
        {
            _oclaSubdivision.Modifie_Duree(item.NumeroSubdivision, p_numLigne, p_Duree);
        }

        private void f_Modifie_Pourcentage(ctlSubdivision_VueSubdivision item, decimal p_Pourcent)
        {
            _oclaSubdivision.Modifie_Pourcentage(item.NumeroSubdivision, p_Pourcent);
        }

        private void f_Notification(ctlSubdivision_VueSubdivision item, string p_strNotification)
        {
            // The message key is compared case-sensitively. QuantiteMax and DureeMax are replaced
            // by localised texts, and any other key returns without showing anything.
            switch (Operators.CompareString(p_strNotification, "QuantiteMax", false))
            {
                case 0:
                    {
                        p_strNotification = ((claAppRoot)_oplanning).Bag.Local.GetText(Asy.Id_Res, "_#4273", "Impossible définir une quantité supérieure ou égale à la celle de la tâche.");
                        break;
                    }

                default:
                    {
                        if (Operators.CompareString(p_strNotification, "DureeMax", false) != 0)
                        {
                            return;
                        }

                        p_strNotification = ((claAppRoot)_oplanning).Bag.Local.GetText(Asy.Id_Res, "_#4274", "Impossible définir une durée supérieure ou égale à la celle de la tâche.");
                        break;
                    }
            }

            Notification(p_strNotification);
        }

        /// <summary>
        ///   Notification envoyée par le correleur
        /// </summary>
        /// <remarks></remarks>
        private void OnGammeMiseAJour(claControleurSubdivision sender)
        {
            // Runs when the controller's route changes and rebuilds the task rows through
            // f_setGamme.
            f_setGamme();
        }

        /// <summary>
        ///   Changement du type de des subdivisions
        /// </summary>
        /// <param name="p_Type"></param>
        /// <remarks></remarks>
        private void OnChangerType(claControleurSubdivision sender, eTypeSubdivision p_Type)
        {
            // ProdOmnibus switches to single selection and hides the select-all control; any other
            // type turns both back on.
            MultiSelection = p_Type != eTypeSubdivision.ProdOmnibus;
            ToutSelectionerVisible(p_Type != eTypeSubdivision.ProdOmnibus);
        }

        /// <summary>
        ///   Active la ligne passée en paramètre
        /// </summary>
        /// <param name="p_NumLigne"></param>
        /// <remarks></remarks>
        private void OnActiveLigne(claControleurSubdivision sender, int p_NumLigne)
        {
            // Only the task list is updated; this handler and OnDesactiveLigne leave the
            // subdivision views untouched.
            ctlTaches.setLigneActive(p_NumLigne, true);
        }

        /// <summary>
        ///   Désactive la ligne passée en paramètre
        /// </summary>
        /// <param name="p_NumLigne"></param>
        /// <remarks></remarks>
        private void OnDesactiveLigne(claControleurSubdivision sender, int p_NumLigne)
        {
            ctlTaches.setLigneActive(p_NumLigne, false);
        }

        /// <summary>
        ///   Selectionne la ligne passée en paramètre
        /// </summary>
        /// <param name="p_NumLigne"></param>
        /// <remarks></remarks>
        private void OnSelectionLigne(claControleurSubdivision sender, int p_NumLigne)
        {
            ctlTaches.SelectionLigne(p_NumLigne);
        }

        /// <summary>
        ///   Selectionne la subdivision et la ligne passées en paramètre
        /// </summary>
        /// <param name="p_NumSubdivision"></param>
        /// <param name="p_numLigne"></param>
        /// <remarks></remarks>
        private void OnSelectionSubdivision(claControleurSubdivision sender, int p_NumSubdivision, int p_numLigne)
        {
            // The foreach casts every control in the flow panel, so the panel is expected to hold
            // subdivision views only. The matching view is scrolled into sight and selects the
            // row, and every other view gets -1, a number no row receives because rows are
            // numbered from 0.
            foreach (ctlSubdivision_VueSubdivision oVueSub in flp_Subdivisions.Controls)
            {
                {
                    if (oVueSub.NumeroSubdivision == p_NumSubdivision)
                    {
                        flp_Subdivisions.ScrollControlIntoView(oVueSub);
                        oVueSub.SelectionLigne(p_numLigne);
                    }
                    else
                    {
                        oVueSub.SelectionLigne(-1);
                    }
                }
            }
        }

        /// <summary>
        ///   Selectionne toutes les taches
        /// </summary>
        /// <remarks></remarks>
        private void f_SelectionnerTout()
        {
            // Activates every row without the contiguity check that SetLigneActive applies, and
            // fills each view's quantity and duration for it.
            foreach (int p_numLigne in ctlTaches.Lignes.Keys)
            {
                ctlTaches.setLigneActive(p_numLigne, true);
                foreach (ctlSubdivision_VueSubdivision item in _oclaSubdivision.Subdivisions.Values)
                {
                    item.ActiveLigne(p_numLigne, true);
                    item.SetQuantite(p_numLigne, f_getQuantiteSubdivision(p_numLigne, item.NumeroSubdivision));
                    item.SetDuree(p_numLigne, f_getDureeSubdivision(p_numLigne, item.NumeroSubdivision));
                }
            }
        }

        /// <summary>
        ///   Déselectionne toutes les taches
        /// </summary>
        /// <remarks></remarks>
        private void f_DeSelectionnerTout()
        {
            // Deactivates every row in the task list and in all views; quantities and durations
            // are not recomputed.
            foreach (int p_numLigne in ctlTaches.Lignes.Keys)
            {
                ctlTaches.setLigneActive(p_numLigne, false);
                foreach (ctlSubdivision_VueSubdivision item in _oclaSubdivision.Subdivisions.Values)
                {
                    item.ActiveLigne(p_numLigne, false);
                }
            }
        }


        /// <summary>
        ///   Initialise la liste des taches à la gamme entière
        /// </summary>
        /// <remarks></remarks>
        private bool f_initialise_ListeTaches()
        {
            // Rows are numbered from 0 in the order of Gamme_Temporaire. A node whose task
            // claAppGestionTache.Factory cannot build is skipped without leaving a gap in the
            // numbering. Rows are added to whatever ctlTaches already holds, and nothing is
            // cleared here.
            int nblinge = 0;
            foreach (INoeudReelVisu item in _oclaSubdivision.Gamme_Temporaire)
            {
                claLigneSubdivision oLigne = new claLigneSubdivision();
                claAppGestionTache oTache = null;
                if (claAppGestionTache.Factory(_oplanning, item.lngIdentifiant, ref oTache, true))
                {
                    oLigne.IDTache = oTache.Identifiant;
                    oLigne.Machine = oTache.Ressource.Libelle;
                    oLigne.Planifier = oTache.Est_Planifier;
                    oLigne.Duree = oTache.Duree_Passage_Prevue;
                    oLigne.Quantite = oTache.Quantite_Prevue;
                    oLigne.QuantiteRealisee = oTache.Quantite_Realisee;
                    oLigne.DureeRealisee = oTache.Duree_Passage_Realise;
                    oLigne.Statut = _oclaSubdivision.Statut_Tache(oTache);
                    ctlTaches.Ajoute_Ligne(nblinge, oLigne);
                    nblinge += 1;
                }
            }

            return true;
        }

        private eStatutTache f_Statut_Tache(claAppGestionTache p_Tache)
        {
            // Terminer outranks Commencer, and Verrouiller is OR-ed on top, so a finished locked
            // task yields Terminer | Verrouiller, while a task neither started nor finished stays
            // NonCommence.
            var intStatut = eStatutTache.NonCommence;
            if (p_Tache.Terminer)
            {
                intStatut = eStatutTache.Terminer;
            }
            else if (p_Tache.Commencer)
            {
                intStatut = eStatutTache.Commencer;
            }

            if (p_Tache.Verrouiller)
            {
                intStatut |= eStatutTache.Verrouiller;
            }

            return intStatut;
        }


        /// <summary>
        ///   Intialise une subdivision
        /// </summary>
        /// <param name="p_item"></param>
        /// <remarks></remarks>
        private bool f_intialiseSubdivision(ctlSubdivision_VueSubdivision p_item)
        {
            // Without a controller or a route, the view is not filled, not added to the flow panel
            // and not wired.
            if (_oclaSubdivision == null || _oclaSubdivision.Gamme == null)
            {
                return false;
            }

            var item = p_item;
            item.Controle_Localiser(((claAppRoot)_oplanning).Bag);
            // The colour is chosen before the view goes into the flow panel; f_GetCouleur reads
            // the colours of the views in the controller's Subdivisions.
            item.Couleur = f_GetCouleur(p_item.NumeroSubdivision);
            int nbSat = 0;
            // Rows come from Gamme and are numbered from 0 like the task list. Row numbers passed
            // between ctlTaches and the views match only when both routes give the same sequence.
            // DureeRealisee is not filled for these rows.
            foreach (INoeudReelVisu o in _oclaSubdivision.Gamme)
            {
                claLigneSubdivision oLigne = new claLigneSubdivision();
                claAppGestionTache oTache = null;
                if (claAppGestionTache.Factory(_oplanning, o.lngIdentifiant, ref oTache, true))
                {
                    oLigne.IDTache = oTache.Identifiant;
                    oLigne.Machine = oTache.Ressource.Libelle;
                    oLigne.Planifier = oTache.Est_Planifier;
                    oLigne.Duree = oTache.Duree_Passage_Prevue;
                    oLigne.Quantite = oTache.Quantite_Prevue;
                    oLigne.QuantiteRealisee = oTache.Quantite_Realisee;
                    oLigne.Statut = _oclaSubdivision.Statut_Tache(oTache);
                    item.AjouteLigne(nbSat, oLigne);
                    nbSat += 1;
                }
            }

            flp_Subdivisions.Controls.Add(item);
            item.Width = 220;
            item.Height = Height;
            item.Visible = true;
            // The starting share is the unrounded 100 / count, for example 33.333… with three
            // subdivisions; Ajoute_Subdivision and Supprime_SubDivision overwrite it with the
            // rounded split.
            item.Pourcent = (decimal)(100d / NbSubdivisions);
            item.Pourcent_Precedent = (decimal)(100d / NbSubdivisions);
            // ClickLigne feeds the ClickSubdivision event, and the other handlers route wheel
            // scrolling, edits and notifications back through this control.
            item.SubMouseWheel += this.MouseWheelSubdivision;
            item.ModifieQuantite += this.f_Modifie_Quantite;
            item.ModifieDuree += this.f_Modifie_Duree;
            item.ModifiePourcentage += this.f_Modifie_Pourcentage;
            item.ClickLigne += this.f_OnClick_Subdivision;
            item.Notification += this.f_Notification;
            return true;
        }


        private void f_OnClick_Subdivision(ctlSubdivision_VueSubdivision sender, int Position)
        {
            // The event is raised only when it has at least one subscriber.
            if (!object.ReferenceEquals(ClickSubdivision, null))
            {
                ClickSubdivision(this, sender.NumeroSubdivision, Position);
            }
        }


        private void MouseWheelSubdivision(ctlSubdivision_VueSubdivision sender, int Position)
        {
            // Keeps all panes aligned: the task list and every other view scroll to the position
            // reported by the view under the wheel, and the sender is skipped.
            ctlTaches.Scroll_Vue(Position);
            foreach (ctlSubdivision_VueSubdivision item in _oclaSubdivision.Subdivisions.Values)
            {
                if (sender.NumeroSubdivision != item.NumeroSubdivision)
                {
                    item.Scroll_Vue(Position);
                }
            }
        }

        /// <summary>
        /// Makes every view in the controller visible without changing layout or percentages.
        /// </summary>
        internal void Affiche_SubDivisions()
        {
            foreach (ctlSubdivision_VueSubdivision item in _oclaSubdivision.Subdivisions.Values)
            {
                item.Visible = true;
            }
        }

        /// <summary>
        ///   Retour la couleur de la subdivision
        /// </summary>
        /// <param name="p_intNumSubdivision"></param>
        /// <remarks></remarks>
        private Color f_GetCouleur(int p_intNumSubdivision)
        {
            // A new palette is built on each call and the colour of each existing view is passed
            // to SelectColor. GetCouleurEloignee is then called p_intNumSubdivision + 1 times and
            // the last result is returned, so subdivision 2 takes three calls.
            Color retourCouleur = new Color();
            claPaletteDP p = new claPaletteDP();
            p.GetCouleurFromPicker(0, 0);
            foreach (ctlSubdivision_VueSubdivision item in _oclaSubdivision.Subdivisions.Values)
            {
                p.SelectColor(item.Couleur.ToArgb());
            }

            int loopTo = p_intNumSubdivision;
            for (int i = 0; i <= loopTo; i++)
                retourCouleur = p.GetCouleurEloignee().Color;
            return retourCouleur;
        }

        /// <summary>
        ///   Gère les décalages en hauteur et largeur de la vue
        /// </summary>
        /// <param name="p_intDelta"></param>
        /// <remarks></remarks>
        private void f_Decalage(int p_intDelta)
        {
            // Applies the same wheel delta to the task list and to every view so their rows stay
            // aligned.
            ctlTaches.Scroll_Vue(p_intDelta);
            foreach (ctlSubdivision_VueSubdivision item in _oclaSubdivision.Subdivisions.Values)
            {
                item.Scroll_Vue(p_intDelta);
            }
        }

        private void ctlSubdivision_ListeTaches_MouseWheel(object sender, MouseEventArgs e)
        {
            f_Decalage(e.Delta);
        }

        private void CtlSubdivisions_VueTaches1_Scroll(object sender, ScrollEventArgs e)
        {
        }

        /// <summary>
        /// Scrolling done in the task list is copied to every subdivision view; the task list
        /// itself is not scrolled again.
        /// </summary>
        private void CtlSubdivisions_VueTaches1_SubMouseWheel(ctlSubdivisions_VueTaches sender, int Position)
        {
            foreach (ctlSubdivision_VueSubdivision oSubdivision in _oclaSubdivision.Subdivisions.Values)
            {
                oSubdivision.Scroll_Vue(Position);
            }
        }

        private void CtlSubdivisions_VueTaches1_Resize(object sender, EventArgs e)
        {
            // Each view is stretched to the flow panel's height and rescrolled to the task list's
            // vertical position, because a height change can shift which rows are visible.
            if (!object.ReferenceEquals(_oclaSubdivision, null) && !object.ReferenceEquals(_oclaSubdivision.Subdivisions, null))
            {
                foreach (ctlSubdivision_VueSubdivision item in _oclaSubdivision.Subdivisions.Values)
                {
                    item.Height = flp_Subdivisions.Height;
                    item.Scroll_Vue(ctlTaches.VerticalScroll.Value);
                }
            }

            // The left pane width is 30 % of the control width, capped at Panel1MinSize: at 1158
            // px wide, 347.4 rounds to 347, below the cap of 460. The banner then sits 10 px right
            // of the splitter, on the bottom edge, ending 10 px before the right edge, giving left
            // 357, top 178 - 29 = 149 and width 1158 - 357 - 10 = 791.
            SplitContainer1.SplitterDistance = (int)Math.Round(Math.Min(Width * 0.3, SplitContainer1.Panel1MinSize));
            pnl_Popup.Left = SplitContainer1.SplitterDistance + 10;
            pnl_Popup.Top = Height - pnl_Popup.Height;
            pnl_Popup.Width = Width - pnl_Popup.Left - 10;
        }

        private void CtlSubdivisions_VueTaches1_ActiveLigne(ctlSubdivisions_VueTaches sender, int p_NumLigne, bool Active)
        {
            // An activation from the task list goes through the controller rather than changing
            // the views here, and the row's task is then selected in the controller.
            _oclaSubdivision.SetLigneActive(p_NumLigne, Active, false);
            _oclaSubdivision.Selectionne_Tache(_oclaSubdivision.GetID_TacheNumLigne(p_NumLigne));
        }

        /// <summary>
        /// Finds the row holding the task and returns false if there is none. An addition runs the
        /// check with p_blnInclus false and a removal with it true, so a removal always passes
        /// while at most one row is active.
        /// </summary>
        public bool CheckLigneContigue(long p_lngIdTache, bool p_blnAjout)
        {
            int l = -1;
            foreach (int intLine in ctlTaches.Lignes.Keys)
            {
                if (ctlTaches.Lignes[intLine].IDTache == p_lngIdTache)
                {
                    l = intLine;
                    break;
                }
            }

            return l >= 0 && f_CheckLignesContigues(l, p_blnAjout, !p_blnAjout);
        }

        /// <summary>
        ///   Retourne si la ligne passée en argument est contiguë aux lignes actives ou non
        /// </summary>
        /// <param name="NumLigne"></param>
        /// <param name="p_blnAjout"></param>
        /// <param name="p_blnInclus"></param>
        /// <remarks></remarks>
        private bool f_CheckLignesContigues(int NumLigne, bool p_blnAjout, bool p_blnInclus = true)
        {
            // Collects the IDs of all active rows, then gives early answers: no active row passes
            // (or at most one when p_blnInclus is set), and with MultiSelection off any active row
            // fails.
            bool f_CheckLignesContiguesRet = false;
            var oListeIdTache = new System.Collections.Generic.List<long>();
            foreach (int intLine in ctlTaches.Lignes.Keys)
            {
                if (ctlTaches.LigneActive(intLine))
                {
                    oListeIdTache.Add(ctlTaches.Lignes[intLine].IDTache);
                }
            }

            if (p_blnInclus)
            {
                if (oListeIdTache.Count <= 1)
                {
                    return true;
                }
            }
            else if (oListeIdTache.Count == 0)
            {
                return true;
            }

            if (!_blnMultiSelection && oListeIdTache.Count >= 1)
            {
                return false;
            }

            // The row's task is looked up in Gamme, and if it is not found the result stays false.
            // An addition passes only when one of the task's Entrant or Sortant nodes has an
            // lngIdOrigine among the active IDs. A removal fails only when active tasks sit on
            // both sides, since removing that row would split the selection.
            int idx = _oclaSubdivision.Gamme.FindIndex(x => x.lngIdentifiant == ctlTaches.Lignes[NumLigne].IDTache);
            if (idx >= 0)
            {
                if (p_blnAjout)
                {
                    foreach (INoeudReelVisu oNoeudReelVisu in _oclaSubdivision.Gamme[idx].Entrant)
                    {
                        if (oListeIdTache.Contains(oNoeudReelVisu.lngIdOrigine))
                        {
                            return true;
                        }
                    }

                    foreach (INoeudReelVisu oNoeudReelVisu in _oclaSubdivision.Gamme[idx].Sortant)
                    {
                        if (oListeIdTache.Contains(oNoeudReelVisu.lngIdOrigine))
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    bool blnAv = false, blnApres = false;
                    f_CheckLignesContiguesRet = true;
                    foreach (INoeudReelVisu oNoeudReelVisu in _oclaSubdivision.Gamme[idx].Entrant)
                    {
                        if (oListeIdTache.Contains(oNoeudReelVisu.lngIdOrigine))
                        {
                            blnAv = true;
                            break;
                        }
                    }

                    foreach (INoeudReelVisu oNoeudReelVisu in _oclaSubdivision.Gamme[idx].Sortant)
                    {
                        if (oListeIdTache.Contains(oNoeudReelVisu.lngIdOrigine))
                        {
                            blnApres = true;
                        }
                    }

                    if (blnApres && blnAv)
                    {
                        return false;
                    }

                    f_CheckLignesContiguesRet = true;
                }
            }

            return f_CheckLignesContiguesRet;
        }

        private bool f_UnCheckLignesContigues(int NumLigne)
        {
            // Variant rule that matches the neighbour nodes on lngIdentifiant. It returns true
            // with fewer than two active rows or when the task is not in Gamme; otherwise it
            // returns false when one active task is among the predecessors and one among the
            // successors.
            int idx = _oclaSubdivision.Gamme.FindIndex(x => x.lngIdentifiant == ctlTaches.Lignes[NumLigne].IDTache);
            var oListeIdTache = new System.Collections.Generic.List<long>();
            bool blnAv = false, blnApres = false;
            foreach (int intLine in ctlTaches.Lignes.Keys)
            {
                if (ctlTaches.LigneActive(intLine))
                {
                    oListeIdTache.Add(ctlTaches.Lignes[intLine].IDTache);
                }
            }

            if (oListeIdTache.Count < 2)
            {
                return true;
            }

            if (idx >= 0)
            {
                foreach (long lngId in oListeIdTache)
                {
                    if (lngId != _oclaSubdivision.Gamme[idx].lngIdentifiant)
                    {
                        foreach (INoeudReelVisu onoeudReelVisu in _oclaSubdivision.Gamme[idx].Entrant)
                        {
                            if (onoeudReelVisu.lngIdentifiant == lngId)
                            {
                                blnAv = true;
                                break;
                            }
                        }

                        foreach (INoeudReelVisu oNoeudReelVisu in _oclaSubdivision.Gamme[idx].Sortant)
                        {
                            if (oNoeudReelVisu.lngIdentifiant == lngId)
                            {
                                blnApres = true;
                            }
                        }
                    }
                }

                if (blnAv && blnApres)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Splits the row's planned quantity. Each subdivision before the last gets round(quantity
        /// × percent / 100), and the last gets what those leave: 100 at 33 %, 33 % and 34 % gives
        /// 33, 33 and 34. Math.Round on the decimal product rounds halves to even, so 5 at 50 %
        /// gives 2 and the last gets 3.
        /// </summary>
        private int f_getQuantiteSubdivision(int p_numLigne, int p_intSubdivision)
        {
            int QuantitePrevue, QtePR;
            int QteSubdivision = 0;
            QuantitePrevue = ctlTaches.getQuantite(p_numLigne);
            QtePR = QuantitePrevue;
            int loopTo = NbSubdivisions;
            for (int j = 1; j <= loopTo; j++)
            {
                if (j < NbSubdivisions)
                {
                    QteSubdivision = (int)Math.Round(QuantitePrevue * (_oclaSubdivision.Subdivisions[j].Pourcent / 100));
                    QtePR -= QteSubdivision;
                    if (p_intSubdivision == j)
                    {
                        return QteSubdivision;
                    }
                }
                else
                {
                    QteSubdivision = QtePR;
                }
            }

            return QteSubdivision;
        }

        /// <summary>
        /// Same split for the planned duration. For the last subdivision the loop leaves the
        /// remainder in DureePR, which the final return gives back; 90 at 33 %, 33 % and 34 % gives
        /// 30, 30 and 30.
        /// </summary>
        private int f_getDureeSubdivision(int p_numLigne, int p_intSubdivision)
        {
            int DureePrevue = ctlTaches.getDuree(p_numLigne);
            int DureePR = DureePrevue;
            {
                int QteSubdivision;
                int loopTo = NbSubdivisions;
                for (int j = 1; j <= loopTo; j++)
                {
                    if (j < NbSubdivisions)
                    {
                        QteSubdivision = (int)Math.Round(DureePrevue * (_oclaSubdivision.Subdivisions[j].Pourcent / 100));
                        DureePR -= QteSubdivision;
                        if (p_intSubdivision == j)
                        {
                            return QteSubdivision;
                        }
                    }
                    else
                    {
                        QteSubdivision = DureePR;
                    }
                }
            }

            return DureePR;
        }

        internal Color? GetCouleurSubdivision(int p_intNumSubdivision)
        {
            // Returns null for a number that has no view.
            if (_oclaSubdivision.Subdivisions.ContainsKey(p_intNumSubdivision))
            {
                return _oclaSubdivision.Subdivisions[p_intNumSubdivision].Couleur;
            }

            return null;
        }


        private void ctlTaches_DeselectionneTout(ctlSubdivisions_VueTaches sender)
        {
            DeselectionneTout?.Invoke(this);
        }

        private void ctlTaches_SelectionneTout(ctlSubdivisions_VueTaches sender)
        {
            SelectionneTout?.Invoke(this);
        }



        private void ctlSubdivision_ListeTaches_SizeChanged(object sender, EventArgs e)
        {
            // Same height and scroll realignment as the Resize handler, without moving the
            // splitter or the banner.
            if (!object.ReferenceEquals(_oclaSubdivision, null) && !object.ReferenceEquals(_oclaSubdivision.Subdivisions, null))
            {
                foreach (ctlSubdivision_VueSubdivision item in _oclaSubdivision.Subdivisions.Values)
                {
                    item.Height = flp_Subdivisions.Height;
                    item.Scroll_Vue(ctlTaches.VerticalScroll.Value);
                }
            }
        }

        private void ctlTaches_Click(ctlSubdivisions_VueTaches sender, int NumLigne)
        {
            // Subscribers run first. The row's active flag in ctlTaches is then overwritten with
            // the controller's value for that row, and the row is selected last.
            if (!object.ReferenceEquals(Click, null))
            {
                Click(this, NumLigne);
            }

            if (!object.ReferenceEquals(_oclaSubdivision, null))
            {
                if(!_oclaSubdivision.Lignes[NumLigne].LigneActive)
                {
                    ctlTaches.setLigneActive(NumLigne, false);
                }
                else
                {
                    ctlTaches.setLigneActive(NumLigne, true);
                }
            }

            ctlTaches.SelectionLigne(NumLigne);
        }

        private void SplitContainer1_Paint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);
            // Draws a three-dot grip centred on the splitter bar, with the dots 10 px apart along
            // its length. With the default vertical orientation, a bar at x 460, 6 px wide and 178
            // px high, gives a centre of (462, 88) and dots at y 78, 88 and 98.
            var p = new Point((int)Math.Round(SplitContainer1.SplitterRectangle.Left - 1 + SplitContainer1.SplitterRectangle.Width / 2d), (int)Math.Round(SplitContainer1.SplitterRectangle.Top - 1 + SplitContainer1.SplitterRectangle.Height / 2d));
            e.Graphics.FillEllipse(SystemBrushes.ControlText, p.X, p.Y, 2, 2);
            if (SplitContainer1.Orientation == Orientation.Horizontal)
            {
                e.Graphics.FillEllipse(SystemBrushes.ControlText, p.X - 10, p.Y, 2, 2);
                e.Graphics.FillEllipse(SystemBrushes.ControlText, p.X + 10, p.Y, 2, 2);
            }
            else
            {
                e.Graphics.FillEllipse(SystemBrushes.ControlText, p.X, p.Y - 10, 2, 2);
                e.Graphics.FillEllipse(SystemBrushes.ControlText, p.X, p.Y + 10, 2, 2);
            }
        }
    }
}
