/*
 * Keeps, for one resource at a time, two ordered lists of task items, one for planned tasks and
 * one for tasks still to plan, and moves tasks within and between them. Changer_Ressource fills
 * both lists, and the Bascule_Item, Remonter and Descendre methods toggle a task's planned state
 * or reorder it by item index. The Deplacement methods drive group drags through the shared move
 * controller: each task is queued with Add_Tache_Deplacement at a target a few seconds apart, then
 * Action_Deplacement runs from an anchor date, the history group is validated and the queued
 * resources are cleared. The ids the planning records as changed then go into _lstTachesModifiees,
 * which ClearModifications later validates item by item. The constructor hooks the controller's
 * start and refresh events, which rebuild the list of modified task objects.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using CalreVo.Kernel;
using System.Data;

namespace DirectPlanning.WinLayer
{
    class claControleurOrdonnancement
    {
        /// <summary>
        /// Supplies the localized texts for the confirmation prompt and is passed on to the
        /// resource object.
        /// </summary>
        private claBag _oBag;

        /// <summary>
        /// Source of every task load (Factory_Tache), of the set of changed tasks (ColModifTache)
        /// and of the registry options read in the constructor.
        /// </summary>
        private DirectPlanning.AppLayer.ClaAppPlanning _oPlanning;
        /// <summary>
        /// Only read in Clear, where it is switched off if it is set.
        /// </summary>
        private VelneTro.AppLayer.claAppEvidence _oEvidence;



        /// <summary>
        /// Items of planned tasks, in display order; FindTache searches this list first.
        /// </summary>
        private claListeTacheRessource _lstTachesResource;
        /// <summary>
        /// Items of tasks not yet planned; an item moves between this list and the planned one when
        /// its task is toggled.
        /// </summary>
        private claListeTacheRessource _lstTachesResourceAPlanifier;
        private List<long> _lstIdTaches;
        /// <summary>
        /// Holds the last view loaded by Changer_Ressource, which is the one fetched with the true
        /// argument.
        /// </summary>
        private DataView _dvTaches;
        /// <summary>
        /// Replaced through claAppGestionRessource.Factory in Changer_Ressource; released in the
        /// finalizer.
        /// </summary>
        private claAppGestionRessource _oclaRessource;
        /// <summary>
        /// Ids of changed tasks. AddModification adds an id only once, while the Deplacement
        /// methods empty the list first and then copy every id in ColModifTache into it.
        /// </summary>
        List<long> _lstTachesModifiees;

        /// <summary>
        /// Supplied by the caller and shared with it; its three events are hooked in the
        /// constructor and unhooked in the finalizer.
        /// </summary>
        private claControleurDeplacement _octrlDeplacement;
        /// <summary>
        /// Null until the controller's first start event; that event sets an empty list and each
        /// refresh event replaces it with the tasks loaded from ColModifTache.
        /// </summary>
        private List<claAppGestionTache> _liste_Taches_Modifiees;

        Stopwatch w_stopDeplacement = new Stopwatch();

        #region "Propriétés"

        public List<long> ListeIdentifiantTaches { get { return _lstIdTaches; } }
        public claListeTacheRessource ListeTaches { get { return _lstTachesResource; } }
        public DataView Taches_View { get { return _dvTaches; } }
        public claControleurDeplacement Controleur_Deplacement { get { return _octrlDeplacement; } }

        #endregion

        /// <summary>
        /// Both lists get the same snap type and limit. The type is RIEN unless help mode is on in
        /// the registry. Within help mode, left snapping is checked before right, so left wins when
        /// both flags are set. TypeLimite is set only when a side is chosen. The handlers are
        /// attached last, once both lists exist.
        /// </summary>
        public claControleurOrdonnancement(claBag p_oBag, DirectPlanning.AppLayer.ClaAppPlanning p_oPlanning, claControleurDeplacement p_oDeplacement)
        {

            this._oBag = p_oBag;
            this._oPlanning = p_oPlanning;

            _lstTachesResource = new claListeTacheRessource(_oPlanning, this);
            _lstTachesResourceAPlanifier = new claListeTacheRessource(_oPlanning, this);
            _lstTachesModifiees = new List<long>();
            _oclaRessource = new claAppGestionRessource(this._oBag, this._oPlanning);

            _octrlDeplacement = p_oDeplacement;



            _lstTachesResource.TypeCalage = (short)enumTypeCalage.RIEN;
            _lstTachesResourceAPlanifier.TypeCalage = (short)enumTypeCalage.RIEN;

            if (_oPlanning.SysRegistre.Mode_Aide_Planification)
            {
                if (_oPlanning.SysRegistre.Mode_Calage_Gauche)
                {
                    _lstTachesResource.TypeCalage = (short)enumTypeCalage.GAUCHE;
                    _lstTachesResourceAPlanifier.TypeCalage = (short)enumTypeCalage.GAUCHE;
                    _lstTachesResource.TypeLimite = (short)_oPlanning.SysRegistre.Option_Calage_Gauche;
                    _lstTachesResourceAPlanifier.TypeLimite = (short)_oPlanning.SysRegistre.Option_Calage_Gauche;
                }
                else if (_oPlanning.SysRegistre.Mode_Calage_Droite)
                {
                    _lstTachesResource.TypeCalage = (short)enumTypeCalage.DROITE;
                    _lstTachesResourceAPlanifier.TypeCalage = (short)enumTypeCalage.DROITE;
                    _lstTachesResource.TypeLimite = (short)_oPlanning.SysRegistre.Option_Calage_Droite;
                    _lstTachesResourceAPlanifier.TypeLimite = (short)_oPlanning.SysRegistre.Option_Calage_Droite;
                }
            }

            _octrlDeplacement.Deplacement_Taches_Commencer += new claControleurDeplacement.Deplacement_Taches_CommencerEventHandler(f_Commencer_Deplacement);

            _octrlDeplacement.Deplacement_Taches_Rafraichir_Taches += new claControleurDeplacement.Deplacement_Taches_Rafraichir_TachesEventHandler(f_Actualise_Taches);

            _octrlDeplacement.Deplacement_Taches_Terminer += new claControleurDeplacement.Deplacement_Taches_TerminerEventHandler(f_Terminer_Deplacement);
        }

        /// <summary>
        /// Runs when the object is garbage collected: it releases the resource data and detaches
        /// the three handlers from the move controller.
        /// </summary>
        ~claControleurOrdonnancement()
        {
            _oclaRessource.Decharger();

            _oclaRessource = null;
            _lstTachesResource = null;

            _octrlDeplacement.Deplacement_Taches_Commencer -= f_Commencer_Deplacement;
            _octrlDeplacement.Deplacement_Taches_Rafraichir_Taches -= f_Actualise_Taches;
            _octrlDeplacement.Deplacement_Taches_Terminer -= f_Terminer_Deplacement;
        }
        /// <summary>
        /// Looks in the planned list first and then in the list to plan. It returns null when
        /// neither list holds the id.
        /// </summary>
        private claItemListeTacheRessource FindTache(long p_lngIdTache)
        {
            claItemListeTacheRessource oItem = _lstTachesResource.FindByIdentifiant(p_lngIdTache);
            if (oItem == null)
                oItem = _lstTachesResourceAPlanifier.FindByIdentifiant(p_lngIdTache);
            return oItem;
        }



        /// <summary>
        /// Valide les derniers modifications des tâches
        /// </summary>
        public void ClearModifications()
        {
            // An id whose item is no longer in either list is skipped. The whole id list is
            // emptied afterwards, found or not.
            claItemListeTacheRessource oItem;
            foreach (long lngElement in _lstTachesModifiees)
            {
                oItem = FindTache(lngElement);
                if (oItem != null)
                    oItem.ValideModifications();
            }
            _lstTachesModifiees.Clear();
        }
        /// <summary>
        /// Keeps each id once, in the order it was first added.
        /// </summary>
        protected internal void AddModification(long p_lngIdTache)
        {
            if (!_lstTachesModifiees.Contains(p_lngIdTache))
            {
                _lstTachesModifiees.Add(p_lngIdTache);
            }
        }
        /// <summary>
        /// Indique si on peut modifier cette tache
        /// </summary>
        /// <param name="p_Item"></param>
        /// <returns></returns>
        public bool ItemValide(claItemListeTacheRessource p_Item)
        {
            // False for a null item or for one whose EstValide returns false; ControleReportTaches
            // relies on this to reject ids that are not found.
            if (p_Item == null)
                return false;
            if (!p_Item.EstValide())
                return false;
            return true;
        }
        /// <summary>
        /// An id found in neither list gives a null item, so the check returns false.
        /// </summary>
        public bool ControleReportTaches(long p_lngItem, DateTime p_dteReport)
        {
            var oTache = FindTache(p_lngItem);
            return ControleReportTaches(oTache, p_dteReport);
        }
        /// <summary>
        /// Controle si la date donnée convient pour reporter la tache donnée
        /// </summary>
        public bool ControleReportTaches(claItemListeTacheRessource p_Item, DateTime p_dteReport)
        {
            // The task checks the date against its preceding tasks; the second argument is passed
            // as null.
            if (this.ItemValide(p_Item))
            {
                return p_Item.Tache.TestReportTachePrecedentes(p_dteReport, null);
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Returns the list kept by the move-controller events, so it is null before the first
        /// start event.
        /// </summary>
        public List<claAppGestionTache> getListeTacheModifiees()
        {
            return _liste_Taches_Modifiees;
        }
        public claAppGestionTache getTache(long p_lngIdTache)
        {
            claItemListeTacheRessource oItem = null;
            // On cherche l'élément correspondant à ce numéro
            oItem = FindTache(p_lngIdTache);
            if (oItem != null)
            {
                return oItem.Tache;
            }
            return null;
        }
        /// <summary>
        /// Loads the task, registers the pair of source and destination resources with the
        /// controller and queues the task with index -1 and its current start. If the task cannot
        /// be loaded, nothing is queued and the method still returns true. Only an exception gives
        /// false.
        /// </summary>
        public bool Add_Tache_Deplacement(DateTime p_dteDest, long p_IdTache, bool p_blnBascule, string p_strRessourceDest)
        {
            claAppGestionTache w_oTache = null;
            try
            {
                if (_oPlanning.Factory_Tache(p_IdTache, ref w_oTache, true))
                {

                    sDeplacement w_oResSrc = _octrlDeplacement.Ajout_Ressource_Deplacement(w_oTache.Code_Ressource, p_strRessourceDest);
                    // Both branches pass the same arguments except the toggle flag, which matches
                    // p_blnBascule.
                    if (p_blnBascule)
                    {
                        _octrlDeplacement.Ajout_Tache_Ressource(w_oResSrc, p_dteDest, p_IdTache, -1, true, w_oTache.Date_Debut_Tache);
                    }
                    else
                    {
                        _octrlDeplacement.Ajout_Tache_Ressource(w_oResSrc, p_dteDest, p_IdTache, -1, false, w_oTache.Date_Debut_Tache);
                    }

                }
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Places the tasks just before the destination's end on p_strRessourceDest. Example: with
        /// 3 ids, one of them the destination, ending at 10:00:00, the other two are queued at
        /// 09:58:57 and 09:58:58, and the anchor is 09:58:57. The counter only drops for tasks
        /// other than the destination. If the destination cannot be loaded, nothing moves and true
        /// is still returned.
        /// </summary>
        public bool Deplacement_Tache_Apres(long p_idTacheDest, string p_strRessourceDest, List<long> p_lstTaches)
        {
            claAppGestionTache w_oTacheDestination = null;
            // Emptied first, so afterwards the list holds only what this move changed.
            _lstTachesModifiees.Clear();

            // Recupération de la tâche de destination
            if (_oPlanning.Factory_Tache(p_idTacheDest, ref w_oTacheDestination, true))
            {
                int w_nbSecondeDecale = p_lstTaches.Count;
                // On a la destination, On boucle sur les élément à déplacer
                foreach (long w_IdTache in p_lstTaches)
                {
                    if (w_IdTache != p_idTacheDest)
                    {
                        DateTime w_Destination = w_oTacheDestination.Date_Fin_Tache.AddMinutes(-1).AddSeconds(-w_nbSecondeDecale);
                        Add_Tache_Deplacement(w_Destination, w_IdTache, false, p_strRessourceDest);


                        w_nbSecondeDecale--;
                    }
                }
                DateTime w_dest = w_oTacheDestination.Date_Fin_Tache.AddMinutes(-1).AddSeconds(-p_lstTaches.Count);

                _octrlDeplacement.ActiveMAJTachesXGantt = true;
                // The first id of the list, cast to int, is passed to the controller together with
                // the anchor date.
                _octrlDeplacement.Action_Deplacement(true, w_dest, false, (int)p_lstTaches[0], false, false);

                _octrlDeplacement.ActiveMAJTachesXGantt = true;
                // Copies every id currently in ColModifTache, without removing duplicates.
                foreach (claModifTache lstModifTask in _oPlanning.ColModifTache.Values)
                {
                    _lstTachesModifiees.Add(lstModifTask.Id_Tache);
                }

                // Records the move as one history group, together with the Gantt's left date and
                // its current selection.
                _oPlanning.Historique.Valider_Groupe(_octrlDeplacement.Gantt.GetDateGauche(), _octrlDeplacement.Gantt.GetListeTacheSelectionnee());
                // Empties the controller's queued resources so the next move starts with none.
                _octrlDeplacement.tabRessourcesDeplacement.Clear();



            }

            return true;
        }
        /// <summary>
        /// With -1, each task is queued at its own start and the anchor is the earliest of those
        /// starts, since GetMinDate starts from DateTime.MaxValue. Otherwise the tasks go just
        /// before the destination's start. The move, history and collection steps below run in both
        /// cases.
        /// </summary>
        public bool Deplacement_Tache_Avant(long p_IdTacheDest, string p_strRessourceDest, List<long> p_lstTaches)
        {

            claAppGestionTache w_oTacheDestination = null;
            DateTime w_dtDestination = System.DateTime.MaxValue;
            _lstTachesModifiees.Clear();

            if (p_IdTacheDest == -1)
            {
                // On a la destination, On boucle sur les élément à déplacer
                foreach (long w_lngIdTache in p_lstTaches)
                {
                    // Recupération de la tâche de destination                    
                    if (_oPlanning.Factory_Tache(w_lngIdTache, ref w_oTacheDestination, true))
                    {
                        Add_Tache_Deplacement(w_oTacheDestination.Date_Debut_Tache, w_lngIdTache, false, p_strRessourceDest);
                        w_dtDestination = DateTimeTools.GetMinDate(w_dtDestination, w_oTacheDestination.Date_Debut_Tache);

                    }
                }
            }
            else
            {
                // Recupération de la tâche de destination
                if (_oPlanning.Factory_Tache(p_IdTacheDest, ref w_oTacheDestination, true))
                {
                    // The offset rises for every id, the destination included, but the destination
                    // itself is not queued. Example: 3 ids, the last being the destination
                    // starting at 08:00:00; the others are queued at 07:59:56 and 07:59:57, and
                    // the anchor is 07:59:56.
                    int w_nbSecondeDecale = -(p_lstTaches.Count + 1);
                    // On a la destination, On boucle sur les élément à déplacer
                    foreach (long w_IdTache in p_lstTaches)
                    {
                        if (w_IdTache != p_IdTacheDest)
                        {
                            Add_Tache_Deplacement(w_oTacheDestination.Date_Debut_Tache.AddSeconds(w_nbSecondeDecale), w_IdTache, false, p_strRessourceDest);
                        }
                        w_nbSecondeDecale++;
                    }
                    // Cette date est fausse si les tâches ont des durées différentes mais cela n'est pas grave pour le moment, elle n'ont normalement pas la meme durée
                    w_dtDestination = w_oTacheDestination.Date_Debut_Tache.AddSeconds(-(p_lstTaches.Count + 1));
                }
            }
            _octrlDeplacement.ActiveMAJTachesXGantt = true;

            // This runs even when no task could be loaded. Under -1 the anchor then stays
            // DateTime.MaxValue.
            _octrlDeplacement.Action_Deplacement(true, w_dtDestination, false, (int)(p_lstTaches[0]), false, false);

            _octrlDeplacement.ActiveMAJTachesXGantt = true;
            foreach (claModifTache lstModifTask in _oPlanning.ColModifTache.Values)
            {
                _lstTachesModifiees.Add(lstModifTask.Id_Tache);
            }


            _oPlanning.Historique.Valider_Groupe(_octrlDeplacement.Gantt.GetDateGauche(), _octrlDeplacement.Gantt.GetListeTacheSelectionnee());

            _octrlDeplacement.tabRessourcesDeplacement.Clear();

            return true;

        }

        /// <summary>
        /// Toggles the planned state of the dragged tasks and places them after the destination. An
        /// empty or null list returns false before anything is changed. Exceptions from the move
        /// are shown in a message box; after the confirmation, the method always ends with true.
        /// </summary>
        public bool Deplacement_Bascule_Tache_Apres(long p_idTacheDest, string p_strRessourceDest, List<long> p_lstTaches)
        {
            claAppGestionTache w_oTacheDestination = null;
            DateTime w_dtDestination = System.DateTime.MaxValue;
            bool w_blnDeplanificationContrainte = false;

            _lstTachesModifiees.Clear();
            if (p_lstTaches == null || p_lstTaches.Count == 0)
            {
                return false;
            }

            // The check is true when any loaded task has started. The flag holds Est_Planifier of
            // the last task examined before the loop stopped. When that task is planned, the user
            // must confirm with Yes; No returns false with nothing moved.
            if (f_Controle_Tache_Commencee_Terminee(p_lstTaches, ref w_blnDeplanificationContrainte))
            {
                if (w_blnDeplanificationContrainte)
                {
                    string w_strTmp = string.Empty;
                    w_strTmp = _oBag.Local.GetText(Asy.Id_Res, "_#3828");
                    w_strTmp += Environment.NewLine + _oBag.Local.GetText(Asy.Id_Res, "_#3604");
                    DialogResult w_DialResult = MessageBox.Show(_octrlDeplacement.Formulaire_Appelant, w_strTmp, "DirectPlanning 4", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (w_DialResult == DialogResult.No) return false;
                }
            }

            // Reset here because the check above reused the same variable for its loads.
            w_oTacheDestination = null;

            // -1 means there is no destination task: each task is queued at its own start taken to
            // the minute (07:59:59, where a move left a task of 08:00, is 08:00), the anchor being the
            // earliest. Action_Deplacement places a group N..1 seconds before its anchor, so a start
            // that kept those seconds lost more at each move.
            if (p_idTacheDest == -1)
            {
                // On a la destination, On boucle sur les élément à déplacer
                foreach (long w_lngIdTache in p_lstTaches)
                {
                    // Recupération de la tâche de destination                    
                    if (_oPlanning.Factory_Tache(w_lngIdTache, ref w_oTacheDestination, true))
                    {
                        // Rounds the start up to the next whole minute; the modulo keeps an exact
                        // minute unchanged. Example: second 30 adds 30, so 08:00:30 becomes
                        // 08:01:00, while 08:00:00 adds (60-0)%60 = 0.
                        DateTime w_dteDebut = w_oTacheDestination.Date_Debut_Tache.AddSeconds((60 - w_oTacheDestination.Date_Debut_Tache.Second) % 60);
                        Add_Tache_Deplacement(w_dteDebut, w_lngIdTache, true, p_strRessourceDest);
                        w_dtDestination = DateTimeTools.GetMinDate(w_dtDestination, w_dteDebut);

                    }
                }
            }
            else
            {
                // Recupération de la tâche de destination
                if (_oPlanning.Factory_Tache(p_idTacheDest, ref w_oTacheDestination, true))
                {
                    // Every id is queued, the destination included, ending 1 second before the
                    // destination's end. Example: 2 ids and an end of 12:00:00 give 11:59:58 and
                    // 11:59:59, and the anchor is 11:59:58.
                    int w_nbSecondeDecale = p_lstTaches.Count;
                    // On a la destination, On boucle sur les élément à déplacer
                    foreach (long w_lngIdTache in p_lstTaches)
                    {
                        Add_Tache_Deplacement(w_oTacheDestination.Date_Fin_Tache.AddSeconds(-w_nbSecondeDecale), w_lngIdTache, true, p_strRessourceDest);
                        w_nbSecondeDecale--;
                    }
                    // Cette date est fausse si les tâches ont des durées différentes mais cela n'est pas grave pour le moment, elle n'ont normalement pas la meme durée
                    w_dtDestination = w_oTacheDestination.Date_Fin_Tache.AddSeconds(-p_lstTaches.Count);
                }
            }
            // A failure in the move is shown to the user rather than thrown. The changed ids below
            // are still collected.
            try
            {
                _octrlDeplacement.ActiveMAJTachesXGantt = true;
                _octrlDeplacement.Action_Deplacement(true, w_dtDestination, false, (int)(p_lstTaches[0]), false, false);

                _octrlDeplacement.ActiveMAJTachesXGantt = true;

                _oPlanning.Historique.Valider_Groupe(_octrlDeplacement.Gantt.GetDateGauche(), _octrlDeplacement.Gantt.GetListeTacheSelectionnee());
                _octrlDeplacement.tabRessourcesDeplacement.Clear();
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message);
            }
            // Runs after the try, so it runs whether the move succeeded or not.
            foreach (claModifTache lstModifTask in _oPlanning.ColModifTache.Values)
            {
                _lstTachesModifiees.Add(lstModifTask.Id_Tache);
            }

            return true;
        }

        /// <summary>
        /// Mirror of Deplacement_Bascule_Tache_Apres, without the empty-list guard or the
        /// started-task prompt. With -1, each task is queued at its own end and the anchor is the
        /// earliest end. Otherwise every id goes just before the destination's start. Example: 3
        /// ids and a start of 14:00:00 give 13:59:57, 13:59:58 and 13:59:59, and the anchor is
        /// 13:59:57.
        /// </summary>
        public bool Deplacement_Bascule_Tache_Avant(long p_IdTacheDest, string p_strRessourceDest, List<long> p_lstTaches)
        {
            claAppGestionTache w_oTacheDestination = null;
            DateTime w_dtDestination = System.DateTime.MaxValue;
            _lstTachesModifiees.Clear();

            if (p_IdTacheDest == -1)
            {
                // On a la destination, On boucle sur les élément à déplacer
                foreach (long w_lngIdTache in p_lstTaches)
                {
                    // Recupération de la tâche de destination                    
                    if (_oPlanning.Factory_Tache(w_lngIdTache, ref w_oTacheDestination, true))
                    {
                        Add_Tache_Deplacement(w_oTacheDestination.Date_Fin_Tache, w_lngIdTache, true, p_strRessourceDest);
                        w_dtDestination = DateTimeTools.GetMinDate(w_dtDestination, w_oTacheDestination.Date_Fin_Tache);

                    }
                }
            }
            else
            {
                // Recupération de la tâche de destination
                if (_oPlanning.Factory_Tache(p_IdTacheDest, ref w_oTacheDestination, true))
                {
                    int w_nbSecondeDecale = p_lstTaches.Count;
                    // On a la destination, On boucle sur les élément à déplacer
                    foreach (long w_lngIdTache in p_lstTaches)
                    {
                        Add_Tache_Deplacement(w_oTacheDestination.Date_Debut_Tache.AddSeconds(-w_nbSecondeDecale), w_lngIdTache, true, p_strRessourceDest);
                        w_nbSecondeDecale--;
                    }
                    // Cette date est fausse si les tâches ont des durées différentes mais cela n'est pas grave pour le moment, elle n'ont normalement pas la meme durée
                    w_dtDestination = w_oTacheDestination.Date_Debut_Tache.AddSeconds(-p_lstTaches.Count);
                }
            }
            try
            {
                _octrlDeplacement.ActiveMAJTachesXGantt = true;
                _octrlDeplacement.Action_Deplacement(true, w_dtDestination, false, (int)(p_lstTaches[0]), false, false);

                _octrlDeplacement.ActiveMAJTachesXGantt = true;

                _oPlanning.Historique.Valider_Groupe(_octrlDeplacement.Gantt.GetDateGauche(), _octrlDeplacement.Gantt.GetListeTacheSelectionnee());
                _octrlDeplacement.tabRessourcesDeplacement.Clear();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            foreach (claModifTache lstModifTask in _oPlanning.ColModifTache.Values)
            {
                _lstTachesModifiees.Add(lstModifTask.Id_Tache);
            }

            return true;
        }
        /// <summary>
        /// Toggles the task's planned state, saves it only if Valider succeeds, and records its id
        /// in every case. It then moves the item into the list of its new state, after the
        /// destination or, with -1, at a place chosen by its start date. The state change is
        /// already saved before the destination checks below can return false. An exception is
        /// shown and gives true.
        /// </summary>
        public bool Bascule_Item_Apres(long p_IdTacheSrc, long p_IdTacheDest)
        {
            claItemListeTacheRessource w_oTacheBasculer;

            w_oTacheBasculer = FindTache(p_IdTacheSrc);

            try
            {
                if (w_oTacheBasculer == null)
                    return false;

                if (w_oTacheBasculer.Tache.Est_Planifier)
                    w_oTacheBasculer.Tache.Non_Planifier();
                else
                    w_oTacheBasculer.Tache.Planifier();

                int w_ErreurValidation = -1;

                if (w_oTacheBasculer.Tache.Valider(ref w_ErreurValidation))
                {
                    w_oTacheBasculer.Tache.EnregistrerFull();
                }

                AddModification(w_oTacheBasculer.Tache.Identifiant);

                // The destination must end up in the same family as the toggled task; otherwise
                // false is returned and the item stays in its old list.
                if (p_IdTacheDest != -1)
                {
                    claItemListeTacheRessource w_oTacheDestination;

                    w_oTacheDestination = FindTache(p_IdTacheDest);
                    if (w_oTacheDestination == null)
                        return false;

                    // on ne peut basculer que la meme famille, une planifiée une non planifiée
                    if (w_oTacheDestination.Tache.Est_Planifier != w_oTacheBasculer.Tache.Est_Planifier)
                        return false;

                    // Added to the new list before it is removed from the old one, then placed
                    // after the destination.
                    if (w_oTacheBasculer.Tache.Est_Planifier)
                    {
                        _lstTachesResource.Add(w_oTacheBasculer);
                        _lstTachesResourceAPlanifier.Remove(w_oTacheBasculer);
                        return _lstTachesResource.Deplace_Item_Apres(w_oTacheBasculer, w_oTacheDestination);
                    }
                    else
                    {
                        _lstTachesResourceAPlanifier.Add(w_oTacheBasculer);
                        _lstTachesResource.Remove(w_oTacheBasculer);
                        return _lstTachesResourceAPlanifier.Deplace_Item_Apres(w_oTacheBasculer, w_oTacheDestination);
                    }
                }
                else
                {
                    if (w_oTacheBasculer.Tache.Est_Planifier)
                    {
                        _lstTachesResource.Add(w_oTacheBasculer);
                        _lstTachesResourceAPlanifier.Remove(w_oTacheBasculer);
                        bool w_ReturnPostion = false;
                        // With a true flag the task starts inside the found item's span and is
                        // moved after it. With a false flag the found item ended earlier, and the
                        // task is inserted after it. With no match it goes first.
                        claItemListeTacheRessource w_item = f_Find_Item_byDate(_lstTachesResource, w_oTacheBasculer.Tache.Date_Debut_Tache, ref w_ReturnPostion);
                        if (w_item != null)
                        {
                            if (w_ReturnPostion)
                            {
                                return _lstTachesResource.Deplace_Item_Apres(w_oTacheBasculer, w_item);
                            }
                            else
                            {
                                return _lstTachesResource.Insert_Item_Apres(w_oTacheBasculer, w_item);
                            }
                        }
                        else
                        {
                            return _lstTachesResource.Deplace_Item_Premiere_Position(w_oTacheBasculer);
                        }
                    }
                    else
                    {
                        _lstTachesResourceAPlanifier.Add(w_oTacheBasculer);
                        _lstTachesResource.Remove(w_oTacheBasculer);
                        bool w_ReturnPostion = false;
                        claItemListeTacheRessource w_item = f_Find_Item_byDate(_lstTachesResourceAPlanifier, w_oTacheBasculer.Tache.Date_Debut_Tache, ref w_ReturnPostion);
                        if (w_item != null)
                        {
                            if (w_ReturnPostion)
                            {
                                return _lstTachesResourceAPlanifier.Deplace_Item_Apres(w_oTacheBasculer, w_item);
                            }
                            else
                            {
                                return _lstTachesResourceAPlanifier.Insert_Item_Apres(w_oTacheBasculer, w_item);
                            }
                        }
                        else
                        {
                            return _lstTachesResourceAPlanifier.Deplace_Item_Premiere_Position(w_oTacheBasculer);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return true;
            }
        }
        /// <summary>
        /// Recherche la tache la plus proche par date de la tache (en dehors ou au milieu)
        /// </summary>
        /// <param name="p_lstSource">La liste d'élements à rechercher</param>
        /// <param name="p_dteDate">La date</param>
        /// <param name="p_blnReturnInFollow">Si p_blnReturnInFollow est a true c'est que l'on a pas trouvé une tâche dans laquelle insérer cette tâche, on renvoit donc la premiere tâche qui suit</param>
        /// <returns></returns>
        private claItemListeTacheRessource f_Find_Item_byDate(claListeTacheRessource p_lstSource, DateTime p_dteDate, ref bool p_blnReturnInFollow)
        {
            // Walks the list in order and stops at the first item that either covers the date
            // (flag true) or ends before it (flag false). Example with items A 08:00–09:00 then B
            // 10:00–11:00: 08:30 gives A with true, and 10:30 also gives A, with false, because A
            // is checked first. It returns null on an empty list or when every item ends after the
            // date without covering it.
            claItemListeTacheRessource w_item = null;
            p_blnReturnInFollow = false;
            foreach (claItemListeTacheRessource w_current in p_lstSource)
            {
                if (w_current.Tache.Date_Debut_Tache <= p_dteDate && w_current.Tache.Date_Fin_Tache >= p_dteDate)
                {
                    w_item = w_current;
                    p_blnReturnInFollow = true;
                    break;
                }
                else
                {
                    if (w_current.Tache.Date_Fin_Tache < p_dteDate)
                    {
                        w_item = w_current;
                        break;
                    }
                }
            }
            return w_item;
        }

        /// <summary>
        /// Same toggle, save and record steps as Bascule_Item_Apres, but it has no exception
        /// handler and places the item before the destination.
        /// </summary>
        public bool Bascule_Item_Avant(long p_IdTacheSrc, long p_IdTacheDest)
        {
            claItemListeTacheRessource w_oTacheBasculer;
            w_oTacheBasculer = FindTache(p_IdTacheSrc);
            if (w_oTacheBasculer == null)
                return false;

            if (w_oTacheBasculer.Tache.Est_Planifier)
                w_oTacheBasculer.Tache.Non_Planifier();
            else
                w_oTacheBasculer.Tache.Planifier();

            int w_ErreurValidation = -1;

            if (w_oTacheBasculer.Tache.Valider(ref w_ErreurValidation))
            {
                w_oTacheBasculer.Tache.EnregistrerFull();
            }

            AddModification(w_oTacheBasculer.Tache.Identifiant);

            // With -1, or when the destination is already first in the list of the task's new
            // state, the task is moved to first position.
            bool w_blnIsPremier = false;
            if (w_oTacheBasculer.Tache.Est_Planifier)
            {
                if (_lstTachesResource.Premier != null)
                {
                    if (_lstTachesResource.Premier.Tache.Identifiant == p_IdTacheDest)
                    {
                        w_blnIsPremier = true;
                    }
                }
            }
            else
            {
                if (_lstTachesResourceAPlanifier.Premier != null)
                {
                    if (_lstTachesResourceAPlanifier.Premier.Tache.Identifiant == p_IdTacheDest)
                    {
                        w_blnIsPremier = true;
                    }
                }
            }

            if (p_IdTacheDest != -1 && !w_blnIsPremier)
            {
                claItemListeTacheRessource w_oTacheDestination;

                w_oTacheDestination = FindTache(p_IdTacheDest);
                if (w_oTacheDestination == null)
                    return false;

                // on ne peut basculer que la meme famille, une planifiée une non planifiée
                if (w_oTacheDestination.Tache.Est_Planifier != w_oTacheBasculer.Tache.Est_Planifier)
                    return false;

                if (w_oTacheBasculer.Tache.Est_Planifier)
                {
                    _lstTachesResource.Add(w_oTacheBasculer);
                    _lstTachesResourceAPlanifier.Remove(w_oTacheBasculer);
                    return _lstTachesResource.Deplace_Item_Avant(w_oTacheBasculer, w_oTacheDestination);
                }
                else
                {
                    _lstTachesResourceAPlanifier.Add(w_oTacheBasculer);
                    _lstTachesResource.Remove(w_oTacheBasculer);
                    return _lstTachesResourceAPlanifier.Deplace_Item_Avant(w_oTacheBasculer, w_oTacheDestination);
                }
            }
            else
            {
                if (w_oTacheBasculer.Tache.Est_Planifier)
                {
                    _lstTachesResource.Add(w_oTacheBasculer);
                    _lstTachesResourceAPlanifier.Remove(w_oTacheBasculer);
                    return _lstTachesResource.Deplace_Item_Premiere_Position(w_oTacheBasculer);
                }
                else
                {
                    _lstTachesResourceAPlanifier.Add(w_oTacheBasculer);
                    _lstTachesResource.Remove(w_oTacheBasculer);
                    return _lstTachesResourceAPlanifier.Deplace_Item_Premiere_Position(w_oTacheBasculer);
                }
            }
        }
        /// <summary>
        /// Swaps the item with the one after it, using that item's index in the list of its family.
        /// It does nothing for the last item.
        /// </summary>
        public void DescendreTache(claItemListeTacheRessource p_itemTache)
        {
            claItemListeTacheRessource w_oTache = p_itemTache;
            if (w_oTache.ItemSuivant != null)
            {
                claItemListeTacheRessource w_oTacheSuivant = w_oTache.ItemSuivant;

                if (w_oTache.Tache.Est_Planifier)
                {
                    _lstTachesResource.Deplace_Item_Apres(w_oTache, w_oTacheSuivant.Indice);
                }
                else
                {
                    _lstTachesResourceAPlanifier.Deplace_Item_Apres(w_oTache, w_oTacheSuivant.Indice);
                }
            }
        }

        /// <summary>
        /// Moves the item before the one preceding it, using that item's index. It does nothing for
        /// the first item.
        /// </summary>
        public void RemonterTache(claItemListeTacheRessource p_itemTache)
        {
            if (p_itemTache.ItemPrecedent != null)
            {
                claItemListeTacheRessource w_oTache = p_itemTache;

                claItemListeTacheRessource w_oTachePrecedent = p_itemTache.ItemPrecedent;
                if (w_oTache.Tache.Est_Planifier)
                {
                    if (w_oTachePrecedent == null)
                    {
                        _lstTachesResource.Deplace_Item_Premiere_Position(w_oTache);
                         
                    }
                    else
                    {
                        _lstTachesResource.Deplace_Item_Avant(w_oTache, w_oTachePrecedent.Indice);
                    }
                }
                else
                {
                    if (w_oTachePrecedent == null)
                    {
                        _lstTachesResourceAPlanifier.Deplace_Item_Premiere_Position(w_oTache);
                    }
                    else
                    {
                        _lstTachesResourceAPlanifier.Deplace_Item_Avant(w_oTache, w_oTachePrecedent.Indice);
                    }
                }
            }
        }

        /// <summary>
        /// Moves the item before the given target. A null target, or a target in the other family,
        /// leaves everything unchanged.
        /// </summary>
        public void RemonterTache(claItemListeTacheRessource p_itemTache, claItemListeTacheRessource p_itemTacheCible)
        {
            if (p_itemTacheCible == null)
                return;
            if (p_itemTacheCible.Tache.Est_Planifier != p_itemTache.Tache.Est_Planifier)
            {
                return;
            }

            if (p_itemTache.Tache.Est_Planifier)
            {
                _lstTachesResource.Deplace_Item_Avant(p_itemTache, p_itemTacheCible.Indice);
            }
            else
            {
                _lstTachesResourceAPlanifier.Deplace_Item_Avant(p_itemTache, p_itemTacheCible.Indice);
            }
        }

        /// <summary>
        /// Efface les listes des taches et des ressources
        /// </summary>
        public void Clear()
        {
            // Empties both item lists. The changed ids and the task view are kept.
            _lstTachesResource.Clear();
            _lstTachesResourceAPlanifier.Clear();
            if (_oEvidence != null)
                _oEvidence.Actif = false;
        }
        /// <summary>
        /// Loads the resource and builds one item per task from its two task views, the one fetched
        /// with false and then the one fetched with true. Each item goes to the planned list or the
        /// list to plan according to Est_Planifier, not according to the view it came from. Items
        /// are appended to what the lists already hold. If the resource fails to load, nothing
        /// changes.
        /// </summary>
        public void Changer_Ressource(string p_strCodeRessource)
        {
            claItemListeTacheRessource oPrecedent = null;
            claItemListeTacheRessource oPrecedentAPlanifier = null;

            claAppGestionTache oTache = null;
            if (claAppGestionRessource.Factory(_oPlanning, p_strCodeRessource, ref _oclaRessource, false))
            {
                // on utilise une List
                List<claAppGestionTache> w_arrTaches = new List<claAppGestionTache>();

                _dvTaches = _oclaRessource.getListeTaches(false);
                foreach (DataRowView w_lnkRow in _dvTaches)
                {
                    // Factory recharge l'objet qu'on lui passe : chaque tâche de la liste en prend un nouveau.
                    oTache = null;
                    // The id is read from the TACHE id column and cast to long; a task that fails
                    // to load is skipped.
                    if (claAppGestionTache.Factory(_oPlanning, (long)(w_lnkRow[_oPlanning.dsTache.TACHE.ID_TACHEColumn.ColumnName]), ref oTache, true))
                    {
                        w_arrTaches.Add(oTache);
                    }
                }
                _dvTaches = _oclaRessource.getListeTaches(true);
                foreach (DataRowView w_lnkRow in _dvTaches)
                {
                    // Factory recharge l'objet qu'on lui passe : chaque tâche de la liste en prend un nouveau.
                    oTache = null;
                    if (claAppGestionTache.Factory(_oPlanning, (long)(w_lnkRow[_oPlanning.dsTache.TACHE.ID_TACHEColumn.ColumnName]), ref oTache, true))
                    {
                        w_arrTaches.Add(oTache);
                    }
                }

                // Keeps a separate last item per family, so each list is chained both ways in load
                // order. Each item starts with index -1.
                foreach (claAppGestionTache w_oTacheLoop in w_arrTaches)
                {
                    oTache = w_oTacheLoop;
                    claItemListeTacheRessource oItem = new claItemListeTacheRessource();

                    if (oTache.Est_Planifier)
                    {
                        oItem.Initialise(-1, oTache, oPrecedent);
                        _lstTachesResource.Add(oItem);

                        oItem.ItemPrecedent = oPrecedent;
                        if (oPrecedent != null)
                        {
                            oPrecedent.ItemSuivant = oItem;
                        }
                        oPrecedent = oItem;
                    }
                    else
                    {
                        oItem.Initialise(-1, oTache, oPrecedentAPlanifier);
                        _lstTachesResourceAPlanifier.Add(oItem);

                        oItem.ItemPrecedent = oPrecedentAPlanifier;
                        if (oPrecedentAPlanifier != null)
                        {
                            oPrecedentAPlanifier.ItemSuivant = oItem;
                        }
                        oPrecedentAPlanifier = oItem;
                    }

                }
            }
        }


        #region "Evenements des controleurs de déplacement"

        /// <summary>
        /// Starts each move with an empty list of modified tasks.
        /// </summary>
        private void f_Commencer_Deplacement(object sender, EventArgs e)
        {
            _liste_Taches_Modifiees = new List<claAppGestionTache>();

        }

        private void f_Terminer_Deplacement(object sender, EventListeSelection e)
        {

        }


        /// <summary>
        /// On each refresh, rebuilds the list from the tasks the planning currently marks as
        /// changed.
        /// </summary>
        private void f_Actualise_Taches(object sender, EventArgs e)
        {
            _liste_Taches_Modifiees = this.getListeTacheModifiees_Planning();

        }

        /// <summary>
        /// Loads one task per key of ColModifTache, keeping those that load and are not null; the
        /// order follows the key collection.
        /// </summary>
        public List<claAppGestionTache> getListeTacheModifiees_Planning()
        {
            List<claAppGestionTache> w_arrListeTaches = new List<claAppGestionTache>();

            foreach (long w_key in _oPlanning.ColModifTache.Keys)
            {
                claAppGestionTache w_Tache = null;
                if ((_oPlanning.Factory_Tache(w_key, ref w_Tache, true) == true) && (w_Tache != null))
                {
                    w_arrListeTaches.Add(w_Tache);
                }
            }

            return w_arrListeTaches;
        }
        /// <summary>
        /// Empties only the planned list; the list to plan is left as it is.
        /// </summary>
        private void f_EffaceListe()
        {
            // On efface la List
            _lstTachesResource.Clear();
        }
        /// <summary>
        /// Returns true as soon as a loaded task has Commencer set. The ref flag holds
        /// Est_Planifier of the last loaded task examined, which is the started one when a started
        /// task is found.
        /// </summary>
        private bool f_Controle_Tache_Commencee_Terminee(List<long> p_lstTachesDrag,ref bool w_blnDeplanification)
        {
            bool w_blnTacheCommencer = false;
            //Recupération de la tâche de destination
            claAppGestionTache w_oTacheDrag = null;
            foreach (long w_IdTache in p_lstTachesDrag)
            {
                if (_oPlanning.Factory_Tache(w_IdTache, ref w_oTacheDrag, true))
                {
                    w_blnDeplanification = w_oTacheDrag.Est_Planifier;
                    if (w_oTacheDrag.Commencer == true)
                    {
                        w_blnTacheCommencer = true;
                        break;
                    }
                }
            }
            return w_blnTacheCommencer;
        }
        #endregion
    } // class

} // namespace
