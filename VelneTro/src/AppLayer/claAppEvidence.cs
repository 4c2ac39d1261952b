/*
 * Builds a sorted list of planning tasks that match a criterion, keeps a cursor on the current
 * task inside it, and tells the main form when to redraw. A criterion reaches ContexteChange in
 * one of two forms: an eCleCriteresRapides key (or its int value), or text that
 * sElementSource.Parse accepts. listeMiseEvidence turns either form into a SortedSet of
 * claItemEvidence by querying the DataSets of ClaAppPlanning, and it also returns a colour.
 * SelectionChange and ContexteChange store that set in _lstCourante, copy it into the _lstItem
 * array, and locate the current task in it; the Positionne_* methods then move that position. The
 * status moves between Inactif, Actif, Suspendu and Afficher, and redraws reach the main form
 * through its public methods, called by name, or through the Actualisation_Filtrage event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using NETRONIC;
using CalreVo;

namespace VelneTro.AppLayer
{
    /// <summary>
    /// One instance holds the list state for one planning and one main form. Every public member
    /// reads or rewrites the same fields (_eCritereContexte, _lstCourante, _lstItem,
    /// _intPositionCourante, _eStatut). ContexteChange must have set a criterion before
    /// SelectionChange, Actualise_Evidence or Tache_Correspond_Criteres can build a list, because
    /// each of them formats or parses _eCritereContexte.
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class claAppEvidence
    {
        /// <summary>
        /// Supplies the current task Tache_Courante, the DataSets dsTache, dsEntite and
        /// dsRessource, and the SysRegistre used for colours; every search in this class reads
        /// through it.
        /// </summary>
        private ClaAppPlanning _oPlanning;
        /// <summary>
        /// Only passed on to the configuration and management objects created during a search.
        /// </summary>
        private claBag _oBag;
        /// <summary>
        /// Form whose public methods are looked up by name and invoked in
        /// Efface_Liste_Mise_En_Evidence, Actualise_Menu and Actualise_Affichage; if the form has
        /// no such method, nothing happens.
        /// </summary>
        private Form _frmMain;
        /// <summary>
        /// Status changed through Change_Statut, but SelectionChange and ContexteChange also assign
        /// it directly, which skips the transition checks in Change_Statut.
        /// </summary>
        private eStatutEvidence _eStatut;
        /// <summary>
        /// Index into _lstItem of the current task, or -1 when the task was not found or there is
        /// no list; it starts at 0 before any list exists.
        /// </summary>
        private int _intPositionCourante;
        /// <summary>
        /// Current result set, or null after Efface_Liste_Courante or deactivation; a null value
        /// disables the early exits in SelectionChange and ContexteChange, so the next call
        /// rebuilds the list.
        /// </summary>
        private SortedSet<claItemEvidence> _lstCourante;
        private SortedSet<claItemEvidence> _lstEtendue;
        /// <summary>
        /// Array copy of _lstCourante in comparer order, used for binary search and navigation by
        /// index. Only SelectionChange and ContexteChange refresh it, so it keeps the old items
        /// after _lstCourante is set to null.
        /// </summary>
        private claItemEvidence[] _lstItem;
        /// <summary>
        /// Selection count from the last SelectionChange; key searches whose key is not a button
        /// return nothing unless it is exactly 1.
        /// </summary>
        private int _intNombreTacheSelectionCourante;
        /// <summary>
        /// Filled from outside and returned as the same instance for special attribute 4; it is
        /// null until a caller assigns it.
        /// </summary>
        private SortedSet<claItemEvidence> _ListeTaches_DernierImport;
        /// <summary>
        /// Returned as the same instance for special attribute 1, so changes made to it later show
        /// up in the next search.
        /// </summary>
        private SortedSet<claItemEvidence> _ListeTaches_RechercheCourante = new SortedSet<claItemEvidence>();
        /// <summary>
        /// Returned as the same instance for special attribute 9; the constructor replaces this
        /// initializer with a set ordered by OrderItemEvidence.
        /// </summary>
        private SortedSet<claItemEvidence> _ListeTaches_Speciales = new SortedSet<claItemEvidence>();
        /// <summary>
        /// Current criterion: an int, an eCleCriteresRapides, or any object whose ToString text
        /// sElementSource.Parse accepts. Only ContexteChange assigns it.
        /// </summary>
        private object _eCritereContexte;
        /// <summary>
        /// Display type of the last key searched; listeMiseEvidence(eCleCriteresRapides) writes it
        /// as a side effect, and Actif, SelectionChange, ContexteChange and the Active_* properties
        /// decide from it.
        /// </summary>
        private eTypesCriteresRapides _eCleTypeAffichage;
        /// <summary>
        /// ARGB colour of the last search, or -1 while ContexteChange is rebuilding the list.
        /// </summary>
        private int _intCouleurCourante;
        private bool _blnFilter;
        private bool _blnEtat;
        private int _intIndexFenetreListe;
        /// <summary>
        /// Same value that a Direct search uses as its colour when it finds nothing and falls back
        /// to the current task alone.
        /// </summary>
        public const int INACTIF = -4144690;
        /// <summary>
        /// Cached section and resource rows passed to FormStatus.Tache_Est_Visible;
        /// Recharge_Affichage resets both to null.
        /// </summary>
        private dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow[] _sections;
        private dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow[] _ressources;
        /// <summary>
        /// Raised with EventArgs.Empty by each call to Actualise_Filtrage, including every real
        /// change of Filter.
        /// </summary>
        public event EventHandler Actualisation_Filtrage;

        /// <summary>
        /// Starts in the Inactif status with an empty list, an empty item array and no criterion.
        /// Because the criterion is null, the first ContexteChange skips its "same key" early exit.
        /// The two date parameters are not read.
        /// </summary>
        public claAppEvidence(ClaAppPlanning p_oPlanning, claBag p_oBag, Form p_frmMain, DateTime p_dteLimiteDebut = default(DateTime), DateTime p_dteLimiteFin = default(DateTime))
        {
            _oPlanning = p_oPlanning;
            _oBag = p_oBag;
            _frmMain = p_frmMain;
            _lstCourante = new SortedSet<claItemEvidence>(new OrderItemEvidence());
            _ListeTaches_Speciales = new SortedSet<claItemEvidence>(new OrderItemEvidence());
            // An empty array rather than null, so Length checks in navigation and TacheCourante
            // work before any search.
            _lstItem = (claItemEvidence[])Array.CreateInstance(typeof(claItemEvidence), 0);
            _intNombreTacheSelectionCourante = 0;
            _eStatut = eStatutEvidence.Inactif;
            _blnEtat = false;
            _sections = null;
            _ressources = null;
            _intIndexFenetreListe = -1;
        }

        public object ContexteCourant => _eCritereContexte;

        /// <summary>
        /// When this is null, every matching row enters a key-based list; when it is set,
        /// Tache_Est_Visible decides which rows are kept.
        /// </summary>
        public claGanttFormStatus FormStatus { get; set; }

        public eStatutEvidence Statut => _eStatut;

        /// <summary>
        /// Setting the value it already holds does nothing. Setting false moves the status to
        /// Inactif, which clears the form and drops the list.
        /// </summary>
        public bool Actif
        {
            get
            {
                return _blnEtat;
            }
            set
            {
                if (_blnEtat != value)
                {
                    _blnEtat = value;
                    if (!value)
                    {
                        Change_Statut(eStatutEvidence.Inactif);
                    }
                    else
                    {
                        // Change_Statut(Actif) succeeds only from Inactif, and when it does it
                        // already clears the list and reruns SelectionChange; the branches below
                        // clear and rerun it a second time for a single selection or for
                        // ConfiguratedSearch and Alerts types.
                        Change_Statut(eStatutEvidence.Actif);
                        if (_intNombreTacheSelectionCourante == 1)
                        {
                            Efface_Liste_Courante();
                            SelectionChange(_intNombreTacheSelectionCourante);
                        }
                        else if (_eCleTypeAffichage == eTypesCriteresRapides.ConfiguratedSearch || _eCleTypeAffichage == eTypesCriteresRapides.Alerts)
                        {
                            Efface_Liste_Courante();
                            SelectionChange(_intNombreTacheSelectionCourante);
                        }
                        else
                        {
                            Change_Statut(eStatutEvidence.Suspendu);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True at every position except 0; for example -1 (not found) or 3 gives true, and 0 gives
        /// false.
        /// </summary>
        public bool PositionDebut => _intPositionCourante == -1 || _intPositionCourante > 0;

        /// <summary>
        /// False when the list has been cleared, whatever the position.
        /// </summary>
        public bool PositionSuivante => _intPositionCourante >= 0 && _lstCourante != null && _intPositionCourante < _lstCourante.Count - 1;

        public bool PositionPrecedente => _intPositionCourante > 0;

        /// <summary>
        /// Compares against the count of _lstCourante, not _lstItem. An empty list with position -1
        /// gives -1 == -1, so it reports true.
        /// </summary>
        public bool PositionFin
        {
            get
            {
                if (_lstCourante == null)
                {
                    return true;
                }

                return _intPositionCourante == _lstCourante.Count - 1;
            }
        }

        /// <summary>
        /// Reads from _lstItem; it returns -1 when there is no position or when the position is
        /// past the end of the array.
        /// </summary>
        public long TacheCourante
        {
            get
            {
                if (_intPositionCourante != -1 && _lstItem.Count() > _intPositionCourante)
                {
                    return _lstItem[_intPositionCourante].Id_Tache;
                }

                return -1L;
            }
        }

        public SortedSet<claItemEvidence> Liste_Courante => _lstCourante;

        /// <summary>
        /// Filled by Selection_Etendue.
        /// </summary>
        public SortedSet<claItemEvidence> Liste_Etendue => _lstEtendue;

        public SortedSet<claItemEvidence> Liste_Tache_Recherche_Courante
        {
            get
            {
                return _ListeTaches_RechercheCourante;
            }
            set
            {
                _ListeTaches_RechercheCourante = value;
            }
        }

        public SortedSet<claItemEvidence> Liste_Tache_Speciales
        {
            get
            {
                return _ListeTaches_Speciales;
            }
            set
            {
                _ListeTaches_Speciales = value;
            }
        }

        public SortedSet<claItemEvidence> Liste_Tache_Dernier_Import
        {
            get
            {
                return _ListeTaches_DernierImport;
            }
            set
            {
                _ListeTaches_DernierImport = value;
            }
        }

        public bool Filter
        {
            get
            {
                return _blnFilter;
            }
            set
            {
                if (_blnFilter != value)
                {
                    _blnFilter = value;
                    Actualise_Filtrage();
                }
            }
        }

        public int Couleur_Courante => _intCouleurCourante;

        public int Nb_Taches_Selectionnee => _intNombreTacheSelectionCourante;

        /// <summary>
        /// Navigation makes sense only when a non-empty list is stored.
        /// </summary>
        public bool Active_Parcours
        {
            get
            {
                if (_lstCourante != null)
                {
                    return _lstCourante.Count > 0;
                }

                return false;
            }
        }

        /// <summary>
        /// True while Actif. When inactive it is still true for ConfiguratedSearch or Alerts types
        /// and for a single selection, because those lists are built even then.
        /// </summary>
        public bool Active_Mise_En_Evidence
        {
            get
            {
                if (!Actif)
                {
                    if (_eCleTypeAffichage == eTypesCriteresRapides.ConfiguratedSearch || _eCleTypeAffichage == eTypesCriteresRapides.Alerts)
                    {
                        return true;
                    }

                    if (Nb_Taches_Selectionnee == 1)
                    {
                        return true;
                    }

                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Uses the same inactive rules as Active_Mise_En_Evidence but falls back to Filter. While
        /// Actif, only Suspendu without Filter turns it off.
        /// </summary>
        public bool Active_Filtrage
        {
            get
            {
                if (!Actif)
                {
                    if (_eCleTypeAffichage == eTypesCriteresRapides.ConfiguratedSearch || _eCleTypeAffichage == eTypesCriteresRapides.Alerts)
                    {
                        return true;
                    }

                    if (Nb_Taches_Selectionnee == 1)
                    {
                        return true;
                    }

                    return _blnFilter;
                }

                return Statut != eStatutEvidence.Suspendu || _blnFilter;
            }
        }

        public eTypesCriteresRapides TypeCleCourante => _eCleTypeAffichage;

        public int IndexFenetreListe
        {
            get
            {
                return _intIndexFenetreListe;
            }
            set
            {
                _intIndexFenetreListe = value;
            }
        }

        public bool Tache_Existe_Liste_Courante(long p_IdTache)
        {
            return Tache_Existe_Liste(p_IdTache, _lstCourante);
        }

        /// <summary>
        /// Matches on Id_Tache alone with a linear scan, so the caller does not need the start date
        /// that the set's comparer uses; a null list gives false.
        /// </summary>
        public bool Tache_Existe_Liste(long p_IdTache, SortedSet<claItemEvidence> p_List)
        {
            if (p_List != null)
            {
                return p_List.FirstOrDefault((claItemEvidence x) => x.Id_Tache == p_IdTache) != null;
            }
            return false;
        }

        /// <summary>
        /// Rebuilds a fresh list from the current criterion instead of reading _lstCourante, and
        /// throws away the colour. It returns false when inactive or when the criterion parses
        /// neither as a number nor as an sElementSource. A key criterion also updates
        /// _eCleTypeAffichage through listeMiseEvidence.
        /// </summary>
        public bool Tache_Correspond_Criteres(long p_IdTache)
        {
            eCleCriteresRapides p_valeur;
            int p_couleur = -1;
            SortedSet<claItemEvidence> sortedSet = null;
            if (!Actif)
            {
                return false;
            }

            int result;
            // "{0:D}" turns an enum or int criterion into its decimal value, so the parse
            // succeeds; a criterion that does not parse is treated as text for
            // sElementSource.Parse.
            if (int.TryParse(string.Format("{0:D}", _eCritereContexte), out result))
            {
                p_valeur = (eCleCriteresRapides)result;
                sortedSet = listeMiseEvidence(p_valeur, out p_couleur);
            }
            else
            {
                sElementSource sElementSource = sElementSource.Parse(_eCritereContexte.ToString());
                if (sElementSource != null)
                {
                    sortedSet = listeMiseEvidence(sElementSource, out p_couleur);
                }
            }

            return Tache_Existe_Liste(p_IdTache, sortedSet);
        }

        /// <summary>
        /// Setting the list to null, rather than emptying it, is what makes the next
        /// SelectionChange or ContexteChange rebuild the list.
        /// </summary>
        public void Efface_Liste_Courante()
        {
            _lstCourante = null;
        }

        public void Recharge_Affichage()
        {
            _sections = null;
            _ressources = null;
        }

        /// <summary>
        /// Returns 0 when the criterion is not a number or an enum key, for example a source
        /// descriptor.
        /// </summary>
        public int getCategorieCourante()
        {
            if (int.TryParse(string.Format("{0:D}", _eCritereContexte), out var result))
            {
                return claEnumAcces.GetAttribut_Categorie((eCleCriteresRapides)result);
            }

            return 0;
        }

        /// <summary>
        /// Returns false only when an Actif or Inactif transition is refused. Actif is accepted
        /// only from Inactif, and Inactif from any other status. Afficher takes effect only while
        /// the Actif flag is set but still returns true. Other values leave the status unchanged
        /// and return true.
        /// </summary>
        public bool Change_Statut(eStatutEvidence p_NouveauStatut)
        {
            switch (p_NouveauStatut)
            {
                case eStatutEvidence.Actif:
                    if (_eStatut != eStatutEvidence.Inactif)
                    {
                        return false;
                    }

                    _eStatut = p_NouveauStatut;
                    // The list is cleared before the rebuild, so SelectionChange cannot take its
                    // "task already in list" shortcut and must query again.
                    Efface_Liste_Courante();
                    SelectionChange(_intNombreTacheSelectionCourante);
                    break;
                case eStatutEvidence.Inactif:
                    if (_eStatut == eStatutEvidence.Inactif)
                    {
                        return false;
                    }

                    // The form clears its display while the old status still holds; then the
                    // status flips and the list is dropped.
                    Efface_Liste_Mise_En_Evidence();
                    _eStatut = p_NouveauStatut;
                    _lstCourante = null;
                    break;
                case eStatutEvidence.Afficher:
                    if (_blnEtat)
                    {
                        _eStatut = eStatutEvidence.Afficher;
                    }

                    break;
            }

            return true;
        }

        /// <summary>
        /// Returns false when nothing is active, filtering or forced, or when the criterion cannot
        /// be parsed. Otherwise it computes a list and a new colour, may rerun SelectionChange
        /// (which rebuilds and stores its own list), raises the filtering event, and returns true.
        /// </summary>
        public bool Actualise_Evidence(bool p_blnForcer = false)
        {
            bool flag = false;
            if (!_blnEtat && !_blnFilter && !p_blnForcer)
            {
                return false;
            }

            int result;
            SortedSet<claItemEvidence> sortedSet;
            if (int.TryParse(string.Format("{0:D}", _eCritereContexte), out result))
            {
                // The out argument writes straight into _intCouleurCourante, so the colour changes
                // even when the list itself is not kept.
                sortedSet = listeMiseEvidence((eCleCriteresRapides)result, out _intCouleurCourante);
            }
            else
            {
                sElementSource sElementSource = sElementSource.Parse(_eCritereContexte.ToString());
                if (sElementSource != null)
                {
                    sortedSet = listeMiseEvidence(sElementSource, out _intCouleurCourante);
                }
                else
                {
                    return false;
                }
            }

            // Taken together, the refresh happens when no list is stored, when the component is
            // active, or when the status is Suspendu.
            if (_lstCourante == null || (Actif && !sortedSet.SetEquals(_lstCourante)) || (Actif || Statut == eStatutEvidence.Suspendu))
            {
                flag = true;
            }

            if (flag)
            {
                SelectionChange(_intNombreTacheSelectionCourante);
            }

            if (_blnFilter || _blnEtat)
            {
                Actualise_Filtrage();
            }

            return true;
        }

        /// <summary>
        /// Records the new selection count and then decides whether the stored list can stay. If
        /// the current task is already in the list, only the position moves; otherwise the list is
        /// rebuilt from the criterion, copied to _lstItem, the position is found, and the form is
        /// asked to redraw when something visible changed. With no single selection and neither
        /// ConfiguratedSearch nor Alerts type, the list is dropped (inactive) or the status is
        /// suspended (active).
        /// </summary>
        public void SelectionChange(int p_intNbTache)
        {
            SortedSet<claItemEvidence> sortedSet = null;
            bool flag = false;
            _intNombreTacheSelectionCourante = p_intNbTache;
            // & and | bind tighter than ||, so this reads (count == 1 & task != null) | (type is
            // ConfiguratedSearch or Alerts); for example, 3 selected tasks of the Alerts type
            // still enter.
            if (_intNombreTacheSelectionCourante == 1 & _oPlanning.Tache_Courante != null | (_eCleTypeAffichage == eTypesCriteresRapides.ConfiguratedSearch || _eCleTypeAffichage == eTypesCriteresRapides.Alerts))
            {
                // Deleted or Detached rows are not read, since their column values cannot be used
                // for the lookup below.
                if (_oPlanning.Tache_Courante != null && _oPlanning.Tache_Courante.RowState != DataRowState.Deleted && _oPlanning.Tache_Courante.RowState != DataRowState.Detached)
                {
                    if (_eCritereContexte is int || _eCritereContexte is eCleCriteresRapides)
                    {
                        // Membership goes through the set's comparer with an item built from the
                        // current task's id and start date. Key 44 is excluded from this shortcut,
                        // so that key always rebuilds its list.
                        if (_lstCourante != null && _lstCourante.Count > 0 && (int)_eCritereContexte != 44 && _lstCourante.Contains(new claItemEvidence(_oPlanning.Tache_Courante.ID_TACHE, _oPlanning.Tache_Courante.DATE_DEBUT_TACHE)))
                        {
                            f_Definit_Position_Courante();
                            if (Actif && Statut != eStatutEvidence.Afficher)
                            {
                                _eStatut = eStatutEvidence.Afficher;
                                Actualise_Affichage();
                            }

                            return;
                        }
                    }
                    else if (_lstCourante != null && _lstCourante.Count > 0 && _lstCourante.Contains(new claItemEvidence(_oPlanning.Tache_Courante.ID_TACHE, _oPlanning.Tache_Courante.DATE_DEBUT_TACHE)))
                    {
                        f_Definit_Position_Courante();
                        if (Actif && Statut != eStatutEvidence.Afficher)
                        {
                            _eStatut = eStatutEvidence.Afficher;
                            Actualise_Affichage();
                        }

                        return;
                    }
                }

                // Rebuild path: the same criterion is evaluated again against the current task,
                // which also refreshes the colour.
                if (_eCritereContexte is int || _eCritereContexte is eCleCriteresRapides)
                {
                    eCleCriteresRapides result = (eCleCriteresRapides)(int)_eCritereContexte;
                    sortedSet = listeMiseEvidence(result, out _intCouleurCourante);
                }
                else
                {
                    sElementSource sElementSource = sElementSource.Parse(_eCritereContexte.ToString());
                    if (sElementSource != null)
                    {
                        sortedSet = listeMiseEvidence(sElementSource, out _intCouleurCourante);
                    }
                    else
                    {
                        // A criterion that is neither a key nor a source cannot build a list; the
                        // stored list is left as it is.
                        if (_blnEtat)
                        {
                            _eStatut = eStatutEvidence.Suspendu;
                        }

                        return;
                    }
                }

                // A redraw is needed only while the Actif flag is set and the list was absent, has
                // changed content, or was not yet displayed.
                if (_blnEtat && _lstCourante == null || (_blnEtat && !sortedSet.SetEquals(_lstCourante)) || (_blnEtat && Statut != eStatutEvidence.Afficher))
                {
                    flag = true;
                }

                _lstCourante = sortedSet;
                if (_lstCourante != null)
                {
                    // Sizes the array to the set and copies it in comparer order, which
                    // f_Definit_Position_Courante needs for its binary search.
                    _lstItem = (claItemEvidence[])Array.CreateInstance(typeof(claItemEvidence), _lstCourante.Count);
                    _lstCourante.CopyTo(_lstItem);
                    // An empty result suspends the display but keeps the empty set, so
                    // Active_Parcours reports false.
                    if (_lstCourante.Count == 0)
                    {
                        _eStatut = eStatutEvidence.Suspendu;
                        if (flag)
                        {
                            Actualise_Affichage();
                        }

                        return;
                    }

                    f_Definit_Position_Courante();
                    // While inactive the list and position are kept up to date, but the form is
                    // not told.
                    if (!_blnEtat)
                    {
                        return;
                    }
                }

                if (flag && _blnEtat)
                {
                    _eStatut = eStatutEvidence.Afficher;
                    Actualise_Affichage();
                }
            }
            else
            {
                // Inactive drops the list; active keeps it but suspends. In both cases the cursor
                // is cleared.
                if (!_blnEtat)
                {
                    _lstCourante = null;
                }
                else
                {
                    _eStatut = eStatutEvidence.Suspendu;
                }

                _intPositionCourante = -1;
            }
        }

        /// <summary>
        /// Builds a second list for another key without touching _lstCourante or the position; it
        /// needs exactly one selected task and a current task, and otherwise stores an empty set.
        /// The colour is thrown away, but _eCleTypeAffichage is updated by the search.
        /// </summary>
        public void Selection_Etendue(eCleCriteresRapides p_Etendue)
        {
            if (_intNombreTacheSelectionCourante == 1 & _oPlanning.Tache_Courante != null)
            {
                int p_couleur = -1;
                _lstEtendue = listeMiseEvidence(p_Etendue, out p_couleur);
            }
            else
            {
                _lstEtendue = new SortedSet<claItemEvidence>(new OrderItemEvidence());
            }
        }

        /// <summary>
        /// Switches to a new criterion and rebuilds the list right away. When the criterion equals
        /// the current one and a list is stored, it returns without changes, so a repeated call
        /// costs nothing; after Efface_Liste_Courante the same criterion rebuilds.
        /// </summary>
        public void ContexteChange(object p_NouveauContexte)
        {
            int p_couleur = -1;
            int ancienneCle = -1;
            int nouvelleCle = -1;
            if (_eCritereContexte != null)
            {
                // TryParse writes 0 to its out value when it fails, so a non-numeric old criterion
                // gives ancienneCle 0, not -1.
                int.TryParse(string.Format("{0:D}", _eCritereContexte), out ancienneCle);
            }

            // Only useful for int criteria: an enum's ToString gives its name, so for an enum key
            // this parse fails and gives 0.
            int.TryParse(p_NouveauContexte.ToString(), out nouvelleCle);

            if (p_NouveauContexte.GetType() == typeof(eCleCriteresRapides))
            {
                // An enum key is compared with the old criterion's decimal value; for example, an
                // old int 12 and a new key with value 12 count as the same.
                if (_eCritereContexte != null && (int)(eCleCriteresRapides)p_NouveauContexte == ancienneCle && _lstCourante != null)
                {
                    return;
                }
            }
            else if (p_NouveauContexte.GetType() == typeof(int))
            {
                if (_eCritereContexte != null && ancienneCle != -1 && nouvelleCle == ancienneCle && _lstCourante != null)
                {
                    return;
                }
            }
            else
            {
                // A source criterion counts as unchanged only if both old and new texts parse and
                // the two sElementSource values are equal.
                sElementSource sElementSource = sElementSource.Parse(p_NouveauContexte.ToString());
                if (_eCritereContexte != null)
                {
                    sElementSource ancienneSource = sElementSource.Parse(_eCritereContexte.ToString());
                    if (sElementSource != null && ancienneSource != null && sElementSource.Equals(ancienneSource) && _lstCourante != null)
                    {
                        return;
                    }
                }
            }

            _eCritereContexte = p_NouveauContexte;
            // Reset before the search so that the colour reads -1 while the list is rebuilt; the
            // real colour is written at the end.
            _intCouleurCourante = -1;
            if (p_NouveauContexte.GetType() == typeof(int) || p_NouveauContexte.GetType() == typeof(eCleCriteresRapides))
            {
                // A boxed int or a boxed enum key both unbox to int here; a key search also
                // updates _eCleTypeAffichage before the test below.
                eCleCriteresRapides p_iCle = (eCleCriteresRapides)(int)p_NouveauContexte;
                _lstCourante = listeMiseEvidence(p_iCle, out p_couleur);
            }
            else
            {
                sElementSource source = sElementSource.Parse(p_NouveauContexte.ToString());
                if (source != null)
                {
                    _lstCourante = listeMiseEvidence(source, out p_couleur);
                }
                else
                {
                    // An unparseable source leaves the criterion stored but the list unchanged,
                    // and suspends the display if active.
                    if (Actif)
                    {
                        _eStatut = eStatutEvidence.Suspendu;
                    }

                    return;
                }
            }

            // Reads as (current task exists | type is ConfiguratedSearch) || type is Alerts;
            // without a current task, other types keep the old _lstItem and position.
            if (_oPlanning.Tache_Courante != null | _eCleTypeAffichage == eTypesCriteresRapides.ConfiguratedSearch || _eCleTypeAffichage == eTypesCriteresRapides.Alerts)
            {
                if (_lstCourante != null)
                {
                    _lstItem = (claItemEvidence[])Array.CreateInstance(typeof(claItemEvidence), _lstCourante.Count);
                    _lstCourante.CopyTo(_lstItem);
                    f_Definit_Position_Courante();
                }
            }

            // Empty or missing results suspend an active display; any results switch it to
            // Afficher.
            if (_lstCourante == null || (_lstCourante != null && _lstCourante.Count == 0))
            {
                if (Actif)
                {
                    _eStatut = eStatutEvidence.Suspendu;
                }
            }
            else if (Actif)
            {
                _eStatut = eStatutEvidence.Afficher;
            }

            _intCouleurCourante = p_couleur;
            // An active instance redraws through the form; an inactive one only notifies filter
            // listeners, and only when Filter is on.
            if (Actif)
            {
                Actualise_Affichage();
            }
            else if (_blnFilter)
            {
                Actualise_Filtrage();
            }
        }

        /// <summary>
        /// Moves to index 0 and returns that task id; with an empty array it clears the position
        /// and returns -1. The Afficher status is applied only while Actif.
        /// </summary>
        public long Positionne_Premier_Element()
        {
            if (_lstItem.Length != 0)
            {
                _intPositionCourante = 0;
                Change_Statut(eStatutEvidence.Afficher);
                return _lstItem[0].Id_Tache;
            }

            _intPositionCourante = -1;
            return -1L;
        }

        /// <summary>
        /// Same rules as Positionne_Premier_Element, but for the last index.
        /// </summary>
        public long Positionne_Dernier_Element()
        {
            if (_lstItem.Length != 0)
            {
                _intPositionCourante = _lstItem.Length - 1;
                Change_Statut(eStatutEvidence.Afficher);
                return _lstItem[_lstItem.Length - 1].Id_Tache;
            }

            _intPositionCourante = -1;
            return -1L;
        }

        /// <summary>
        /// Does not wrap: at 0 it stays at 0, and from -1 it goes to 0. With an empty array it
        /// returns -1 and clears the position.
        /// </summary>
        public long Positionne_Element_Precedent()
        {
            if (_lstItem.Length != 0)
            {
                if (_intPositionCourante > 0)
                {
                    _intPositionCourante--;
                }
                else
                {
                    _intPositionCourante = 0;
                }

                return _lstItem[_intPositionCourante].Id_Tache;
            }

            _intPositionCourante = -1;
            return -1L;
        }

        /// <summary>
        /// Does not wrap. With 4 items: 1 goes to 2, 2 goes to 3 through the else branch, and 3
        /// stays at 3; -1 goes to 0.
        /// </summary>
        public long Positionne_Element_Suivant()
        {
            if (_lstItem.Length != 0)
            {
                if (_intPositionCourante < _lstItem.Length - 2)
                {
                    _intPositionCourante++;
                }
                else
                {
                    _intPositionCourante = _lstItem.Length - 1;
                }

                return _lstItem[_intPositionCourante].Id_Tache;
            }

            _intPositionCourante = -1;
            return -1L;
        }

        /// <summary>
        /// Asks the main form to clear its display by calling its first public method whose
        /// lower-cased name matches, with no arguments. A missing method or any exception from the
        /// call is ignored.
        /// </summary>
        [Obfuscation(Exclude = true, ApplyToMembers = true)]
        public void Efface_Liste_Mise_En_Evidence()
        {
            try
            {
                foreach (MethodInfo methodInfo in _frmMain.GetType().GetMethods())
                {
                    if (methodInfo.Name.ToLower() == "mise_en_evidence_efface")
                    {
                        _ = methodInfo.Invoke(_frmMain, new object[0]);
                        break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same lookup as Efface_Liste_Mise_En_Evidence, for the form's menu update method.
        /// </summary>
        [Obfuscation(Exclude = true, ApplyToMembers = true)]
        public void Actualise_Menu()
        {
            try
            {
                foreach (MethodInfo methodInfo in _frmMain.GetType().GetMethods())
                {
                    if (methodInfo.Name.ToLower() == "mise_en_evidence_configuration_menu")
                    {
                        _ = methodInfo.Invoke(_frmMain, new object[0]);
                        break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same lookup for the form's redraw method; it is called whenever the list or status
        /// changes while Actif.
        /// </summary>
        [Obfuscation(Exclude = true, ApplyToMembers = true)]
        public void Actualise_Affichage()
        {
            try
            {
                foreach (MethodInfo methodInfo in _frmMain.GetType().GetMethods())
                {
                    if (methodInfo.Name.ToLower() == "mise_en_evidence_actualise")
                    {
                        // The binding flags and current culture are passed to MethodInfo.Invoke,
                        // which already knows the method, so the call runs with no arguments like
                        // the others.
                        _ = methodInfo.Invoke(_frmMain, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.InvokeMethod | BindingFlags.GetField | BindingFlags.GetProperty, null, new object[0], Application.CurrentCulture);
                        break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Raises the event only when handlers are attached.
        /// </summary>
        public void Actualise_Filtrage()
        {
            this.Actualisation_Filtrage?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Reads the value that a source descriptor points to on the current task: a parameter zone
        /// of the task itself, of one of its entities, of one of its process information rows, or
        /// of its resource. Returns null when there is no usable current task, when the zone is not
        /// positive, or when the related row is missing.
        /// </summary>
        private object f_Recherche_Valeur_Source(sElementSource p_Source)
        {
            object result = null;
            if (_oPlanning.Tache_Courante != null && _oPlanning.Tache_Courante.RowState != DataRowState.Deleted && _oPlanning.Tache_Courante.RowState != DataRowState.Detached)
            {
                eTypeElementSource eTypeSource = p_Source.eTypeSource;

                switch (eTypeSource)
                {
                    case eTypeElementSource.Tache:
                        if (p_Source.Num_Zone_ZP > 0)
                        {
                            result = _oPlanning.Tache_Courante.get_DONNEE_PARAM(p_Source.Num_Zone_ZP);
                        }

                        break;
                    case eTypeElementSource.eGroupement:
                        // The entity is found by the source number and by the code the current
                        // task holds for that number; zone -1 means the entity code itself is the
                        // value.
                        dsEntite0.ENTITERow eNTITERow = _oPlanning.dsEntite.ENTITE.FindByNUM_ENTITECOD_ENTITE((short)p_Source.NumSource, _oPlanning.Tache_Courante.get_COD_ENTITE(p_Source.NumSource));
                        if (eNTITERow != null)
                        {
                            if (p_Source.Num_Zone_ZP == -1)
                            {
                                result = eNTITERow.COD_ENTITE;
                            }
                            else
                            {
                                result = eNTITERow.get_DONNEE_PARAM(p_Source.Num_Zone_ZP);
                            }
                        }

                        break;
                    case eTypeElementSource.eInformationProcess:
                        {
                            // The loop does not stop at a match, so if several rows share the
                            // process number, the last one wins.
                            foreach (dsTache1.TACHE_INFO_PROCESSRow tACHE_INFO_PROCESSRow in _oPlanning.Tache_Courante.GetTACHE_INFO_PROCESSRows())
                            {
                                if (tACHE_INFO_PROCESSRow.NUM_INFO_PROCESS == p_Source.NumSource && p_Source.Num_Zone_ZP > 0)
                                {
                                    result = tACHE_INFO_PROCESSRow.get_DONNEE_PARAM(p_Source.Num_Zone_ZP);
                                }
                            }

                            break;
                        }
                    case eTypeElementSource.eRessource:
                        {
                            dsRessource0.RESSOURCERow rESSOURCERow = _oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE(_oPlanning.Tache_Courante.COD_RESSOURCE);
                            if (rESSOURCERow != null && p_Source.Num_Zone_ZP > 0)
                            {
                                result = rESSOURCERow.get_DONNEE_PARAM(p_Source.Num_Zone_ZP);
                            }

                            break;
                        }
                }
            }

            return result;
        }

        /// <summary>
        /// Lists the tasks that share the current task's value for a source descriptor and looks up
        /// the colour of that value. It returns an empty set (no colour) for a null source, a
        /// missing current task or a null value. Any exception ends the search with the items
        /// gathered so far.
        /// </summary>
        public SortedSet<claItemEvidence> listeMiseEvidence(sElementSource p_Source, out int p_couleur)
        {
            SortedSet<claItemEvidence> sortedSet = new SortedSet<claItemEvidence>(new OrderItemEvidence());
            p_couleur = claEnumAcces.COULEUR_AUCUNE;
            try
            {
                if (p_Source == null)
                {
                    p_couleur = claEnumAcces.COULEUR_AUCUNE;
                    return sortedSet;
                }

                if (_oPlanning.Tache_Courante != null && _oPlanning.Tache_Courante.RowState != DataRowState.Deleted && _oPlanning.Tache_Courante.RowState != DataRowState.Detached)
                {
                    object obj = f_Recherche_Valeur_Source(p_Source);
                    if (obj == null)
                    {
                        p_couleur = claEnumAcces.COULEUR_AUCUNE;
                        return sortedSet;
                    }

                    claAppGestionDonneeReference claAppGestionDonneeReference = new claAppGestionDonneeReference(_oBag, _oPlanning);
                    claAppGestionDonneeReference.Lecture_Seule = true;
                    // The value is cast to string for the reference lookup; a value of another
                    // type throws here and leaves an empty set. When the lookup fails, the colour
                    // stays at COULEUR_AUCUNE.
                    if (claAppGestionDonneeReference.Charger(p_Source.Num_Donnee, (string)obj))
                    {
                        Color couleur = claAppGestionDonneeReference.Couleur;
                        p_couleur = couleur.ToArgb();
                    }

                    claAppGestionDonneeReference.Decharger();
                    eTypeElementSource eTypeSource = p_Source.eTypeSource;

                    switch (eTypeSource)
                    {
                        case eTypeElementSource.Tache:
                            {
                                // Task zone: every current task row whose parameter column for
                                // this zone equals the value.
                                string text = _oPlanning.dsTache.TACHE.DONNEE_PARAM_1Column.ColumnName.Replace_Format_LastInt(p_Source.Num_Zone_ZP.ToString());
                                dsTache1.TACHERow[] taches = (dsTache1.TACHERow[])_oPlanning.dsTache.TACHE.Select(text + " = " + CalreVo.Kernel.SqlTools.PrepareString(obj.ToString(), v_bolWithQuote: true), "", DataViewRowState.CurrentRows);
                                foreach (dsTache1.TACHERow tACHERow in taches)
                                {
                                    claItemEvidence item = new claItemEvidence(tACHERow.ID_TACHE, tACHERow.DATE_DEBUT_TACHE);
                                    sortedSet.Add(item);
                                }

                                break;
                            }
                        case eTypeElementSource.eGroupement:
                            {
                                // Entity zone: first find every entity of this number whose zone
                                // holds the value, then every task linked to one of those entity
                                // codes.
                                claAppGestionConfigEntite claAppGestionConfigEntite = new claAppGestionConfigEntite(_oBag, _oPlanning);
                                claAppGestionConfigEntite.Lecture_Seule = true;
                                if (!claAppGestionConfigEntite.Charger(p_Source.NumSource))
                                {
                                    return sortedSet;
                                }

                                string text = _oPlanning.dsEntite.ENTITE.NUM_ENTITEColumn.ColumnName + " = " + CalreVo.Kernel.SqlTools.Prepare(p_Source.NumSource);
                                text = text + " AND " + _oPlanning.dsEntite.ENTITE.DONNEE_PARAM_1Column.ColumnName.Replace_Format_LastInt(p_Source.Num_Zone_ZP.ToString()) + " = " + CalreVo.Kernel.SqlTools.Prepare(obj);
                                dsEntite0.ENTITERow[] entites = (dsEntite0.ENTITERow[])_oPlanning.dsEntite.ENTITE.Select(text, "", DataViewRowState.CurrentRows);
                                string codesEntite = string.Empty;
                                foreach (dsEntite0.ENTITERow eNTITERow in entites)
                                {
                                    // Codes are prepared one by one and joined by commas; the
                                    // trailing comma is cut off so the list can go inside IN
                                    // (...).
                                    codesEntite = codesEntite + CalreVo.Kernel.SqlTools.PrepareString(eNTITERow.COD_ENTITE, v_bolWithQuote: true) + ",";
                                }

                                if (codesEntite.EndsWith(","))
                                {
                                    codesEntite = codesEntite.Substring(0, codesEntite.Length - 1);
                                }

                                // The task column for this entity number is derived from the name
                                // of COD_ENTITE_1 by Replace_Format_LastInt; the results are
                                // sorted by start date.
                                string filterExpression = _oPlanning.dsTache.TACHE.COD_ENTITE_1Column.ColumnName.Replace_Format_LastInt(p_Source.NumSource.ToString());
                                dsTache1.TACHERow[] tachesEntite = (dsTache1.TACHERow[])_oPlanning.dsTache.TACHE.Select(filterExpression + " IN (" + codesEntite + ")", _oPlanning.dsTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName, DataViewRowState.CurrentRows);
                                foreach (dsTache1.TACHERow tACHERow in tachesEntite)
                                {
                                    claItemEvidence item = new claItemEvidence(tACHERow.ID_TACHE, tACHERow.DATE_DEBUT_TACHE);
                                    sortedSet.Add(item);
                                }

                                claAppGestionConfigEntite.Decharger();
                                break;
                            }
                        case eTypeElementSource.eInformationProcess:
                            {
                                // Process information zone: only the resources the process
                                // configuration lists as active count.
                                claAppGestionConfigInformationProcess claAppGestionConfigInformationProcess = new claAppGestionConfigInformationProcess(_oBag, _oPlanning);
                                claAppGestionConfigInformationProcess.Lecture_Seule = true;
                                if (claAppGestionConfigInformationProcess.Charger(p_Source.NumSource))
                                {
                                    List<string> ressourcesActives = claAppGestionConfigInformationProcess.getlisteRessourcesActives();
                                    string codesRessource = string.Empty;
                                    foreach (string codeRessource in ressourcesActives)
                                    {
                                        codesRessource = codesRessource + CalreVo.Kernel.SqlTools.PrepareString(codeRessource, v_bolWithQuote: true) + ",";
                                    }

                                    if (codesRessource.EndsWith(","))
                                    {
                                        codesRessource = codesRessource.Substring(0, codesRessource.Length - 1);
                                    }

                                    // "Parent." reads the task row through the DataSet relation,
                                    // so one Select checks the task's resource, the process number
                                    // and the zone value; each hit is keyed by its task's id and
                                    // start date.
                                    dsTache1.TACHE_INFO_PROCESSRow[] infosProcess = (dsTache1.TACHE_INFO_PROCESSRow[])_oPlanning.dsTache.TACHE_INFO_PROCESS.Select("Parent." + _oPlanning.dsTache.TACHE.COD_RESSOURCEColumn.ColumnName + " IN (" + codesRessource + ") AND " + _oPlanning.dsTache.TACHE_INFO_PROCESS.NUM_INFO_PROCESSColumn.ColumnName + " = " + p_Source.NumSource + " And " + _oPlanning.dsTache.TACHE_INFO_PROCESS.DONNEE_PARAM_1Column.ColumnName.Replace_Format_LastInt(p_Source.Num_Zone_ZP.ToString()) + " = " + CalreVo.Kernel.SqlTools.PrepareString(obj.ToString(), v_bolWithQuote: true), "", DataViewRowState.CurrentRows);
                                    foreach (dsTache1.TACHE_INFO_PROCESSRow tACHE_INFO_PROCESSRow in infosProcess)
                                    {
                                        claItemEvidence item = new claItemEvidence(tACHE_INFO_PROCESSRow.ID_TACHE, tACHE_INFO_PROCESSRow.TACHERow.DATE_DEBUT_TACHE);
                                        sortedSet.Add(item);
                                    }
                                }

                                claAppGestionConfigInformationProcess.Decharger();
                                break;
                            }
                        // Resource zone: find every resource whose zone holds the value, then
                        // every task placed on one of those resources.
                        case eTypeElementSource.eRessource:
                            {
                                string text = _oPlanning.dsRessource.RESSOURCE.DONNEE_PARAM_1Column.ColumnName.Replace_Format_LastInt(p_Source.Num_Zone_ZP.ToString());
                                dsRessource0.RESSOURCERow[] ressources = (dsRessource0.RESSOURCERow[])_oPlanning.dsRessource.RESSOURCE.Select(text + " = " + CalreVo.Kernel.SqlTools.PrepareString(obj.ToString(), v_bolWithQuote: true), "", DataViewRowState.CurrentRows);
                                string codesRessource = string.Empty;
                                foreach (dsRessource0.RESSOURCERow rESSOURCERow in ressources)
                                {
                                    codesRessource = codesRessource + CalreVo.Kernel.SqlTools.PrepareString(rESSOURCERow.COD_RESSOURCE, v_bolWithQuote: true) + ",";
                                }

                                if (codesRessource.EndsWith(","))
                                {
                                    codesRessource = codesRessource.Substring(0, codesRessource.Length - 1);
                                }

                                dsTache1.TACHERow[] taches = (dsTache1.TACHERow[])_oPlanning.dsTache.TACHE.Select(_oPlanning.dsTache.TACHE.COD_RESSOURCEColumn.ColumnName + " IN (" + codesRessource + ")", "", DataViewRowState.CurrentRows);
                                foreach (dsTache1.TACHERow tACHERow in taches)
                                {
                                    claItemEvidence item = new claItemEvidence(tACHERow.ID_TACHE, tACHERow.DATE_DEBUT_TACHE);
                                    sortedSet.Add(item);
                                }

                                break;
                            }
                    }
                }
            }
            catch
            {
            }

            return sortedSet;
        }

        /// <summary>
        /// Lists the tasks related to the current task for a quick-criterion key and returns the
        /// key's colour. The key's attributes (special kind, display type, source member, search
        /// text, data set) decide which query runs. Keys of 0 or below give an empty set, and any
        /// exception returns what was gathered so far. Sets _eCleTypeAffichage as a side effect.
        /// </summary>
        public SortedSet<claItemEvidence> listeMiseEvidence(eCleCriteresRapides p_valeur, out int p_couleur)
        {
            SortedSet<claItemEvidence> sortedSet = new SortedSet<claItemEvidence>(new OrderItemEvidence());
            p_couleur = claEnumAcces.COULEUR_AUCUNE;
            try
            {
                if ((int)p_valeur > 0)
                {
                    DataRow[] array = null;
                    Enum obj = null;
                    Type p_bdSet = null;
                    string p_mber_data = string.Empty;
                    string p_Member_ID = string.Empty;
                    string p_Table_members = string.Empty;
                    string p_Member_PARENT = string.Empty;
                    obj = p_valeur;
                    int attribut_Special = claEnumAcces.GetAttribut_Special(obj);
                    int numeroDataSelect = claEnumAcces.GetNumeroDataSelect(obj);
                    // Stored before any early return, so even an empty result updates the display
                    // type that the other members read.
                    _eCleTypeAffichage = claEnumAcces.GetTypesCriteresRapides(obj);
                    // A key that is not a button needs exactly one selected task; for example,
                    // with 0 or 3 selected it returns an empty set.
                    if (!claEnumAcces.GetAttribut_Bouton(obj) && (_intNombreTacheSelectionCourante == 0 | _intNombreTacheSelectionCourante > 1))
                    {
                        return sortedSet;
                    }

                    string text = claEnumAcces.GetAttribut_Source(obj);
                    string texteRecherche = claEnumAcces.GetAttribut_Recherche(obj);
                    bool attribut_ElementTechniqueExiste = claEnumAcces.GetAttribut_ElementTechniqueExiste(obj);
                    // Special values -1, 5, 6, 7 and 8 go through the query selected by the
                    // display type; 1, 9 and 4 return stored sets; the rest need a current task
                    // and are handled by number.
                    if (attribut_Special == -1 || attribut_Special == 6 || attribut_Special == 7 || attribut_Special == 8 || attribut_Special == 5)
                    {
                        // Direct: the value comes from the current task through reflection, and
                        // matching rows come from the DataSet named by the key's data attributes.
                        if (_eCleTypeAffichage == eTypesCriteresRapides.Direct & _oPlanning.Tache_Courante != null && _oPlanning.Tache_Courante.RowState != DataRowState.Deleted && _oPlanning.Tache_Courante.RowState != DataRowState.Detached)
                        {
                            string p_typeDataRefTri = "";
                            // Fills the DataSet type, the member table name and the parent
                            // relation name that the rest of this branch and the collection loop
                            // use.
                            claEnumAcces.GetAttribut_Data_Select(obj, ref p_bdSet, ref p_mber_data, ref p_typeDataRefTri, ref p_Member_ID, ref p_Table_members, ref p_Member_PARENT);
                            // The management type comes from the key and is created with (_oBag,
                            // _oPlanning); the search goes on only if it loads the configuration
                            // for this data number.
                            claAppGestionRoot claAppGestionRoot = (claAppGestionRoot)Activator.CreateInstance(claEnumAcces.GetGestionConfig(obj), _oBag, _oPlanning);
                            claAppGestionRoot.Lecture_Seule = true;
                            if (claAppGestionRoot != null && claAppGestionRoot.Charger(numeroDataSelect))
                            {
                                // The DataSet is found by scanning the public properties of the
                                // planning for one whose type matches the key's DataSet type.
                                PropertyInfo[] proprietes = _oPlanning.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty);
                                foreach (PropertyInfo propriete in proprietes)
                                {
                                    if (!(propriete.PropertyType == p_bdSet))
                                    {
                                        continue;
                                    }

                                    DataSet dataSet = (DataSet)_oPlanning.GetType().InvokeMember(propriete.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty, null, _oPlanning, null);
                                    if (dataSet == null)
                                    {
                                        continue;
                                    }

                                    // Data number -1 means the source member is read with no
                                    // arguments, and the search text runs against the task table.
                                    if (numeroDataSelect == -1)
                                    {
                                        object valeur = _oPlanning.Tache_Courante.GetType().InvokeMember(text, BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.GetProperty, null, _oPlanning.Tache_Courante, null);
                                        if (valeur != null)
                                        {
                                            string dataSource = valeur.ToString();
                                            // Placeholders: %1 becomes the value read from the
                                            // task, %2 its start date, and %3 its planning flag,
                                            // all as ToString text; rows are sorted by start date.
                                            // There is no break in this path, so each further
                                            // property of the same type repeats the same query.
                                            array = _oPlanning.dsTache.TACHE.Select(
                                                texteRecherche.Replace("%1", dataSource)
                                                     .Replace("%2", _oPlanning.Tache_Courante.DATE_DEBUT_TACHE.ToString())
                                                     .Replace("%3", _oPlanning.Tache_Courante.FLAG_TACHE_A_PLANIFIER.ToString()),
                                                _oPlanning.dsTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName,
                                                DataViewRowState.CurrentRows
                                            );
                                            p_couleur = GetCouleurElement(proprietes, obj, dataSource, numeroDataSelect);
                                        }
                                    }
                                    else
                                    {
                                        // Otherwise the member is called with the data number as
                                        // its single argument, and the search runs on the member
                                        // table named by the key.
                                        object valeur = _oPlanning.Tache_Courante.GetType()
                                            .InvokeMember(text, BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.GetProperty, null, _oPlanning.Tache_Courante, new object[] { numeroDataSelect });
                                        if (valeur != null)
                                        {
                                            string p_etatTrier = valeur.ToString();
                                            array = dataSet.Tables[p_Table_members].Select(texteRecherche.Replace("%1", p_etatTrier), "", DataViewRowState.CurrentRows);
                                            if (attribut_ElementTechniqueExiste)
                                            {
                                                claAppGestionRessource P_PID = null;
                                                if (claAppGestionRessource.Factory(_oPlanning, _oPlanning.Tache_Courante.COD_RESSOURCE, ref P_PID, false))
                                                {
                                                    // If the current task's resource does not have this
                                                    // element active, nothing matches.
                                                    if (!P_PID.Test_Element_Technique_Actif(numeroDataSelect))
                                                    {
                                                        array = new DataRow[0];
                                                    }
                                                    else if (p_etatTrier.Trim().Length == 0)
                                                    {
                                                        array = _oPlanning.dsTache.TACHE.Select("", "", DataViewRowState.CurrentRows);
                                                        int debut = 0;
                                                        int fin = array.Length - 1;
                                                        dsTache1.TACHERow pTache;
                                                        dsTache1.TACHE_ELEMENT_TECHNIQUERow tACHE_ELEMENT_TECHNIQUERow;
                                                        for (int i = debut; i <= fin; i++)
                                                        {
                                                            pTache = (dsTache1.TACHERow)array[i];
                                                            tACHE_ELEMENT_TECHNIQUERow = pTache.TACHE_ELEMENT_TECHNIQUE(numeroDataSelect);
                                                            if (tACHE_ELEMENT_TECHNIQUERow != null)
                                                            {
                                                                if ((tACHE_ELEMENT_TECHNIQUERow.COD_ELEMENT_TECHNIQUE ?? "") != (p_etatTrier ?? ""))
                                                                {
                                                                    array[i] = null;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                array[i] = null;
                                                            }
                                                        }
                                                    }
                                                }

                                                P_PID.Decharger();
                                                // Second pass: a row stays only if its own task's
                                                // resource also has the element active; nulled rows
                                                // are skipped here and in the collection loop.
                                                claAppGestionTache gestionTache = new claAppGestionTache(_oBag, _oPlanning);
                                                gestionTache.Lecture_Seule = true;
                                                for (int t = 0; t <= array.Length - 1; t++)
                                                {
                                                    if (array[t] != null)
                                                    {
                                                        if (claAppGestionTache.Factory(_oPlanning, (long)array[t]["ID_TACHE"], ref gestionTache, true) && !gestionTache.Ressource.Test_Element_Technique_Actif(numeroDataSelect))
                                                        {
                                                            array[t] = null;
                                                        }

                                                        gestionTache.Decharger();
                                                    }
                                                }
                                            }
                                            p_couleur = GetCouleurElement(proprietes, obj, p_etatTrier, numeroDataSelect);
                                            // No match falls back to the current task alone, found
                                            // in the member table, which must then be the task
                                            // table, with the colour set to INACTIF's value.
                                            if (array.Length == 0)
                                            {
                                                array = dataSet.Tables[p_Table_members].Select(((dsTache1.TACHEDataTable)dataSet.Tables[p_Table_members]).ID_TACHEColumn.ColumnName + " = " + _oPlanning.Tache_Courante.ID_TACHE, "", DataViewRowState.CurrentRows);
                                                p_couleur = -4144690;
                                            }
                                            // Stops the property scan once a value was read in
                                            // this path.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else if (_eCleTypeAffichage == eTypesCriteresRapides.Sectioning & _oPlanning.Tache_Courante != null && _oPlanning.Tache_Courante.RowState != DataRowState.Deleted && _oPlanning.Tache_Courante.RowState != DataRowState.Detached)
                        {
                            // Sectioning uses the same placeholder substitution as the Direct path
                            // with data number -1, but without a configuration or data set lookup.
                            if (_oPlanning.dsTache != null)
                            {
                                object valeur = _oPlanning.Tache_Courante.GetType().InvokeMember(text, BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.GetProperty, null, _oPlanning.Tache_Courante, null);

                                if (valeur != null)
                                {
                                    string valeurSource = valeur.ToString();
                                    array = _oPlanning.dsTache.TACHE.Select(texteRecherche.Replace("%1", valeurSource).Replace("%2", _oPlanning.Tache_Courante.DATE_DEBUT_TACHE.ToString()).Replace("%3", _oPlanning.Tache_Courante.FLAG_TACHE_A_PLANIFIER.ToString()), _oPlanning.dsTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName, DataViewRowState.CurrentRows);
                                    PropertyInfo[] props = _oPlanning.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty);
                                    p_couleur = GetCouleurElement(props, obj, valeurSource, numeroDataSelect);
                                }
                            }
                        }
                        else if (_eCleTypeAffichage == eTypesCriteresRapides.ConfiguratedSearch)
                        {
                            // ConfiguratedSearch runs the key's search text as it stands on the
                            // task table; no current task is needed.
                            if (_oPlanning.dsTache != null)
                            {
                                array = _oPlanning.dsTache.TACHE.Select(texteRecherche, _oPlanning.dsTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName, DataViewRowState.CurrentRows);
                                p_couleur = GetCouleurElement(null, obj, null, 0);
                            }
                        }
                        else if (_eCleTypeAffichage == eTypesCriteresRapides.Alerts && _oPlanning.dsTache != null)
                        {
                            // Alerts: keeps every task, in start date order, that has at least one
                            // row in TACHE_ALERTES with its id that also meets the key's search
                            // text.
                            array = (from r in _oPlanning.dsTache.TACHE.Select().OrderBy(delegate (DataRow r)
                                    {
                                        return r[_oPlanning.dsTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName];
                                    })
                                     where _oPlanning.dsTache.TACHE_ALERTES.Select(_oPlanning.dsTache.TACHE_ALERTES.ID_TACHEColumn.ColumnName + " = " + r[_oPlanning.dsTache.TACHE_ALERTES.ID_TACHEColumn.ColumnName]?.ToString() + " AND " + texteRecherche).Length != 0
                                     select r).ToArray();
                            p_couleur = GetCouleurElement(null, obj, null, 0);
                        }
                    }
                    else if (attribut_Special == 1)
                    {
                        // Stored sets are returned as the same instances, and not copied.
                        sortedSet = _ListeTaches_RechercheCourante;
                        p_couleur = GetCouleurElement(null, obj, null, 0);
                    }
                    else if (attribut_Special == 9)
                    {
                        sortedSet = _ListeTaches_Speciales;
                        p_couleur = GetCouleurElement(null, obj, null, 0);
                    }
                    else if (attribut_Special == 4)
                    {
                        sortedSet = _ListeTaches_DernierImport;
                        p_couleur = GetCouleurElement(null, obj, null, 0);
                    }
                    else
                    {
                        // Special values 2 and 3 are relative to the current task, so they need a
                        // live row.
                        if (_oPlanning.Tache_Courante == null || _oPlanning.Tache_Courante.RowState == DataRowState.Deleted || _oPlanning.Tache_Courante.RowState == DataRowState.Detached)
                        {
                            return sortedSet;
                        }

                        switch (attribut_Special)
                        {
                            case 2:
                                sortedSet = listeMemeGamme(_oPlanning.Tache_Courante);
                                p_couleur = GetCouleurElement(null, obj, null, 0);
                                break;
                            case 3:
                                sortedSet = listeMemeUniteOeuvre(_oPlanning.Tache_Courante, out p_couleur);
                                break;
                        }
                    }

                    // Turns the selected rows into items; rows nulled by the element filter are
                    // skipped.
                    if (array != null)
                    {
                        foreach (DataRow dataRow in array)
                        {
                            if (dataRow == null)
                            {
                                continue;
                            }
                            long iD_TACHE = (long)dataRow[_oPlanning.dsTache.TACHE.ID_TACHEColumn.ColumnName];
                            DataRow row;
                            // With a parent relation, the visibility check and the start date use
                            // the parent row (or the row itself when it has no parent), while the
                            // id always comes from the selected row.
                            if (!string.IsNullOrEmpty(p_Member_PARENT))
                            {
                                row = dataRow.GetParentRow(p_Member_PARENT);
                                if (row == null)
                                {
                                    row = dataRow;
                                }
                            }
                            else
                            {
                                row = dataRow;
                            }

                            // The row is cast to a task row for the visibility check, so selected
                            // or parent rows must be task rows whenever FormStatus is set.
                            if (FormStatus == null || (FormStatus != null && FormStatus.Tache_Est_Visible((dsTache1.TACHERow)row, _sections, _ressources)))
                            {
                                if (!sortedSet.Contains(new claItemEvidence(iD_TACHE, (DateTime)row[_oPlanning.dsTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName])))
                                {
                                    sortedSet.Add(new claItemEvidence(iD_TACHE, (DateTime)row[_oPlanning.dsTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName]));
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            return sortedSet;
        }

        /// <summary>
        /// Picks a colour for a key in order of preference: a COULEUR column in a data set row, a
        /// registry value, or a fixed attribute colour. The data set path takes the first planning
        /// property of the right type and gives no colour when that data set is null, the value is
        /// empty or no row matches.
        /// </summary>
        private int GetCouleurElement(PropertyInfo[] p_props, Enum p_Enum, string p_dataSource, int p_numData)
        {
            int result = claEnumAcces.COULEUR_AUCUNE;
            Type p_bdSet = null;
            string p_tableDS = string.Empty;
            string p_filterDS = string.Empty;
            object p_enumsys = null;
            object p_objSysAnc = null;
            object p_ValeurSup = null;
            bool attribut_CouleurDS = claEnumAcces.GetAttribut_CouleurDS(p_Enum, ref p_bdSet, ref p_tableDS, ref p_filterDS);
            bool attribut_CouleurRegistre = claEnumAcces.GetAttribut_CouleurRegistre(p_Enum, ref p_enumsys, ref p_objSysAnc, ref p_ValeurSup);
            if (attribut_CouleurDS)
            {
                foreach (PropertyInfo propertyInfo in p_props)
                {
                    if (!(propertyInfo.PropertyType == p_bdSet))
                    {
                        continue;
                    }

                    DataSet dataSet = (DataSet)_oPlanning.GetType().InvokeMember(propertyInfo.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty, null, _oPlanning, null);
                    if (!(dataSet != null & !string.IsNullOrEmpty(p_dataSource)))
                    {
                        break;
                    }

                    // %1 becomes the source value and %2 the data number in the key's filter; only
                    // the first matching row's COULEUR is used.
                    DataRow[] lignes = dataSet.Tables[p_tableDS].Select(p_filterDS.Replace("%1", p_dataSource).Replace("%2", p_numData.ToString()), "", DataViewRowState.CurrentRows);
                    if (lignes.Length == 0)
                    {
                        break;
                    }

                    result = (int)lignes[0]["COULEUR"];
                    break;
                }
            }
            else if (attribut_CouleurRegistre)
            {
                // The registry value is read as text and parsed as a decimal int.
                result = int.Parse((string)_oPlanning.SysRegistre.Get_Valeur_Registre((eChapitreSysRegistre)p_enumsys, (Enum)p_objSysAnc, (Enum)p_ValeurSup));
            }
            else
            {
                result = claEnumAcces.GetAttribut_CouleurPermanente(p_Enum);
            }

            return result;
        }

        /// <summary>
        /// Collects the task rows that IndusTache_trouverGamme puts into the hashtable for this
        /// task; when it finds none, the list holds just the task itself, so it is never empty.
        /// </summary>
        private SortedSet<claItemEvidence> listeMemeGamme(dsTache1.TACHERow p_tache)
        {
            Hashtable hashtable = new Hashtable();
            SortedSet<claItemEvidence> sortedSet = new SortedSet<claItemEvidence>(new OrderItemEvidence());
            _oPlanning.IndusTache_trouverGamme(p_tache, hashtable);
            foreach (dsTache1.TACHERow value in hashtable.Values)
            {
                sortedSet.Add(new claItemEvidence(value.ID_TACHE, value.DATE_DEBUT_TACHE));
            }

            if (sortedSet.Count == 0)
            {
                sortedSet.Add(new claItemEvidence(p_tache.ID_TACHE, p_tache.DATE_DEBUT_TACHE));
            }

            return sortedSet;
        }

        /// <summary>
        /// Lists every task placed on any resource that shares the unit code of the current task's
        /// resource, and returns that unit's colour (COULEUR_AUCUNE when the unit row is missing).
        /// When the resource cannot be loaded or nothing matches, the list holds just the task
        /// itself.
        /// </summary>
        private SortedSet<claItemEvidence> listeMemeUniteOeuvre(dsTache1.TACHERow p_tache, out int p_couleur)
        {
            claAppGestionRessource PID = null;
            SortedSet<claItemEvidence> sortedSet = new SortedSet<claItemEvidence>(new OrderItemEvidence());
            p_couleur = claEnumAcces.COULEUR_AUCUNE;
            if (claAppGestionRessource.Factory(_oPlanning, p_tache.COD_RESSOURCE, ref PID, false))
            {
                object cOD_UNITE_OEUVRE = PID.Enregistrement.COD_UNITE_OEUVRE;
                if (PID.Enregistrement.UNITE_OEUVRERow == null)
                {
                    p_couleur = claEnumAcces.COULEUR_AUCUNE;
                }
                else
                {
                    p_couleur = PID.Enregistrement.UNITE_OEUVRERow.COULEUR;
                }

                dsRessource0.RESSOURCERow[] ressources = (dsRessource0.RESSOURCERow[])_oPlanning.dsRessource.RESSOURCE.Select(_oPlanning.dsRessource.RESSOURCE.COD_UNITE_OEUVREColumn.ColumnName + " = " + CalreVo.Kernel.SqlTools.PrepareString(cOD_UNITE_OEUVRE.ToString(), v_bolWithQuote: true), "", DataViewRowState.CurrentRows);
                foreach (dsRessource0.RESSOURCERow rESSOURCERow in ressources)
                {
                    // The resource table's column name is reused in the task table filter, so both
                    // tables must name that column the same.
                    dsTache1.TACHERow[] taches = (dsTache1.TACHERow[])_oPlanning.dsTache.TACHE.Select(_oPlanning.dsRessource.RESSOURCE.COD_RESSOURCEColumn.ColumnName + " = " + CalreVo.Kernel.SqlTools.PrepareString(rESSOURCERow.COD_RESSOURCE, v_bolWithQuote: true), "", DataViewRowState.CurrentRows);
                    foreach (dsTache1.TACHERow tACHERow in taches)
                    {
                        long iD_TACHE = tACHERow.ID_TACHE;
                        if (!sortedSet.Contains(new claItemEvidence(iD_TACHE, (DateTime)tACHERow[_oPlanning.dsTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName])))
                        {
                            sortedSet.Add(new claItemEvidence(tACHERow.ID_TACHE, tACHERow.DATE_DEBUT_TACHE));
                        }
                    }
                }
            }

            if (sortedSet.Count == 0)
            {
                sortedSet.Add(new claItemEvidence(p_tache.ID_TACHE, p_tache.DATE_DEBUT_TACHE));
            }

            return sortedSet;
        }

        private SortedSet<claItemEvidence> listeTachesRecherche(dsTache1.TACHERow p_tache)
        {
            DataTable dataTable = new DataTable("_Dt_RechercheCourante");
            SortedSet<claItemEvidence> sortedSet = new SortedSet<claItemEvidence>(new OrderItemEvidence());
            foreach (DataRow row in dataTable.Rows)
            {
                long idTache = (long)row[_oPlanning.dsTache.TACHE.ID_TACHEColumn.ColumnName];
                if (!sortedSet.Contains(new claItemEvidence(idTache, (DateTime)row[_oPlanning.dsTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName])))
                {
                    sortedSet.Add(new claItemEvidence(idTache, (DateTime)row[_oPlanning.dsTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName]));
                }
            }

            return sortedSet;
        }

        /// <summary>
        /// Binary search for the current task in _lstItem using OrderItemEvidence, which works
        /// because the array was copied from the sorted set in comparer order. It sets
        /// _intPositionCourante to the index found, or to -1 when there is no live current task,
        /// the array is empty, or the search gives up.
        /// </summary>
        private void f_Definit_Position_Courante()
        {
            int position = 0;
            claItemEvidence item = default(claItemEvidence);
            OrderItemEvidence orderItemEvidence = new OrderItemEvidence();
            int tentatives = 0;
            if (_oPlanning.Tache_Courante == null || _oPlanning.Tache_Courante.RowState == DataRowState.Deleted || _oPlanning.Tache_Courante.RowState == DataRowState.Detached || _lstItem.Length == 0)
            {
                _intPositionCourante = -1;
                return;
            }

            item = new claItemEvidence(_oPlanning.Tache_Courante.ID_TACHE, _oPlanning.Tache_Courante.DATE_DEBUT_TACHE);
            int borneBasse = 0;
            int borneHaute = _lstItem.Length - 1;
            // Starting index is the rounded midpoint, shifted up when the upper bound is odd.
            // Math.Round rounds halves to even, so with 4 items (upper bound 3) it gives 2, then
            // 3.
            int milieu = (int)Math.Round((double)borneHaute / 2.0);
            if (borneHaute % 2 > 0)
            {
                milieu++;
            }

            position = milieu;
            int comparaison;
            do
            {
                if (position >= _lstItem.Length)
                {
                    position = -1;
                    break;
                }

                // Positive means the task sorts after the probe, so the lower bound moves up;
                // negative moves the upper bound down.
                comparaison = orderItemEvidence.Compare(item, _lstItem[position]);
                if (comparaison > 0)
                {
                    if (borneBasse > position)
                    {
                        position = -1;
                        break;
                    }

                    borneBasse = position;
                }
                else if (comparaison < 0)
                {
                    if (borneHaute < position)
                    {
                        position = -1;
                        break;
                    }

                    borneHaute = position;
                }

                if (comparaison != 0)
                {
                    // The next probe is the rounded midpoint of the bounds, pushed up by one when
                    // it would repeat the current index.
                    milieu = (int)Math.Round((double)borneBasse + ((double)borneHaute - (double)borneBasse) / 2.0);
                    if (position == milieu)
                    {
                        milieu++;
                    }

                    // Counts rounds in which the bounds are adjacent; after 3 such rounds the task
                    // is taken as absent and the position becomes -1.
                    if (borneBasse == borneHaute + 1 || borneBasse + 1 == borneHaute)
                    {
                        tentatives++;
                    }

                    position = milieu;
                    if (tentatives == 3)
                    {
                        position = -1;
                        break;
                    }
                }
            }
            while (comparaison != 0 && milieu != 0);

            // The loop also stops when the next probe would be index 0, so position ends as either
            // the matching index or -1.
            _intPositionCourante = position;
        }
    }
}
