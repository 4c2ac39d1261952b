/*
 * Extends the base statistics calculation with a per-day minimum resource balance and opens a WPF
 * window on the results. Initialiser must run first: it calls the base initialisation, then
 * creates the per-day dictionary that f_SoldeMiniJour fills. Run is reached through IStatistiques
 * and calls f_WPF, which launches the base calculation, checks its outputs and builds the minima;
 * Run then hands itself and the base calculation object to the window's view model.
 * GetDatesCreneauxFormatted reshapes the base class's dates and slots into one entry per cell for
 * the view.
 */
using DirectPlanning;
using DirectPlanning.AppLayer;
using DpWpf.core.StatistiquesRS;
using DpWpf.ViewModels.BesoinsRessources;
using DpWpf.Views;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static DirectPlanning.claRessourcesBesoinDisponibilites;

namespace DpWpf.Classes.StatistiquesRS
{
    public class claAppGestionStatistiqueWPF : claAppGestionStatistique, IStatistiques
    {
        #region Property

        /// <summary>
        /// Maps each date to each need and the lowest Solde seen for it on that date. It is
        /// replaced by a new dictionary on each successful Initialiser.
        /// </summary>
        private Dictionary<DateTime, Dictionary<claBesoins, double>> _colMinJour;
        private Type _typeSortie;
        private Guid _guiCodeClasse;
        private string _strNomClasse;
        private int _intOrdre;
        private List<claAppGestionBesoin> _lstSelectionBesoins;
        private gestionStatistiqueWPF _gestionStatistiqueWPF;

        public event IStatistiques.MsgEventEventHandler MsgEvent;

        /// <summary>
        /// Read straight from the base class field, which f_WPF treats as not ready while it is
        /// null.
        /// </summary>
        public Dictionary<DateTime, List<int>> DatesCreneaux => _colDateCreneau;

        public Dictionary<DateTime, Dictionary<claBesoins, double>> BesoinsRessourcesMiniJour => _colMinJour;

        public Guid CodeClasse => _guiCodeClasse;

        public string NomClasse => _strNomClasse;

        public int OrdreClasse => _intOrdre;

        #endregion

        #region Constructor

        public claAppGestionStatistiqueWPF(claBag p_oBag)
        {
            _oBag = p_oBag;
            _typeSortie = Type.GetType("System.Windows.Forms.Integration.ElementHost");
            _guiCodeClasse = new Guid("834D5975-5002-440C-981B-9D48153F54A5");
            _strNomClasse = _oBag.Local.GetText(Asy.Id_Res, "_#0009", "Standard");
            _intOrdre = 0;
        }

        #endregion

        #region Override

        public override bool Initialiser(claBag p_oBag, ClaAppPlanning p_oPlanning, DateTime p_dteDateDeb, DateTime p_dteDateFin, eTypeInterval p_eInterval, List<claAppGestionBesoin> p_lstSelectionBesoins)
        {
            // A false from the base leaves this object's fields as they were and skips creating
            // the dictionary and the helper.
            if (!base.Initialiser(p_oBag, p_oPlanning, p_dteDateDeb, p_dteDateFin, p_eInterval, p_lstSelectionBesoins))
            {
                return false;
            }

            _oBag = p_oBag;
            _lstSelectionBesoins = p_lstSelectionBesoins;
            _strNomClasse = _oBag.Local.GetText(Asy.Id_Res, "_#0009", "Standard");
            _colMinJour = new Dictionary<DateTime, Dictionary<claBesoins, double>>();
            _gestionStatistiqueWPF = new gestionStatistiqueWPF();
            return true;
        }
        public bool f_WPF()
        {
            LancerCalcul();
            // If either output is missing, the calculation gave nothing usable, so the minima are
            // not built and Progression.Stop is not reached.
            if (ListeBesoinsCalcules == null || _colDateCreneau == null)
            {
                return false;
            }

            f_SoldeMiniJour();
            _oBag.Progression.Stop();

            return true;
        }

        private void f_SoldeMiniJour()
        {
            DateTime dteOldDate = DateTime.MinValue;
            double dblMinSolde = double.MaxValue;

            // dteOldDate is reset for each need, so the first row of every need starts a fresh
            // minimum.
            foreach (claBesoins oBesoin in ListeBesoinsCalcules.OrderBy(x => x.Ordre))
            {
                dteOldDate = DateTime.MinValue;

                foreach (DataRow drwSolde in _oClaCalcul.Solde_Ressources.Select("Id_Besoin = " + oBesoin.IdBesoin.ToString()))
                {
                    // A new date restarts the minimum, so the rows for one date must be
                    // consecutive. If a date came back after another one, its minimum would
                    // restart and overwrite the earlier entry.
                    if (dteOldDate != (DateTime)drwSolde["Date"])
                    {
                        dblMinSolde = double.MaxValue;
                        dteOldDate = (DateTime)drwSolde["Date"];
                    }

                    dblMinSolde = Math.Min((double)drwSolde["Solde"], dblMinSolde);

                    if (!_colMinJour.ContainsKey((DateTime)drwSolde["Date"]))
                    {
                        _colMinJour.Add((DateTime)drwSolde["Date"], new Dictionary<claBesoins, double>());
                    }

                    // Written on every row, so the stored value ends as the minimum of that date's
                    // run. Example: Solde values 5, 3 and 4 on one date store 5, then 3, and keep
                    // 3.
                    _colMinJour[(DateTime)drwSolde["Date"]][oBesoin] = dblMinSolde;
                }
            }
        }

        #endregion

        #region Public Fct

        public void Close()
        {

        }

        void IStatistiques.Run(object p_frmParent)
        {
            // Fills _oClaCalcul and _colMinJour before the view model reads them. The returned
            // bool is not checked here.
            f_WPF();
            try
            {
                // The parent must be a form. Its screen position is passed to the new
                // window. A wrong type, or any error while building or showing the window, is
                // caught and only written to the console.
                var fenetre = new GestionStatistique(new GestionStatistiqueBesoinsRessourcesViewModel.Parameters()
                {
                    ListSelectionGestionBesoins = this._lstSelectionBesoins,
                    ClaAppCalculBesoinsDisponibilites = this._oClaCalcul,
                    ClaAppGestionStatistiqueWpf = this
                }, ((System.Windows.Forms.Form)p_frmParent).DesktopBounds.Location);

                // Show opens the window without blocking, so Run returns while the window stays
                // open.
                fenetre.Show();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.StackTrace);
            }
        }

        #endregion

        #region Internal

        public Dictionary<Tuple<DateTime, int>, ValueCell> GetDatesCreneauxFormatted()
        {
            // Flattens each date's slot list into one key per (date, slot). Example: {D: [1, 2,
            // 3]} gives (D,1), (D,2) and (D,3), with the second ValueCell argument true only for
            // (D,3). A slot number repeated in one list makes Add throw, since that key already
            // exists.
            Dictionary<Tuple<DateTime, int>, ValueCell> dictRet = new Dictionary<Tuple<DateTime, int>, ValueCell>();

            foreach (var item in DatesCreneaux)
            {
                foreach (var itemList in item.Value)
                {
                    dictRet.Add(new Tuple<DateTime, int>(item.Key, itemList), new ValueCell(-1, itemList == item.Value.Last(), false));
                }
            }

            return dictRet;
        }
        #endregion

        /// <summary>
        /// MsgEvent is typed with IStatistiques.MsgEventEventHandler, not with this nested
        /// delegate.
        /// </summary>
        public delegate void MsgEventEventHandler(object Sender, claMsgEvent Message);
    }
}
