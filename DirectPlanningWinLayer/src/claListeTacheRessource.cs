/*
 * Keeps the tasks of one resource in two structures at once: a dictionary keyed by an index
 * counter, which holds every item added, and a doubly linked chain through ItemPrecedent and
 * ItemSuivant whose head is _oPremierListe and which gives the planning order. Lookups, counting
 * and enumeration use the dictionary, while the insert and move methods rewire the chain. The move
 * methods then call f_Recalcul_DateDebut so that start dates follow the new order, in the way
 * chosen by TypeCalage and TypeLimite. Dates change through the task's Reporter, working time
 * comes from the planning's calendar, and each recalculated task is reported to the controller
 * through AddModification. Each item flags when its predecessor link changes, and
 * RecalculTempsReglage uses that flag to recompute the setup time that depends on the preceding
 * task.
 */
using DirectPlanning.AppLayer;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{

    /// <summary>
    /// Défini la liste des tâches d'une ressource
    /// </summary>
    class claListeTacheRessource : ICollection<claItemListeTacheRessource>
    {
        /// <summary>
        /// Source of the calendar (Chrono) and of the planning settings (SysRegistre) read when
        /// start dates are recalculated.
        /// </summary>
        private ClaAppPlanning _oPlanning;

        /// <summary>
        /// Liste principale des tâches affectées à la ressource
        /// </summary>
        private Dictionary<long, claItemListeTacheRessource> _lstItemTacheRessource;

        /// <summary>
        /// Compteur d'indice
        /// </summary>
        private long _lngCompteur;

        /// <summary>
        /// Format d'affichage des éléments (Lecture seule ou planification)
        /// </summary>
        private bool _blnLectureSeule;

        /// <summary>
        /// Type de calcul des dates de début des tâches (Date/Ressource ou Ressource/date)
        /// </summary>
        private short _shtTypeCalage;

        /// <summary>
        /// Type de calage quand tâches avant la ligne de date de référence :  Jour Semaine Mois
        /// </summary>
        private short _shtTypeLimite;

        //Acces au controleur d'ordonnancement
        private claControleurOrdonnancement _oControleur;

        /// <summary>
        /// Obtenir le premier item de la liste
        /// </summary>
        public claItemListeTacheRessource Premier { get { return _oPremierListe; } }

        /// <summary>
        /// Obtenir la liste des tâches de la ressource
        /// </summary>
        public Dictionary<long, claItemListeTacheRessource> ListeTache { get { return _lstItemTacheRessource; } }

        /// <summary>
        /// Only stored here; IsReadOnly returns the same flag.
        /// </summary>
        public bool LectureSeule
        {
            get
            {
                return (_blnLectureSeule);
            }
            set
            {
                _blnLectureSeule = value;
            }
        }
        /// <summary>
        /// Chooses the branch of f_Recalcul_DateDebut. 0 places a task after its predecessor and
        /// moves it only later unless forced. 1 sets it to a lower bound built from its predecessor
        /// or from the planning-help window start. 2 computes its start from its successor's start,
        /// or from the window end, with its planned duration. Other values move nothing but still
        /// record a modification.
        /// </summary>
        public short TypeCalage
        {
            get
            {
                return (_shtTypeCalage);
            }
            set
            {
                _shtTypeCalage = value;
            }
        }
        /// <summary>
        /// Read by f_Recalcul_DateDebut in setting 1. With 1, a task cannot move before the day
        /// start of the day it starts on. With 2, it cannot move before the day start of the first
        /// day of its week as GetFirstDayOfWeek gives it. 0 and other values add no such bound.
        /// </summary>
        public short TypeLimite
        {
            get
            {
                return _shtTypeLimite;
            }

            set
            {
                _shtTypeLimite = value;
            }
        }

        /// <summary>
        /// Head of the ItemSuivant chain. Add sets it only when the dictionary is empty; its other
        /// writes come from Clear and from the remove, insert and move methods.
        /// </summary>
        private claItemListeTacheRessource _oPremierListe = null;

        /// <summary>
        /// The argument is not read. The current chain head is returned, which is null before the
        /// first Add and after Clear.
        /// </summary>
        public claItemListeTacheRessource Find_First(bool p_blnPlanifier)
        {
            return (_oPremierListe);
        }
        /// <summary>
        /// Looks the item up by its dictionary key, which is the Indice given by Add. An absent key
        /// or any exception gives null.
        /// </summary>
        public claItemListeTacheRessource FindByIndice(long p_lngId)
        {
            claItemListeTacheRessource result;
            try
            {
                _lstItemTacheRessource.TryGetValue(p_lngId, out result);
                if ((result != null))
                {
                    return (result);
                }
                return (null);
            }
            catch (Exception ex)
            {
                return (null);
            }


        }
        /// <summary>
        /// Searches the stored items in dictionary order for the first whose task has the given
        /// Identifiant. It gives null when none matches or when the search throws, for example on
        /// an item whose Tache is null.
        /// </summary>
        public claItemListeTacheRessource FindByIdentifiant(long p_lngId)
        {
            try
            {
                return _lstItemTacheRessource.Values.FirstOrDefault(x => x.Tache.Identifiant == p_lngId);
            }
            catch (Exception ex)
            {
                return (null);
            }
        }

        /// <summary>
        /// OrderBy is stable, so among several tasks starting at the same earliest qualifying time
        /// the one returned is the first in dictionary order. An exception during the scan gives
        /// null.
        /// </summary>
        public claItemListeTacheRessource FindFirstByDate(DateTime p_Date)
        {
            try
            {
                // Scans the stored items, not the ItemSuivant chain, and returns the one starting
                // first at or after the date.
                return _lstItemTacheRessource.Values.Where(x => x.Tache.Date_Debut_Tache >= p_Date).OrderBy(x => x.Tache.Date_Debut_Tache).FirstOrDefault();
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// TypeCalage starts at 0. TypeLimite and LectureSeule keep their defaults, 0 and false,
        /// until they are set.
        /// </summary>
        public claListeTacheRessource(ClaAppPlanning p_oPlanning, claControleurOrdonnancement p_Controleur)
        {
            _oPlanning = p_oPlanning;
            _lstItemTacheRessource = new Dictionary<long, claItemListeTacheRessource>();
            _lngCompteur = 0;
            _shtTypeCalage = 0;
            _oPremierListe = null;
            _oControleur = p_Controleur;
        }

        /// <summary>
        /// Only the head reference changes here; the links between items are left as they are.
        /// Returns true in every case.
        /// </summary>
        public bool f_Supprime_Item(claItemListeTacheRessource p_item)
        {
            // The list's first item, when removed, hands that place to its successor.
            if ((object)_oPremierListe == (object)p_item)
            {
                _oPremierListe = p_item.ItemSuivant;
            }
            return (true);
        }
        /// <summary>
        /// Returns false for an unknown index. Otherwise the head moves on if needed and the
        /// dictionary entry is dropped, so the result is that of Remove, which is true here.
        /// </summary>
        public bool Supprime_Item(long p_lngIndice)
        {
            if (_lstItemTacheRessource.ContainsKey(p_lngIndice) == false)
            {
                return (false);
            }

            claItemListeTacheRessource p_item = f_getItemByIndice(p_lngIndice);
            f_Supprime_Item(p_item);
            return (_lstItemTacheRessource.Remove(p_lngIndice));
        }
        /// <summary>
        /// Indices unknown to the dictionary resolve to null, and f_DeplaceItemAvant then returns
        /// false.
        /// </summary>
        public bool Deplace_Item_Avant(long p_lngIndice, long p_lngIndiceApres)
        {
            claItemListeTacheRessource p_ItemInsere = f_getItemByIndice(p_lngIndice);
            claItemListeTacheRessource p_ItemInsereApres = f_getItemByIndice(p_lngIndiceApres);

            return (f_DeplaceItemAvant(p_ItemInsere, p_ItemInsereApres));
        }
        public bool Deplace_Item_Avant(claItemListeTacheRessource p_ItemInsere, long p_lngIndiceApres)
        {
            claItemListeTacheRessource p_ItemInsereApres = f_getItemByIndice(p_lngIndiceApres);

            return (f_DeplaceItemAvant(p_ItemInsere, p_ItemInsereApres));
        }
        public bool Deplace_Item_Avant(claItemListeTacheRessource p_ItemInsere, claItemListeTacheRessource p_ItemInsereApres)
        {
            return (f_DeplaceItemAvant(p_ItemInsere, p_ItemInsereApres));
        }
        /// <summary>
        /// Resolves both indices the same way as the Deplace_Item_Avant overloads. A null from an
        /// unknown index makes f_DeplaceItemApres return false.
        /// </summary>
        public bool Deplace_Item_Apres(long p_lngIndice, long p_lngIndiceApres)
        {
            claItemListeTacheRessource DeplacerAApres = f_getItemByIndice(p_lngIndice);
            claItemListeTacheRessource ApresItemDeplace = f_getItemByIndice(p_lngIndiceApres);

            return (f_DeplaceItemApres(DeplacerAApres, ApresItemDeplace));
        }
        public bool Deplace_Item_Apres(claItemListeTacheRessource p_ItemInsere, long p_lngIndiceApres)
        {
            claItemListeTacheRessource ApresItemDeplace = f_getItemByIndice(p_lngIndiceApres);

            return (f_DeplaceItemApres(p_ItemInsere, ApresItemDeplace));
        }
        public bool Deplace_Item_Apres(claItemListeTacheRessource p_ItemInsere, claItemListeTacheRessource p_ItemInsereApres)
        {
            return (f_DeplaceItemApres(p_ItemInsere, p_ItemInsereApres));
        }
        /// <summary>
        /// An unknown index gives null, which the overload below rejects with false.
        /// </summary>
        public bool Insert_Item_Apres(claItemListeTacheRessource p_ItemInsere, long p_lngIndiceApres)
        {
            claItemListeTacheRessource p_itemApres = f_getItemByIndice(p_lngIndiceApres);
            return Insert_Item_Apres(p_ItemInsere, p_itemApres);
        }
        /// <summary>
        /// Moves an already linked item to just after another one by relinking only. Unlike the
        /// Deplace_ methods, it recalculates no start date and reports no modification.
        /// </summary>
        public bool Insert_Item_Apres(claItemListeTacheRessource p_ItemInsere, claItemListeTacheRessource p_itemApres)
        {
            if ((object)p_ItemInsere == null || p_ItemInsere.EstValide() == false)
            {
                return (false);
            }
            if ((object)p_itemApres == null || p_itemApres.EstValide() == false)
            {
                return (false);
            }

            // The three neighbours are read before any link is overwritten, because the old
            // predecessor and successor must be joined to close the gap the item leaves. Example:
            // in chain A,B,C,D, inserting B after C keeps A, C and D. C→B→D is formed, then A is
            // linked to C, giving A,C,B,D.
            claItemListeTacheRessource l_ItemInsereAvant = p_ItemInsere.ItemPrecedent;
            claItemListeTacheRessource l_ItemInserePour = p_ItemInsere.ItemSuivant;
            claItemListeTacheRessource l_ItemAvantPour = p_itemApres.ItemSuivant;

            p_itemApres.ItemSuivant = p_ItemInsere;
            p_ItemInsere.ItemPrecedent = p_itemApres;

            p_ItemInsere.ItemSuivant = l_ItemAvantPour;
            if (l_ItemAvantPour != null)
            {
                l_ItemAvantPour.ItemPrecedent = p_ItemInsere;
            }

            if (l_ItemInsereAvant != null)
            {
                l_ItemInsereAvant.ItemSuivant = l_ItemInserePour;
            }
            if (l_ItemInserePour != null)
            {
                l_ItemInserePour.ItemPrecedent = l_ItemInsereAvant;
            }
            // When the moved item was the head, its former successor takes that place.
            if ((object)_oPremierListe == (object)p_ItemInsere)
            {
                _oPremierListe = l_ItemInserePour;
            }
            return (true);
        }
        /// <summary>
        /// Validity here is judged by the controller, not by EstValide as in the other moves.
        /// </summary>
        public bool Deplace_Item_Premiere_Position(claItemListeTacheRessource p_itemDeplacer)
        {
            if (_oControleur.ItemValide(p_itemDeplacer) == false)
            {
                return (false);
            }

            claItemListeTacheRessource p_Premier = _oPremierListe;
            claItemListeTacheRessource itemLie = p_itemDeplacer.ItemPrecedent;
            claItemListeTacheRessource p_ItemSuivant = p_itemDeplacer.ItemSuivant;

            p_itemDeplacer.ItemPrecedent = null;
            // Tasks are compared by Identifiant. An item for the same task as the head is
            // therefore handled as if it were already first.
            if (p_Premier != null && p_Premier.Tache.Identifiant != p_itemDeplacer.Tache.Identifiant)
            {
                p_itemDeplacer.ItemSuivant = p_Premier;
                p_Premier.ItemPrecedent = p_itemDeplacer;
            }
            else if (Contains(p_ItemSuivant))
            {
                // Already first of this list: the lines below link it to its successor again.
                itemLie = p_itemDeplacer;
            }
            else
            {
                // Reached when there is no head, or the head is the same task, and the item's
                // successor is not stored in this list. The item is then left with no successor.
                p_itemDeplacer.ItemSuivant = null;
            }

            // Closes the gap at the old position by linking the former predecessor and the former
            // successor to each other. Example: in chain A,B,C, moving C first makes C point to A
            // and B's ItemSuivant becomes null, giving C,A,B.
            if (itemLie != null)
            {
                itemLie.ItemSuivant = p_ItemSuivant;
            }
            if (p_ItemSuivant != null)
            {
                p_ItemSuivant.ItemPrecedent = itemLie;
            }
            _oPremierListe = p_itemDeplacer;

            // First the moved item is recalculated, then the former first item, which now follows
            // it, then its former successor, which now follows its former predecessor (or still
            // the item, when it was already first).
            f_Recalcul_DateDebut(p_itemDeplacer, false);
            f_Recalcul_DateDebut(p_Premier, false);
            f_Recalcul_DateDebut(p_ItemSuivant, false);

            return (true);
        }
        /// <summary>
        /// Recalculates one item's start from its neighbours under the current TypeCalage, and may
        /// recurse down the chain through ItemSuivant. p_blnForcer is read only in setting 0. Items
        /// the controller rejects are left alone. Each accepted item is reported to the controller
        /// at the end, whether or not its dates changed.
        /// </summary>
        private void f_Recalcul_DateDebut(claItemListeTacheRessource p_Item, bool p_blnForcer = false)
        {
            //'Calcul la position d'une tâche en fonction des paramétre de la liste
            bool ItemPrecedentExiste()
            {
                return (_oControleur.ItemValide(p_Item.ItemPrecedent));
            }
            bool ItemSuivantExiste()
            {
                return (_oControleur.ItemValide(p_Item.ItemSuivant));
            }

            DateTime l_dteDateMax;
            DateTime l_dteDateMaxPlusTot = new DateTime();
            DateTime p_dteDateDebutCalcule;
            bool l_blnReplace = false;
            if (_oControleur.ItemValide(p_Item) == false)
            {
                return;
            }
            switch(_shtTypeCalage)
            {
                case 0:
                    if (ItemPrecedentExiste())
                    {
                        // Lower bound from the predecessor: the later of its end and its
                        // Date_Debut_Plus_Tot. Example: a predecessor ending at 10:00 with 08:00
                        // as its earliest start gives a bound of 10:00.
                        l_dteDateMax = DateTimeTools.GetMaxDate(p_Item.ItemPrecedent.Tache.Date_Fin_Tache, p_Item.ItemPrecedent.Tache.Date_Debut_Plus_Tot);
                        if (p_blnForcer == true)
                        {
                            // Forced: the start goes to the bound even when that moves it earlier.
                            // The cascade flag is not set by this branch.
                            p_Item.Tache.Reporter(false, 2, eTypeReport.Ressource, l_dteDateMax);
                        }
                        else
                        {

                            // Not forced: the start becomes the later of the bound and the current
                            // start, so the task only moves later. With the bound at 10:00, a task
                            // at 09:00 moves to 10:00 and one at 11:00 stays.
                            p_Item.Tache.Reporter(false, 2, eTypeReport.Ressource, DateTimeTools.GetMaxDate(l_dteDateMax, p_Item.Tache.Date_Debut_Tache));
                            l_blnReplace = true;
                        }
                    }

                    // Whatever the step above did, a start outside working time in the task's
                    // calendar is pushed to the next interval border the calendar returns.
                    if (_oPlanning.Chrono.Calendrier_IsWorktime(p_Item.Tache.Date_Debut_Tache, p_Item.Tache.GetCodeCalendrier()) == false)
                    {
                        p_Item.Tache.Reporter(false, 2, eTypeReport.Ressource, _oPlanning.Chrono.Calendrier_GetNextIntervalBorder(p_Item.Tache.Date_Debut_Tache, p_Item.Tache.GetCodeCalendrier()));
                    }


                    // A change of setup duration also starts the cascade, including in the forced
                    // case.
                    l_blnReplace |= RecalculTempsReglage(p_Item);
                    if (l_blnReplace == true)
                    {
                        // The successor is recalculated only when it now starts before this task
                        // ends. Its own call may then continue down the chain under the same rule.
                        if (ItemSuivantExiste() && p_Item.ItemSuivant.Tache.Date_Debut_Tache < p_Item.Tache.Date_Fin_Tache)
                        {
                            claItemListeTacheRessource p_itemSuivant = p_Item.ItemSuivant;
                            f_Recalcul_DateDebut(p_itemSuivant, false);
                            p_Item.ItemSuivant = p_itemSuivant;
                        }
                    }
                    break;


                case 1:
                    if (p_Item.ItemPrecedent != null && p_Item.ItemPrecedent.EstValide())
                    {
                        // Setting 1 lower bound: the later of the predecessor's end and this
                        // task's own earliest start.
                        l_dteDateMax = DateTimeTools.GetMaxDate(p_Item.ItemPrecedent.Tache.Date_Fin_Tache, p_Item.Tache.Date_Debut_Plus_Tot);

                        // Worked with Heure_Debut_Journee at 480 minutes: limit 1 gives 08:00 on
                        // the day of the current start, and limit 2 gives 08:00 on the first day
                        // of that week. Limit 0 gives the minimum DateTime, which never wins the
                        // later-of comparison.
                        switch(_shtTypeLimite)
                        {
                            case 1:
                                l_dteDateMaxPlusTot = p_Item.Tache.Date_Debut_Tache.Date.AddMinutes( _oPlanning.SysRegistre.Heure_Debut_Journee);
                                   break;

                            case 2:
                                l_dteDateMaxPlusTot = DateTimeTools.GetFirstDayOfWeek(p_Item.Tache.Date_Debut_Tache).AddMinutes(_oPlanning.SysRegistre.Heure_Debut_Journee);
                                break;
                            case 0:
                            default:
                                l_dteDateMaxPlusTot = new DateTime();
                                break;
                        }
                        l_dteDateMax = DateTimeTools.GetMaxDate(l_dteDateMax, l_dteDateMaxPlusTot);
                        // The date from getDateFinTachePrecedente acts as a further lower bound.
                        l_dteDateMax = DateTimeTools.GetMaxDate(l_dteDateMax, p_Item.Tache.getDateFinTachePrecedente(new DateTime()));

                        // Unlike setting 0, the start is set to the bound whenever it differs from
                        // it, earlier or later. The successor is then always recalculated, and the
                        // recursion ends when the controller rejects the item it is given.
                        if (p_Item.Tache.Date_Debut_Tache != l_dteDateMax)
                        {
                            p_Item.Tache.Reporter(false, 2, eTypeReport.Ressource, l_dteDateMax);
                            claItemListeTacheRessource itemSuivant = p_Item.ItemSuivant;
                            f_Recalcul_DateDebut(itemSuivant, false);
                            p_Item.ItemSuivant = itemSuivant;
                        }
                    }
                    else 
                    {
                        // No valid predecessor: the bound starts from the later of the
                        // planning-help window start and the task's earliest start. The same limit
                        // and preceding-end bounds are then applied.
                        l_dteDateMax = DateTimeTools.GetMaxDate(_oPlanning.SysRegistre.Date_Debut_Aide_Planification, p_Item.Tache.Date_Debut_Plus_Tot);

                        // Values other than 0, 1 and 2 keep l_dteDateMaxPlusTot at its initial
                        // minimum DateTime, which has the same effect as 0.
                        switch (_shtTypeLimite)
                        {
                            case 1:
                                l_dteDateMaxPlusTot = p_Item.Tache.Date_Debut_Tache.Date.AddMinutes(_oPlanning.SysRegistre.Heure_Debut_Journee);
                                break;

                            case 2:
                                l_dteDateMaxPlusTot = DateTimeTools.GetFirstDayOfWeek(p_Item.Tache.Date_Debut_Tache).AddMinutes(_oPlanning.SysRegistre.Heure_Debut_Journee);
                                break;

                            case 0:
                                l_dteDateMaxPlusTot = new DateTime();
                                break;
                            
                        }

                        l_dteDateMax = DateTimeTools.GetMaxDate(l_dteDateMax, l_dteDateMaxPlusTot);
                        l_dteDateMax = DateTimeTools.GetMaxDate(l_dteDateMax, p_Item.Tache.getDateFinTachePrecedente(new DateTime()));

                        if (p_Item.Tache.Date_Debut_Tache != l_dteDateMax)
                        {
                            p_Item.Tache.Reporter(false, 2, eTypeReport.Ressource, l_dteDateMax);
                            claItemListeTacheRessource itemSuivant = p_Item.ItemSuivant;
                            f_Recalcul_DateDebut(itemSuivant, false);
                            p_Item.ItemSuivant = itemSuivant;
                        }
                    }
                    break;



                // Setting 2 moves only this item and never recalculates another one.
                case 2:
                    if (ItemSuivantExiste())
                    {
                        l_dteDateMax = DateTimeTools.GetMinDate(p_Item.ItemSuivant.Tache.Date_Debut_Tache, p_Item.Tache.Date_Fin_Plus_Tard);
                        switch (_shtTypeLimite)
                        {
                            case 1:
                                l_dteDateMaxPlusTot = p_Item.Tache.Date_Fin_Tache.AddDays(1).Date.AddMinutes( _oPlanning.SysRegistre.Heure_Debut_Journee);
                                break;
                            case 2:
                                l_dteDateMaxPlusTot = DateTimeTools.GetFirstDayOfWeek(p_Item.Tache.Date_Debut_Tache).AddDays(7).AddMinutes(_oPlanning.SysRegistre.Heure_Debut_Journee);
                                break;
                            case 0:
                            default:
                                break;
                        }
                        p_dteDateDebutCalcule = _oPlanning.Chrono.Calendrier_CalculerDateDebut(p_Item.ItemSuivant.Tache.Date_Debut_Tache, p_Item.Tache.Duree_Total_Planifie, p_Item.Tache.GetCodeCalendrier());

                        // The start is computed by the calendar from the successor's start, this
                        // task's Duree_Total_Planifie and its calendar code.
                        p_Item.Tache.Reporter(false, 2, eTypeReport.Ressource, _oPlanning.Chrono.Calendrier_CalculerDateDebut(p_Item.ItemSuivant.Tache.Date_Debut_Tache, p_Item.Tache.Duree_Total_Planifie, p_Item.Tache.GetCodeCalendrier()));
                    }
                    else 
                    {
                        l_dteDateMax = DateTimeTools.GetMinDate(_oPlanning.SysRegistre.Date_Fin_Aide_Planification, p_Item.Tache.Date_Fin_Plus_Tard);
                        switch (_shtTypeLimite)
                        {
                            case 1:
                                l_dteDateMaxPlusTot = p_Item.Tache.Date_Debut_Tache.Date.AddMinutes(_oPlanning.SysRegistre.Heure_Debut_Journee);
                                break;
                            case 2:
                                l_dteDateMaxPlusTot = DateTimeTools.GetFirstDayOfWeek(p_Item.Tache.Date_Debut_Tache).AddMinutes( _oPlanning.SysRegistre.Heure_Debut_Journee);
                                break;
                            case 0:
                            default:
                                l_dteDateMaxPlusTot = new DateTime();
                                break;

                        }

                        // The last task is placed backwards from the planning window end, using
                        // its own duration and calendar.
                        p_Item.Tache.Reporter(false, 2, eTypeReport.Ressource, _oPlanning.Chrono.Calendrier_CalculerDateDebut(_oPlanning.SysRegistre.Date_Fin_Aide_Planification, p_Item.Tache.Duree_Total_Planifie, p_Item.Tache.GetCodeCalendrier()));
                    }
                    break;                
            }
            // Reached for every accepted item, including when no date changed and when TypeCalage
            // is outside 0 to 2.
            _oControleur.AddModification(p_Item.Tache.Identifiant);
        }
        /// <summary>
        /// Recalcul le temps de réglage en fonction de la tâche précédente
        /// </summary>
        /// <param name="p_item"></param>
        /// <returns></returns>
        public bool RecalculTempsReglage(claItemListeTacheRessource p_Item)
        {
            // The duration is captured first so that the return value tells whether the setup
            // recalculation changed Duree_Tache.
            int l_intAncienDuree = p_Item.Tache.Duree_Tache;

            // Only items whose predecessor link changed since the last ValideModifications are
            // recalculated. The flag is not cleared here.
            if (p_Item.EstPrecedenceModifiee == true)
            {
                if ((p_Item.ItemPrecedent != null))
                {
                    // The setup time is computed against the preceding task's Identifiant, with 0
                    // passed when there is no predecessor.
                    p_Item.Tache.Calcul_Temps_Reglage_Prevu(false, -1, p_Item.ItemPrecedent.Tache.Identifiant);
                }
                else
                {
                    p_Item.Tache.Calcul_Temps_Reglage_Prevu(false, -1, 0);
                }

                // Mettre la tâche à jour
                int intInformations = default;
                // The task is saved only when Valider succeeds and Test_Asnerie_Intervalle returns
                // null.
                if ((p_Item.Tache.Valider(ref intInformations) == true) && (p_Item.Tache.Test_Asnerie_Intervalle(_oPlanning.Chrono.Calendrier_DureePlus_TempsReglageInclus,
                                                                                                                 _oPlanning.SysRegistre.Facteur_Appel_Niveau3E,
                                                                                                                 _oPlanning.SysRegistre.Facteur_Appel_Niveau2E,
                                                                                                                 p_Item.Tache.Date_Debut_Tache,
                                                                                                                 p_Item.Tache.GetCodeCalendrier()) == null))
                {                    
                    p_Item.Tache.Enregistrer();
                }
            }
            // The comparison runs after the optional save, so a changed duration counts even when
            // the task was not saved.
            return (l_intAncienDuree != p_Item.Tache.Duree_Tache);
        }
        /// <summary>
        /// Moves an item to directly after a target, then recalculates the item, its former
        /// successor and its new successor. Returns false only when an argument is null, both are
        /// the same item, or either fails EstValide. An exception is shown in a message box and
        /// true is still returned.
        /// </summary>
        private bool f_DeplaceItemApres(claItemListeTacheRessource p_ItemDeplacer, claItemListeTacheRessource p_ItemCible)
        {
            bool ItemSuivantExiste()
            {
                return (_oControleur.ItemValide(p_ItemDeplacer.ItemSuivant));
            }

            claItemListeTacheRessource itemSuivant;
            claItemListeTacheRessource l_AvantItemDeplace, l_ApresItemDeplace, l_ApresItemCible;

            bool blnRecalcul = false;


            try
            {
                // Vérifier les paramètres
                if ((object)p_ItemDeplacer == null || (object)p_ItemCible == null)
                {
                    return (false);
                }
                if ((object)p_ItemDeplacer == (object)p_ItemCible)
                {
                    return (false);
                }
                if (p_ItemDeplacer.EstValide() == false || p_ItemCible.EstValide() == false)
                {
                    return (false);
                }
                // Tâche déplaçée plus loin ?
                if (p_ItemDeplacer.Tache.Date_Debut_Tache < p_ItemCible.Tache.Date_Debut_Tache)
                {
                    // Recalculer tous les suivants
                    blnRecalcul = true;
                }

                //Récupérer Niveau avant et après l'item a déplacer
                l_AvantItemDeplace = p_ItemDeplacer.ItemPrecedent;
                // Both old neighbours and the target's successor are read before relinking,
                // because relinking overwrites them.
                l_ApresItemDeplace = p_ItemDeplacer.ItemSuivant;
                l_ApresItemCible = p_ItemCible.ItemSuivant;

                // Est-ce déjà l'item qui suit la cible ?
                if ((object)l_AvantItemDeplace != (object)p_ItemCible)
                {
                    // Unlinks the item from its old position. If it was the head, its former
                    // successor becomes the head.
                    if (_oControleur.ItemValide(l_ApresItemDeplace) == true)
                    {
                        l_ApresItemDeplace.ItemPrecedent = l_AvantItemDeplace;
                    }
                    if (_oControleur.ItemValide(l_AvantItemDeplace) == true)
                    {
                        l_AvantItemDeplace.ItemSuivant = l_ApresItemDeplace;
                    }
                    if ((object)_oPremierListe == (object)p_ItemDeplacer)
                    {
                        _oPremierListe = l_ApresItemDeplace;
                    }

                    // Inserts the item between the target and the target's former successor. When
                    // the target was last, the item becomes last.
                    p_ItemDeplacer.ItemPrecedent = p_ItemCible;
                    p_ItemCible.ItemSuivant = p_ItemDeplacer;
                    p_ItemDeplacer.ItemSuivant = l_ApresItemCible;
                    if (_oControleur.ItemValide(l_ApresItemCible) == true)
                    {
                        l_ApresItemCible.ItemPrecedent = p_ItemDeplacer;
                    }

                }

                // The overloaded != operator is used here, so predecessors are compared by Indice
                // rather than by reference.
                if (l_AvantItemDeplace != p_ItemDeplacer.ItemPrecedent)
                {   // Les tâches précédentes ont été modifiées
                    // The predecessor really changed. The item is recalculated first, forced when
                    // it moved later; for example, from 09:00 to after a target starting at 13:00,
                    // setting 0 puts it on its new predecessor's bound. Then its former successor,
                    // which lost it as predecessor, is recalculated.
                    f_Recalcul_DateDebut(p_ItemDeplacer, blnRecalcul);
                    f_Recalcul_DateDebut(l_ApresItemDeplace, false);
                }
                else
                {   // Juste l'ordre dans la liste
                    // The item already followed the target, so the force flag is inverted: it is
                    // forced only when the item did not start before the target.
                    f_Recalcul_DateDebut(p_ItemDeplacer, !blnRecalcul);
                }
                // The new successor is recalculated without force, even if an earlier call already
                // cascaded to it.
                if (ItemSuivantExiste())
                {
                    //On force le recalcul du reste
                    itemSuivant = p_ItemDeplacer.ItemSuivant;
                    f_Recalcul_DateDebut(itemSuivant, false);
                    p_ItemDeplacer.ItemSuivant = itemSuivant;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return (true);
        }

        /// <summary>
        /// Déplace l'item avant un autre item
        /// </summary>
        /// <param name="p_ItemADeplacer"></param>
        /// <param name="p_ItemDeplacerAvant"></param>
        /// <returns></returns>
        private bool f_DeplaceItemAvant(claItemListeTacheRessource p_ItemADeplacer, claItemListeTacheRessource p_ItemDeplacerAvant)
        {
            // Returns false when either argument is null, both are the same item, or either fails
            // EstValide. Otherwise it always returns true.
            if ((object)p_ItemADeplacer == null || (object)p_ItemDeplacerAvant == null)
            {
                return (false);
            }
            if ((object)p_ItemADeplacer == (object)p_ItemDeplacerAvant)
            {
                return (false);
            }
            if ((p_ItemADeplacer.EstValide() == false) || (p_ItemDeplacerAvant.EstValide() == false))
            {
                return (false);
            }

            //récupérer les tâche ala place actuelles
            claItemListeTacheRessource oAncien_ItemPrecedent = p_ItemADeplacer.ItemPrecedent;
            claItemListeTacheRessource oAncien_ItemSuivant = p_ItemADeplacer.ItemSuivant;

            // Unlinks first by joining the old neighbours to each other.
            if (oAncien_ItemSuivant != null)
            {
                oAncien_ItemSuivant.ItemPrecedent = oAncien_ItemPrecedent;
            }
            if (oAncien_ItemPrecedent != null)
            {
                oAncien_ItemPrecedent.ItemSuivant = oAncien_ItemSuivant;
            }
            // Example: in chain A,B with A moved before B, the head goes to B here and back to A
            // below, because B is the target and is the head at that point.
            if ((object)_oPremierListe == (object)p_ItemADeplacer)
            {
                _oPremierListe = oAncien_ItemSuivant;
            }
            // Read once the moved item is unlinked: when the target directly follows it, the
            // target's predecessor is then the moved item's former predecessor, not the item itself.
            claItemListeTacheRessource oAncien_DeplacerAvant_Precedent = p_ItemDeplacerAvant.ItemPrecedent;
            p_ItemADeplacer.ItemPrecedent = oAncien_DeplacerAvant_Precedent;
            p_ItemADeplacer.ItemSuivant = p_ItemDeplacerAvant;
            if (_oControleur.ItemValide(oAncien_DeplacerAvant_Precedent))
            {
                oAncien_DeplacerAvant_Precedent.ItemSuivant = p_ItemADeplacer;
            }
            p_ItemDeplacerAvant.ItemPrecedent = p_ItemADeplacer;
            if ((object)_oPremierListe == (object)p_ItemDeplacerAvant)
            {
                _oPremierListe = p_ItemADeplacer;
            }

            // The item takes the target's start directly before recalculation. An unforced setting
            // 0 pass then starts from that time and only moves it later.
            p_ItemADeplacer.Tache.Date_Debut_Tache = p_ItemDeplacerAvant.Tache.Date_Debut_Tache;
            // Items are recalculated in chain order: the moved item, then the target now after it,
            // then the former successor left at the old position.
            f_Recalcul_DateDebut(p_ItemADeplacer, false);
            f_Recalcul_DateDebut(p_ItemDeplacerAvant, false);
            f_Recalcul_DateDebut(oAncien_ItemSuivant, false);


            return (true);
        }

        /// <summary>
        /// Inverse la position de 2 tâches
        /// </summary>
        /// <param name="p_ItemPrec"></param>
        /// <param name="p_ItemSuiv"></param>
        /// <returns></returns>
        private bool f_InverserItem(claItemListeTacheRessource p_ItemPrec, claItemListeTacheRessource p_ItemSuiv)
        {
            if ((object)p_ItemPrec == null || p_ItemPrec.EstValide() == false)
            {
                return (false);
            }
            if ((object)p_ItemSuiv == null || p_ItemSuiv.EstValide() == false)
            {
                return (false);
            }

            // Both predecessors are read before either move, because the first move changes the
            // links. Example: in chain A,B,C, swapping B and C moves C after A, giving A,C,B. The
            // second call then asks to move B after B, which f_DeplaceItemApres rejects, so the
            // result stays A,C,B.
            claItemListeTacheRessource l_ItemPrecedentPremier = p_ItemPrec.ItemPrecedent;
            claItemListeTacheRessource l_ItemPrecedentSecond = p_ItemSuiv.ItemPrecedent;

            f_DeplaceItemApres(p_ItemSuiv, l_ItemPrecedentPremier);
            f_DeplaceItemApres(p_ItemPrec, l_ItemPrecedentSecond);



            return (true);
        }

        /// <summary>
        /// Returns null for an unknown index. The index-based overloads leave null handling to the
        /// methods they call.
        /// </summary>
        private claItemListeTacheRessource f_getItemByIndice(long p_lngIndice)
        {
            claItemListeTacheRessource oItemListeTacheRessource;
            oItemListeTacheRessource = null;
            _lstItemTacheRessource.TryGetValue(p_lngIndice, out oItemListeTacheRessource);

            return (oItemListeTacheRessource);
        }

        #region ICollection

        /// <summary>
        /// Ajouter un item dans la liste
        /// </summary>
        /// <param name="p_Item"></param>
        public void Add(claItemListeTacheRessource p_Item)
        {
            // An item without a task is not stored and gets no index. The first item stored into
            // an empty dictionary becomes the head; later ones are stored without being linked
            // into the chain here.
            if (p_Item.Tache != null)
            {
                if (_lstItemTacheRessource.Count == 0)
                {
                    _oPremierListe = p_Item;
                }
                // Keys come from a counter that only grows, so indices are not reused. Example:
                // adding three items gives 0, 1 and 2; after removing 1, the next Add gets 3.
                _lstItemTacheRessource.Add(_lngCompteur, p_Item);
                p_Item.Indice = _lngCompteur;
                _lngCompteur = _lngCompteur + 1;
            }
        }

        /// <summary>
        /// Vider la liste des tâches
        /// </summary>
        public void Clear()
        {
            // Items keep their links and Indice values. The counter is not reset, so keys after
            // Clear continue from the last one given.
            _lstItemTacheRessource.Clear();
            _oPremierListe = null;
        }

        /// <summary>
        /// Indique si un item est dans la liste
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Contains(claItemListeTacheRessource item)
        {
            // ContainsValue scans every value with the dictionary's default value comparison, not
            // the overloaded == operator.
            return (_lstItemTacheRessource.ContainsValue(item));
        }

        /// <summary>
        /// Copier vers un autre tableau
        /// </summary>
        /// <param name="array"></param>
        /// <param name="arrayIndex"></param>
        public void CopyTo(claItemListeTacheRessource[] array, int arrayIndex)
        {
            // Values are copied in dictionary order, not chain order.
            _lstItemTacheRessource.Values.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Nombre d'éléments dans la liste
        /// </summary>
        public int Count { get { return _lstItemTacheRessource.Count; } }

        /// <summary>
        /// Obtenir le format de la liste
        /// </summary>
        public bool IsReadOnly { get { return _blnLectureSeule; } }

        /// <summary>
        /// Removal goes by the item's Indice key through Supprime_Item, which returns false when
        /// that key is not stored.
        /// </summary>
        public bool Remove(claItemListeTacheRessource item)
        {
            return (Supprime_Item(item.Indice));
        }

        /// <summary>
        /// Enumérateur des tâches
        /// </summary>
        /// <returns></returns>
        public IEnumerator<claItemListeTacheRessource> GetEnumerator()
        {
            // Enumeration follows dictionary storage, not the ItemSuivant chain. Walking from
            // Premier gives the planning order instead.
            return _lstItemTacheRessource.Values.GetEnumerator();
        }

        /// <summary>
        /// Enumérateur des tâches
        /// </summary>
        /// <returns></returns>
        public System.Collections.IEnumerator GetEnumerator1()
        {
            return _lstItemTacheRessource.Values.GetEnumerator();
        }

        /// <summary>
        /// Enumérateur des tâches
        /// </summary>
        /// <returns></returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // The non-generic path returns the same values enumerator as the generic one.
            return GetEnumerator1();
        }

        #endregion
    }


    /// <summary>
    /// Défini un item d'une liste de tâche par ressource
    /// </summary>
    public class claItemListeTacheRessource
    {
        /// <summary>
        /// Indice de l'item
        /// </summary>
        private long _lngIndice;

        /// <summary>
        /// Item de la tâche précédente
        /// </summary>
        private claItemListeTacheRessource _oItemPrecedent;

        /// <summary>
        /// item de la tâche suivante
        /// </summary>
        private claItemListeTacheRessource _oItemSuivant;

        /// <summary>
        /// Donnée de a tâche
        /// </summary>
        private claAppGestionTache _oTache;

        /// <summary>
        /// Indique si l'élément doit être mis en évidence
        /// </summary>
        private bool _blnMiseEnEvidence;

        /// <summary>
        /// Couleur de l'élément
        /// </summary>
        private Color _clrCouleur;

        /// <summary>
        /// Modification de tâche précédente
        /// </summary>
        private bool _blnModificationPrecedence;

        /// <summary>
        /// Raised by the ItemPrecedent setter when the reference changes and cleared by
        /// ValideModifications. RecalculTempsReglage reads it.
        /// </summary>
        public bool EstPrecedenceModifiee { get { return (_blnModificationPrecedence); } }


        /// <summary>
        /// Retourner une chaine de caractère résumant l'élément
        /// </summary>
        /// <returns></returns>
        public String ToString()
        {
            // Without a task, only the index is shown.
            if ((_oTache != null))
            {
                return ("Indice : " + _lngIndice + " " + _oTache);
            }
            else
            {
                return ("Indice : " + _lngIndice);
            }
        }

        #region Propriétés


        /// <summary>
        /// Indice de l'item
        /// </summary>
        public long Indice
        {
            get
            {
                return (_lngIndice);
            }
            set
            {
                _lngIndice = value;
            }
        }

        /// <summary>
        /// Setting a different reference, including null, marks the precedence as modified;
        /// assigning the same reference leaves the flag unchanged. Initialise writes the field
        /// directly and does not raise the flag.
        /// </summary>
        public claItemListeTacheRessource ItemPrecedent
        {
            get
            {
                return (_oItemPrecedent);
            }
            set
            {
                if (((object)_oItemPrecedent != (object)value))
                {
                    _oItemPrecedent = value;
                    _blnModificationPrecedence = true;
                }
            }
        }


        /// <summary>
        /// Item de la tâche suivante
        /// </summary>
        public claItemListeTacheRessource ItemSuivant
        {
            get
            {
                return (_oItemSuivant);
            }
            set
            {
                // Unlike ItemPrecedent, this setter raises no flag.
                _oItemSuivant = value;
            }
        }

        /// <summary>
        /// Donnée de a tâche
        /// </summary>
        public claAppGestionTache Tache
        {
            get
            {
                return (_oTache);
            }
            set
            {
                _oTache = value;
            }
        }

        /// <summary>
        /// Indique si l'élément doit être mis en évidence
        /// </summary>
        public bool EstMisEnEvidence
        {
            get
            {
                return (_blnMiseEnEvidence);
            }
            set
            {
                _blnMiseEnEvidence = value;
            }
        }

        /// <summary>
        /// Couleur de l'élément
        /// </summary>
        public Color Couleur
        {
            get
            {
                return (_clrCouleur);
            }
            set
            {
                _clrCouleur = value;
            }
        }

        #endregion

        #region Opérateurs

        /// <summary>
        /// Non-null items are equal when their Indice values match, even if they are different
        /// objects, and two null references are equal. Example: two freshly built items both hold
        /// -1 and compare equal.
        /// </summary>
        public static bool operator ==(claItemListeTacheRessource p_x, claItemListeTacheRessource p_y)
        {
            if (((object)p_x != null) && ((object)p_y != null))
            {
                return (p_x.Indice == p_y.Indice);
            }
            else if ((object)p_x == null && (object)p_y == null)
            {
                return (true);
            }
            else
            {
                return (false);
            }
        }

        /// <summary>
        /// The exact negation of ==. The chain code that needs identity casts to object to bypass
        /// these operators.
        /// </summary>
        public static bool operator !=(claItemListeTacheRessource p_x, claItemListeTacheRessource p_y)
        {
            if (((object)p_x != null) && ((object)p_y != null))
            {
                return (p_x.Indice != p_y.Indice);
            }
            else if ((object)p_x == null && (object)p_y == null)
            {
                return (false);
            }
            else
            {
                return (true);
            }
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Constructeur
        /// </summary>
        public claItemListeTacheRessource()
        {
            // -1 marks an item not yet indexed. EstValide treats such an item as invalid until Add
            // replaces the value.
            _lngIndice = -1;
            _oItemPrecedent = null;
            _oItemSuivant = null;
            _blnMiseEnEvidence = false;
            _clrCouleur = Color.White;
            _oTache = null;
            _blnModificationPrecedence = false;
        }

        /// <summary>
        /// Initier la valeur de l'élément
        /// </summary>
        /// <param name="p_lngIndice">Indice de l'élément</param>
        /// <param name="p_oTache">Donnée de la tâche</param>
        /// <param name="p_ItemPrecdent">Tâche précédente</param>
        public void Initialise(long p_lngIndice, claAppGestionTache p_oTache, claItemListeTacheRessource p_ItemPrecdent)
        {
            // The predecessor is written to the field, bypassing the setter. The precedence flag
            // is not raised, and the predecessor's ItemSuivant is not updated.
            _lngIndice = p_lngIndice;
            _oTache = p_oTache;
            _oItemPrecedent = p_ItemPrecdent;
        }

        /// <summary>
        /// Indiquer si l'élément est le dernier élément
        /// </summary>
        /// <returns></returns>
        public bool EstDernier()
        {
            // Checks only this item's link, not whether the item is stored in a list.
            return ((object)_oItemSuivant == null);
        }

        /// <summary>
        /// Indiquer si l'élément est le premier élément
        /// </summary>
        /// <returns></returns>
        public bool EstPremier()
        {
            return ((object)_oItemPrecedent == null);
        }

        /// <summary>
        /// Indiquer si l'élément est valide
        /// </summary>
        /// <returns></returns>
        public bool EstValide()
        {
            // Valid means indexed (not -1) and holding a task. The insert and move methods reject
            // items that fail this test.
            return (_lngIndice != -1 && _oTache != null);

        }

        /// <summary>
        /// Clears the precedence flag, so RecalculTempsReglage skips the item until its predecessor
        /// changes again.
        /// </summary>
        public void ValideModifications()
        {
            _blnModificationPrecedence = false;
        }

        #endregion
    }
}
