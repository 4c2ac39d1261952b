using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>
    /// Disponibilités d'une ressource secondaire : hors des plages saisies (table Disponibilite_RS),
    /// la quantité est celle de la faction active à cette heure (quantités par défaut de la ressource,
    /// heures des factions du registre du planning), et nulle hors des factions. Les plages saisies
    /// depuis le chargement ou le dernier Enregistrer sont reprises par Annuler.
    /// </summary>
    public class claAppDisponibiliteRS
    {
        private readonly ClaAppPlanning _oPlanning;
        private readonly claAppGestionRessourceSecondaire _oRessource;
        private List<(DateTime Debut, DateTime Fin, double Quantite)> _colEnregistrees;
        private List<(DateTime Debut, DateTime Fin, double Quantite)> _colPreservees;

        public claAppDisponibiliteRS(ClaAppPlanning p_oPlanning, claAppGestionRessourceSecondaire p_oRessource)
        {
            _oPlanning = p_oPlanning;
            _oRessource = p_oRessource;
            Identifiant = p_oRessource.Identifiant;
            _colEnregistrees = Plages;
        }

        /// <summary>Identifiant de la ressource secondaire.</summary>
        public int Identifiant { get; }

        private dsRessourceSecondaire.Disponibilite_RSDataTable Table => _oPlanning.dsRessourceSecondaire.Disponibilite_RS;

        private IEnumerable<dsRessourceSecondaire.Disponibilite_RSRow> Lignes =>
            Table.Where(r => r.RowState != DataRowState.Deleted && r.ID_RS == Identifiant).OrderBy(r => r.DATE_DEBUT).ToList();

        /// <summary>Plages saisies de la ressource, par date de début.</summary>
        public List<(DateTime Debut, DateTime Fin, double Quantite)> Plages => Lignes.Select(r => (r.DATE_DEBUT, r.DATE_FIN, r.QTE_DISPO)).ToList();

        public bool EstModifie => !Plages.SequenceEqual(_colEnregistrees);

        /// <summary>Garde les plages actuelles : Annuler y revient, jusqu'à PurgePReserve.</summary>
        public void Preserve() => _colPreservees = Plages;

        public void PurgePReserve() => _colPreservees = null;

        /// <summary>Remet les plages gardées par Preserve, sinon celles du dernier enregistrement.</summary>
        public void Annuler() => f_Remplacer(_colPreservees ?? _colEnregistrees);

        public void Enregistrer() => _colEnregistrees = Plages;

        /// <summary>Factions actives de la ressource : début et fin depuis minuit (la fin passe au lendemain quand elle précède le début) et quantité par défaut.</summary>
        public List<(eFaction Faction, TimeSpan Debut, TimeSpan Fin, double Quantite)> Factions_Actives()
        {
            var w_Registre = _oPlanning.SysRegistre;
            var w_colFactions = new List<(eFaction, bool, TimeSpan, TimeSpan, double)>
            {
                (eFaction.Jour, _oRessource.FlagFactionJourActif, w_Registre.Heure_Debut_Faction_Ressource_Secondaire_Jour, w_Registre.Heure_Fin_Faction_Ressource_Secondaire_Jour, _oRessource.QteDispoJour),
                (eFaction.Matin, _oRessource.FlagFactionMatinActif, w_Registre.Heure_Debut_Faction_Ressource_Secondaire_Matin, w_Registre.Heure_Fin_Faction_Ressource_Secondaire_Matin, _oRessource.QteDispoMatin),
                (eFaction.ApresMidi, _oRessource.FlagFactionApremActif, w_Registre.Heure_Debut_Faction_Ressource_Secondaire_Apres_Midi, w_Registre.Heure_Fin_Faction_Ressource_Secondaire_Apres_Midi, _oRessource.QteDispoAprem),
                (eFaction.Nuit, _oRessource.FlagFactionNuitActif, w_Registre.Heure_Debut_Faction_Ressource_Secondaire_Nuit, w_Registre.Heure_Fin_Faction_Ressource_Secondaire_Nuit, _oRessource.QteDispoNuit),
            };
            return w_colFactions.Where(f => f.Item2)
                .Select(f => (f.Item1, f.Item3, f.Item4 <= f.Item3 ? f.Item4.Add(TimeSpan.FromDays(1)) : f.Item4, f.Item5)).ToList();
        }

        /// <summary>Quantité de la faction active à p_dteDate (une faction de nuit commencée la veille compte), 0 hors des factions.</summary>
        public double Quantite_Defaut(DateTime p_dteDate)
        {
            foreach (var w_Faction in Factions_Actives())
                foreach (DateTime w_dteJour in new[] { p_dteDate.Date, p_dteDate.Date.AddDays(-1) })
                    if (p_dteDate >= w_dteJour + w_Faction.Debut && p_dteDate < w_dteJour + w_Faction.Fin)
                        return w_Faction.Quantite;
            return 0;
        }

        /// <summary>Quantité disponible à p_dteDate : celle de la plage saisie qui la contient, sinon celle par défaut.</summary>
        public double Quantite(DateTime p_dteDate)
        {
            foreach (var w_Plage in Plages)
                if (p_dteDate >= w_Plage.Debut && p_dteDate < w_Plage.Fin)
                    return w_Plage.Quantite;
            return Quantite_Defaut(p_dteDate);
        }

        /// <summary>Vrai quand une plage saisie recouvre une des plages données.</summary>
        public bool Existe(IEnumerable<PlagesRSDisponibilite> p_colPlages)
        {
            var w_colPlages = Plages;
            return p_colPlages.Any(p => w_colPlages.Any(w => w.Debut < p.DateFin && w.Fin > p.DateDebut));
        }

        /// <summary>La quantité p_dblQuantite est disponible sur chaque plage donnée, à la place de ce qui y était saisi.</summary>
        public void Modifier(IEnumerable<PlagesRSDisponibilite> p_colPlages, double p_dblQuantite)
        {
            foreach (var w_Plage in p_colPlages.ToList())
            {
                f_Couper(w_Plage.DateDebut, w_Plage.DateFin);
                f_Ajouter(w_Plage.DateDebut, w_Plage.DateFin, p_dblQuantite);
            }
        }

        /// <summary>Les plages données reviennent aux quantités par défaut.</summary>
        public void Supprimer(IEnumerable<PlagesRSDisponibilite> p_colPlages)
        {
            foreach (var w_Plage in p_colPlages.ToList())
                f_Couper(w_Plage.DateDebut, w_Plage.DateFin);
        }

        /// <summary>Retire [p_dteDebut, p_dteFin) des plages saisies ; ce qui en dépasse reste.</summary>
        private void f_Couper(DateTime p_dteDebut, DateTime p_dteFin)
        {
            foreach (var w_Ligne in Lignes.Where(r => r.DATE_DEBUT < p_dteFin && r.DATE_FIN > p_dteDebut))
            {
                var (w_dteDebut, w_dteFin, w_dblQuantite) = (w_Ligne.DATE_DEBUT, w_Ligne.DATE_FIN, w_Ligne.QTE_DISPO);
                w_Ligne.Delete();
                if (w_dteDebut < p_dteDebut)
                    f_Ajouter(w_dteDebut, p_dteDebut, w_dblQuantite);
                if (w_dteFin > p_dteFin)
                    f_Ajouter(p_dteFin, w_dteFin, w_dblQuantite);
            }
        }

        private void f_Ajouter(DateTime p_dteDebut, DateTime p_dteFin, double p_dblQuantite)
        {
            if (p_dteFin > p_dteDebut)
                Table.Rows.Add(Identifiant, p_dteDebut, p_dteFin, p_dblQuantite);
        }

        private void f_Remplacer(List<(DateTime Debut, DateTime Fin, double Quantite)> p_colPlages)
        {
            foreach (var w_Ligne in Lignes)
                w_Ligne.Delete();
            foreach (var w_Plage in p_colPlages)
                f_Ajouter(w_Plage.Debut, w_Plage.Fin, w_Plage.Quantite);
        }
    }
}
