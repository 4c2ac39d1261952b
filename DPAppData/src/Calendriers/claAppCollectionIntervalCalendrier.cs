using System;
using System.Collections.Generic;

namespace DirectPlanning
{
    /// <summary>
    /// Intervalles d'une journée de calendrier, ajoutés dans l'ordre : chacun recouvre les minutes des
    /// précédents (une faction, puis ses pauses). Calcul en tire les intervalles qui ne se chevauchent
    /// pas, rangés par début, chacun d'un seul état (travaillé, non travaillé, pause).
    /// </summary>
    public class claAppCollectionIntervalCalendrier
    {
        private readonly List<claAppIntervalCalendrier> _lstIntervalles = new List<claAppIntervalCalendrier>();

        public claAppCollectionIntervalCalendrier(DateTime p_dteJour)
        {
            Jour = p_dteJour.Date;
        }

        /// <summary>Le jour dont le minuit est l'origine des minutes des intervalles.</summary>
        public DateTime Jour { get; }

        public SortedList<int, claAppIntervalCalendrier> IntervalesCalcules { get; } = new SortedList<int, claAppIntervalCalendrier>();

        public void AddInterval(claAppIntervalCalendrier p_oInterval)
        {
            _lstIntervalles.Add(p_oInterval);
        }

        /// <summary>
        /// Calcule IntervalesCalcules. Avec p_blnPausesTravaillees (échelle de temps condensée), les
        /// pauses comptent comme temps travaillé.
        /// </summary>
        public void Calcul(bool p_blnPausesTravaillees)
        {
            IntervalesCalcules.Clear();
            if (_lstIntervalles.Count == 0)
                return;

            // Bornes de tous les intervalles : entre deux bornes voisines, l'état est celui du dernier
            // intervalle ajouté qui couvre ce morceau.
            SortedSet<int> w_Bornes = new SortedSet<int>();
            foreach (claAppIntervalCalendrier w_oIC in _lstIntervalles)
            {
                w_Bornes.Add(w_oIC.Debut);
                w_Bornes.Add(w_oIC.Fin);
            }

            int[] w_tabBornes = new int[w_Bornes.Count];
            w_Bornes.CopyTo(w_tabBornes);
            int w_intDebut = -1;
            int w_intEtat = -1;
            for (int i = 0; i < w_tabBornes.Length - 1; i++)
            {
                int w_intEtatMorceau = f_Etat(w_tabBornes[i], w_tabBornes[i + 1], p_blnPausesTravaillees);
                if (w_intEtatMorceau != w_intEtat)
                {
                    f_Fermer(w_intDebut, w_tabBornes[i], w_intEtat);
                    w_intDebut = w_tabBornes[i];
                    w_intEtat = w_intEtatMorceau;
                }
            }
            f_Fermer(w_intDebut, w_tabBornes[w_tabBornes.Length - 1], w_intEtat);
        }

        // Etat d'un morceau : -1 non couvert, 0 non travaillé, 1 travaillé, 2 pause.
        private int f_Etat(int p_intDebut, int p_intFin, bool p_blnPausesTravaillees)
        {
            for (int i = _lstIntervalles.Count - 1; i >= 0; i--)
            {
                claAppIntervalCalendrier w_oIC = _lstIntervalles[i];
                if (w_oIC.Debut <= p_intDebut && w_oIC.Fin >= p_intFin)
                {
                    if (w_oIC.Travailler || (w_oIC.EstPause && p_blnPausesTravaillees))
                        return 1;
                    return w_oIC.EstPause ? 2 : 0;
                }
            }
            return -1;
        }

        private void f_Fermer(int p_intDebut, int p_intFin, int p_intEtat)
        {
            if (p_intEtat < 0 || p_intFin <= p_intDebut)
                return;
            IntervalesCalcules.Add(p_intDebut, new claAppIntervalCalendrier(p_intEtat == 1, p_intDebut, p_intFin, p_intEtat == 2));
        }
    }
}
