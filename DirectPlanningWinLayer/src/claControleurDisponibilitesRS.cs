using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using CalreVo.Kernel;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Calendrier des disponibilités d'une ressource secondaire, pour sa grille : table « Calendriers »,
    /// une ligne par créneau de chaque faction active (colonnes Faction, De, A en minutes depuis minuit,
    /// Num_Faction), et par jour de la période cinq colonnes nommées d'après les ticks du jour : la valeur,
    /// -Mod (une plage saisie touche le créneau), -Min (-1 quand la valeur est la même sur tout le
    /// créneau, sinon la plus petite), -Max et -Def (la quantité par défaut de la faction). Les
    /// modifications passent par les disponibilités de la ressource (claAppDisponibiliteRS) et lèvent
    /// Actualiser pour que la grille soit rechargée.
    /// </summary>
    public class claControleurDisponibilitesRS
    {
        private readonly claBag _oBag;
        private readonly ClaAppPlanning _oPlanning;
        private claAppGestionRessourceSecondaire _oRessource;

        public event EventHandler Actualiser;

        public claControleurDisponibilitesRS(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            _oBag = p_oBag;
            _oPlanning = p_oPlanning;
        }

        public claAppGestionRessourceSecondaire Ressource_Secondaire => _oRessource;

        public DataSet DataSource { get; private set; }

        public bool EstModifier => _oRessource.Disponibilite.EstModifie;

        public void Initialise(claAppGestionRessourceSecondaire p_oRessource)
        {
            _oRessource = p_oRessource;
        }

        /// <summary>Construit la table Calendriers du p_dteDebut au p_dteFin (jours compris), en créneaux de p_Interval.</summary>
        public void Charger_Dataset(DateTime p_dteDebut, DateTime p_dteFin, eTypeInterval p_Interval)
        {
            var w_Disponibilite = _oRessource.Disponibilite;
            var w_Table = new DataTable("Calendriers");
            w_Table.Columns.Add("Faction", typeof(string));
            w_Table.Columns.Add("De", typeof(int));
            w_Table.Columns.Add("A", typeof(int));
            w_Table.Columns.Add("Num_Faction", typeof(int));
            var w_colJours = new List<DateTime>();
            for (DateTime w_dteJour = p_dteDebut.Date; w_dteJour <= p_dteFin.Date || w_colJours.Count == 0; w_dteJour = w_dteJour.AddDays(1))
            {
                w_colJours.Add(w_dteJour);
                string w_strJour = w_dteJour.Ticks.ToString();
                w_Table.Columns.Add(w_strJour, typeof(double));
                w_Table.Columns.Add(w_strJour + "-Mod", typeof(bool));
                w_Table.Columns.Add(w_strJour + "-Min", typeof(double));
                w_Table.Columns.Add(w_strJour + "-Max", typeof(double));
                w_Table.Columns.Add(w_strJour + "-Def", typeof(double));
            }
            var w_colPlages = w_Disponibilite.Plages;
            foreach (var w_Faction in w_Disponibilite.Factions_Actives())
            {
                foreach (var (w_intDe, w_intA) in f_Creneaux((int)w_Faction.Debut.TotalMinutes, (int)w_Faction.Fin.TotalMinutes, p_Interval))
                {
                    DataRow w_Ligne = w_Table.NewRow();
                    w_Ligne["Faction"] = f_Libelle(w_Faction.Faction);
                    w_Ligne["De"] = w_intDe;
                    w_Ligne["A"] = w_intA;
                    w_Ligne["Num_Faction"] = (int)w_Faction.Faction;
                    foreach (DateTime w_dteJour in w_colJours)
                    {
                        DateTime w_dteDe = w_dteJour.AddMinutes(w_intDe), w_dteA = w_dteJour.AddMinutes(w_intA);
                        var w_colTouchees = w_colPlages.Where(p => p.Debut < w_dteA && p.Fin > w_dteDe).ToList();
                        var w_colValeurs = w_colTouchees.Select(p => p.Quantite).ToList();
                        // Une partie du créneau hors des plages saisies garde la quantité par défaut.
                        DateTime w_dteCouvert = w_dteDe;
                        foreach (var w_Plage in w_colTouchees)
                        {
                            if (w_Plage.Debut > w_dteCouvert)
                                break;
                            w_dteCouvert = w_Plage.Fin > w_dteCouvert ? w_Plage.Fin : w_dteCouvert;
                        }
                        if (w_dteCouvert < w_dteA)
                            w_colValeurs.Add(w_Faction.Quantite);
                        string w_strJour = w_dteJour.Ticks.ToString();
                        bool w_blnConstante = w_colValeurs.Distinct().Count() == 1;
                        w_Ligne[w_strJour] = w_colValeurs.Min();
                        w_Ligne[w_strJour + "-Mod"] = w_colTouchees.Count > 0;
                        w_Ligne[w_strJour + "-Min"] = w_blnConstante ? -1 : w_colValeurs.Min();
                        w_Ligne[w_strJour + "-Max"] = w_colValeurs.Max();
                        w_Ligne[w_strJour + "-Def"] = w_Faction.Quantite;
                    }
                    w_Table.Rows.Add(w_Ligne);
                }
            }
            DataSource = new DataSet();
            DataSource.Tables.Add(w_Table);
        }

        /// <summary>Créneaux [De, A) d'une faction : d'une heure, coupés à midi et à minuit (demi-journée), ou la faction entière (semaine).</summary>
        private static IEnumerable<(int, int)> f_Creneaux(int p_intDebut, int p_intFin, eTypeInterval p_Interval)
        {
            int w_intPas = p_Interval == eTypeInterval.Interval60 ? 60 : p_Interval == eTypeInterval.PAR_DEMI_JOURNEE ? 720 : int.MaxValue / 2;
            for (int w_intDe = p_intDebut; w_intDe < p_intFin;)
            {
                int w_intA = p_Interval == eTypeInterval.PAR_DEMI_JOURNEE ? (w_intDe / w_intPas + 1) * w_intPas : w_intDe + w_intPas;
                w_intA = Math.Min(w_intA, p_intFin);
                yield return (w_intDe, w_intA);
                w_intDe = w_intA;
            }
        }

        private string f_Libelle(eFaction p_Faction)
        {
            switch (p_Faction)
            {
                case eFaction.Matin:
                    return _oBag.Local.GetText(Asy.Id_Res, "_#3118", "Matin");
                case eFaction.ApresMidi:
                    return _oBag.Local.GetText(Asy.Id_Res, "_#3119", "Après-midi");
                case eFaction.Nuit:
                    return _oBag.Local.GetText(Asy.Id_Res, "_#3120", "Nuit");
                default:
                    return _oBag.Local.GetText(Asy.Id_Res, "_#0649", "Jour");
            }
        }

        /// <summary>Aucune plage saisie n'a de quantité négative.</summary>
        public bool Valider()
        {
            return _oRessource.Disponibilite.Plages.All(p => p.Quantite >= 0);
        }

        public void Enregistrer()
        {
            _oRessource.Disponibilite.Enregistrer();
        }

        public void Annuler()
        {
            _oRessource.Disponibilite.Annuler();
        }

        public bool Existe_Disponibilites(List<PlagesRSDisponibilite> p_colPlages)
        {
            return _oRessource.Disponibilite.Existe(p_colPlages);
        }

        public void Supprime_Disponibilites(List<PlagesRSDisponibilite> p_colPlages)
        {
            _oRessource.Disponibilite.Supprimer(p_colPlages);
            Actualiser?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// p_dblQuantite est disponible sur les plages données ; saisie par semaine, chaque plage vaut
        /// pour tous les jours de sa semaine.
        /// </summary>
        public void Modifie_Disponibilites(List<PlagesRSDisponibilite> p_colPlages, double p_dblQuantite, eTypeInterval p_Interval)
        {
            var w_colPlages = p_colPlages;
            if (p_Interval == eTypeInterval.SEMAINE)
            {
                DayOfWeek w_PremierJour = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
                w_colPlages = p_colPlages.SelectMany(p =>
                {
                    int w_intDecalage = ((int)p.DateDebut.DayOfWeek - (int)w_PremierJour + 7) % 7;
                    return Enumerable.Range(-w_intDecalage, 7).Select(j => new PlagesRSDisponibilite { DateDebut = p.DateDebut.AddDays(j), DateFin = p.DateFin.AddDays(j) });
                }).ToList();
            }
            _oRessource.Disponibilite.Modifier(w_colPlages, p_dblQuantite);
            Actualiser?.Invoke(this, EventArgs.Empty);
        }
    }
}
