using System;
using System.Collections.Generic;

namespace DirectPlanning
{
    /// <summary>
    /// Semaine d'un calendrier telle que le Gantt la pose : les semaines types qui la composent
    /// (annuelle, hebdomadaire, exceptionnelle), le jour type de chacun de ses 7 jours (1 lundi à
    /// 7 dimanche) et, après Calcul, les intervalles de chaque jour (minutes depuis son minuit).
    /// La partie d'une faction de nuit qui passe minuit ouvre le jour suivant ; celle du 7e jour
    /// ouvre la semaine d'après (ReportFactionNuitPrecedente).
    /// </summary>
    public class claAppSemaineCalendrier
    {
        /// <summary>Un jour de la semaine : son jour type et ses intervalles calculés.</summary>
        public class claJour
        {
            public claAppGestionJour Jour { get; set; }

            /// <summary>Code du jour type ; vide sans jour type.</summary>
            public string Code => Jour != null && Jour.EstCharger ? Jour.CODE_JOUR_TYPE : string.Empty;

            public SortedList<int, claAppIntervalCalendrier> IntervalesCalcules { get; internal set; } = new SortedList<int, claAppIntervalCalendrier>();
        }

        private const int MINUTES_JOUR = 1440;
        private readonly claJour[] _tabJours = new claJour[7];
        private claAppGestionJour _JourNuitPrecedente;
        private bool _blnEchelleCondensee;

        public claAppSemaineCalendrier(string p_strCodeSemaineAnnuelle, string p_strCodeSemaineHebdo, string p_strCodeSemaineExceptionnelle)
        {
            CodeSemaineAnnuelle = p_strCodeSemaineAnnuelle ?? string.Empty;
            CodeSemaineHebdo = p_strCodeSemaineHebdo ?? string.Empty;
            CodeSemaineExceptionnell = p_strCodeSemaineExceptionnelle ?? string.Empty;
            for (int i = 0; i < 7; i++)
                _tabJours[i] = new claJour();
        }

        public string CodeSemaineAnnuelle { get; }

        public string CodeSemaineHebdo { get; }

        public string CodeSemaineExceptionnell { get; }

        /// <summary>Clé de la semaine précédente dont la nuit du 7e jour ouvre celle-ci ; vide sinon.</summary>
        public string CodeSemainePrecedente { get; set; } = string.Empty;

        /// <summary>Identifiant de la semaine : le même pour les mêmes semaines types (et semaine précédente).</summary>
        public int Hash => GetHash(CodeSemaineAnnuelle, CodeSemaineHebdo, CodeSemaineExceptionnell, CodeSemainePrecedente);

        /// <summary>
        /// Identifiant d'une composition de semaines types ; un code absent vaut vide. Calculé sur le
        /// texte des codes, il est le même d'une exécution à l'autre.
        /// </summary>
        public static int GetHash(string p_strCodeAnnuelle, string p_strCodeHebdo = "", string p_strCodeExceptionnelle = "", string p_strCodePrecedente = "")
        {
            string w_strCle = string.Join("|", p_strCodeAnnuelle ?? string.Empty, p_strCodeHebdo ?? string.Empty, p_strCodeExceptionnelle ?? string.Empty, p_strCodePrecedente ?? string.Empty);
            unchecked
            {
                int w_intHash = (int)2166136261;
                foreach (char c in w_strCle)
                    w_intHash = (w_intHash ^ c) * 16777619;
                return w_intHash;
            }
        }

        /// <summary>Semaine de l'échelle de temps condensée : ses pauses comptent comme temps travaillé.</summary>
        public void EstEchelleCondensee()
        {
            _blnEchelleCondensee = true;
        }

        /// <summary>Donne au jour p_intJour (1 lundi à 7 dimanche) son jour type.</summary>
        public void SetJour(short p_intJour, ref claAppGestionJour p_Jour)
        {
            _tabJours[p_intJour - 1].Jour = p_Jour;
        }

        public claJour get_GetJour(short p_intJour)
        {
            return _tabJours[p_intJour - 1];
        }

        /// <summary>Vrai quand une faction du 7e jour passe minuit : sa fin ouvre la semaine suivante.</summary>
        public bool FlagFactionNuitJ7
        {
            get
            {
                claAppGestionJour w_Jour = _tabJours[6].Jour;
                if (w_Jour == null || !w_Jour.EstCharger)
                    return false;
                foreach (claAppIntervalCalendrier w_oIC in f_Intervalles_Jour(w_Jour, false).Values)
                    if (w_oIC.Fin > MINUTES_JOUR && (w_oIC.Travailler || w_oIC.EstPause))
                        return true;
                return false;
            }
        }

        /// <summary>Code du jour type du 7e jour.</summary>
        public string CodeJourJ7 => _tabJours[6].Code;

        /// <summary>La nuit de p_JourPrecedent (le 7e jour de la semaine d'avant) ouvre le 1er jour de celle-ci.</summary>
        public void ReportFactionNuitPrecedente(ref claAppGestionJour p_JourPrecedent)
        {
            _JourNuitPrecedente = p_JourPrecedent;
        }

        /// <summary>Une semaine de mêmes semaines types et jours, à calculer à son tour.</summary>
        public claAppSemaineCalendrier Copy()
        {
            claAppSemaineCalendrier w_Copie = new claAppSemaineCalendrier(CodeSemaineAnnuelle, CodeSemaineHebdo, CodeSemaineExceptionnell)
            {
                CodeSemainePrecedente = CodeSemainePrecedente,
                _JourNuitPrecedente = _JourNuitPrecedente,
                _blnEchelleCondensee = _blnEchelleCondensee
            };
            for (int i = 0; i < 7; i++)
                w_Copie._tabJours[i].Jour = _tabJours[i].Jour;
            return w_Copie;
        }

        /// <summary>
        /// Calcule les intervalles de chaque jour, bornés à sa journée : ceux de son jour type, puis
        /// ce que la nuit de la veille a passé minuit. Avec p_blnEchelleTemps (ou une semaine
        /// d'échelle condensée), les pauses comptent comme temps travaillé.
        /// </summary>
        public void Calcul(bool p_blnEchelleTemps)
        {
            bool w_blnPauses = p_blnEchelleTemps || _blnEchelleCondensee;
            List<claAppIntervalCalendrier> w_lstNuit = f_Debordement(_JourNuitPrecedente, w_blnPauses);
            for (int i = 0; i < 7; i++)
            {
                claAppCollectionIntervalCalendrier w_oJour = new claAppCollectionIntervalCalendrier(DateTime.MinValue);
                w_oJour.AddInterval(new claAppIntervalCalendrier(false, 0, MINUTES_JOUR));
                claAppGestionJour w_Jour = _tabJours[i].Jour;
                if (w_Jour != null && w_Jour.EstCharger)
                {
                    foreach (claAppIntervalCalendrier w_oIC in f_Intervalles_Jour(w_Jour, w_blnPauses).Values)
                        if (w_oIC.Debut < MINUTES_JOUR)
                            w_oJour.AddInterval(new claAppIntervalCalendrier(w_oIC.Travailler, w_oIC.Debut, Math.Min(w_oIC.Fin, MINUTES_JOUR), w_oIC.EstPause));
                }
                foreach (claAppIntervalCalendrier w_oIC in w_lstNuit)
                    w_oJour.AddInterval(w_oIC);
                w_oJour.Calcul(w_blnPauses);
                _tabJours[i].IntervalesCalcules = w_oJour.IntervalesCalcules;
                w_lstNuit = f_Debordement(w_Jour, w_blnPauses);
            }
        }

        /// <summary>Calcule à nouveau, après un changement de ses semaines types.</summary>
        public void ReCalcul(bool p_blnEchelleTemps)
        {
            Calcul(p_blnEchelleTemps);
        }

        private static SortedList<int, claAppIntervalCalendrier> f_Intervalles_Jour(claAppGestionJour p_Jour, bool p_blnPauses)
        {
            claAppCollectionIntervalCalendrier w_oJour = p_Jour.GetIntervalles(DateTime.MinValue);
            w_oJour.Calcul(p_blnPauses);
            return w_oJour.IntervalesCalcules;
        }

        // La partie travaillée (ou de pause) d'un jour type après son minuit, ramenée au jour suivant.
        private static List<claAppIntervalCalendrier> f_Debordement(claAppGestionJour p_Jour, bool p_blnPauses)
        {
            List<claAppIntervalCalendrier> w_lst = new List<claAppIntervalCalendrier>();
            if (p_Jour == null || !p_Jour.EstCharger)
                return w_lst;
            foreach (claAppIntervalCalendrier w_oIC in f_Intervalles_Jour(p_Jour, p_blnPauses).Values)
                if (w_oIC.Fin > MINUTES_JOUR && (w_oIC.Travailler || w_oIC.EstPause))
                    w_lst.Add(new claAppIntervalCalendrier(w_oIC.Travailler, Math.Max(w_oIC.Debut, MINUTES_JOUR) - MINUTES_JOUR, Math.Min(w_oIC.Fin - MINUTES_JOUR, MINUTES_JOUR), w_oIC.EstPause));
            return w_lst;
        }
    }
}
