using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>
    /// Les actions du Gantt sur une tâche : création et copie avec un nouveau numéro, suppression
    /// (avec ses liens et ses lignes liées), changement de ressource, report et placement de ses
    /// dates, contraintes de sa gamme et alertes de position.
    /// </summary>
    public partial class claAppGestionTache
    {
        private claAppGestionGroupeRessource _oGroupeRessource;
        private bool _blnASupprimer;

        /// <summary>Un nouvel enregistrement (Ajouter, Dupliquer) reçoit le numéro qui suit le plus grand du planning.</summary>
        public bool GestionAutomatiqueIndentifiant { get; set; } = true;

        /// <summary>Méthode de saisie des temps qui conduit les calculs (0 : toutes les valeurs sont reprises).</summary>
        public short Methode_Saisie_Temps { get; set; }

        /// <summary>Les tâches que la dernière action sur celle-ci a aussi changées (report, changement de ressource).</summary>
        public List<DataRow> Liste_Taches_Modifiees { get; private set; } = new List<DataRow>();

        /// <summary>Section de la ressource de la tâche, rechargée à chaque lecture.</summary>
        public claAppGestionGroupeRessource GroupeRessource
        {
            get
            {
                if (_oGroupeRessource == null)
                    _oGroupeRessource = new claAppGestionGroupeRessource(_oBag, _oPlanning);
                if (!EstCharger || !_oGroupeRessource.Charger(Enregistrement.COD_GROUPE_RESSOURCE ?? string.Empty))
                    _oGroupeRessource.Decharger();
                return _oGroupeRessource;
            }
        }

        public string Libelle_Ressource => Ressource.EstCharger ? Ressource.Libelle : string.Empty;

        /// <summary>Calendrier de la tâche : celui de sa ressource ; vide sans ressource ni calendrier.</summary>
        public string GetCodeCalendrier()
        {
            return Ressource.EstCharger ? Ressource.Code_Calendrier ?? string.Empty : string.Empty;
        }

        /// <summary>Calendrier de l'entreprise qui exécute la tâche (celui de sa ressource), pour ramener ses dates au temps universel.</summary>
        public string Code_Entreprise => GetCodeCalendrier();

        /// <summary>L'opération de la tâche est permise sur sa ressource (une tâche sans opération l'est partout).</summary>
        public bool Operation_Compatible
        {
            get
            {
                if (string.IsNullOrEmpty(Code_Activite))
                    return true;
                claAppGestionActiviteRessource w_oLien = null;
                return claAppGestionActiviteRessource.Factory(_oPlanning, Code_Activite, Code_Ressource, ref w_oLien, false);
            }
        }

        /// <summary>Les tâches de la ressource p_CodeRessource, planifiées (ou à planifier avec p_blnAPlanifier), qui commencent entre p_Debut et p_Fin, dans l'ordre de leur début.</summary>
        public static List<claAppGestionTache> Select(ClaAppPlanning p_oPlanning, string p_CodeRessource, bool p_blnAPlanifier, DateTime p_Debut, DateTime p_Fin)
        {
            List<claAppGestionTache> w_lst = new List<claAppGestionTache>();
            foreach (dsTache1.TACHERow w_Row in p_oPlanning.dsTache.TACHE.Select(string.Empty, "DATE_DEBUT_TACHE", DataViewRowState.CurrentRows))
            {
                if (w_Row.FLAG_TACHE_A_PLANIFIER != p_blnAPlanifier || !string.Equals(w_Row.COD_RESSOURCE, p_CodeRessource, StringComparison.OrdinalIgnoreCase)
                    || w_Row.DATE_DEBUT_TACHE < p_Debut || w_Row.DATE_DEBUT_TACHE > p_Fin)
                    continue;
                claAppGestionTache w_Tache = null;
                if (Factory(p_oPlanning, w_Row.ID_TACHE, ref w_Tache))
                    w_lst.Add(w_Tache);
            }
            return w_lst;
        }

        #region Création, copie, suppression

        /// <summary>Nouvelle tâche, hors de la table jusqu'à Enregistrer, numérotée quand GestionAutomatiqueIndentifiant.</summary>
        public override bool Ajouter(string p_strCode)
        {
            Decharger();
            _blnASupprimer = false;
            dsTache1.TACHERow w_Row = _oPlanning.dsTache.TACHE.InitNewRow(GestionAutomatiqueIndentifiant ? f_Nouvel_Identifiant() : 0);
            f_Positionner(w_Row);
            return true;
        }

        /// <summary>Copie de la tâche p_Code (son identifiant), hors de la table jusqu'à Enregistrer, avec un nouveau numéro.</summary>
        public override bool Dupliquer(object p_Code)
        {
            Decharger();
            _blnASupprimer = false;
            dsTache1.TACHERow w_Source = _oPlanning.dsTache.TACHE.FindByID_TACHE(Convert.ToInt64(p_Code));
            if (w_Source == null)
                return Refuser(Texte("%1 « %2 » n'existe pas.", NomElement, Convert.ToString(p_Code)));
            DataRow w_Row = _oPlanning.dsTache.TACHE.NewRow();
            w_Row.ItemArray = w_Source.ItemArray;
            if (GestionAutomatiqueIndentifiant)
                w_Row["ID_TACHE"] = f_Nouvel_Identifiant();
            f_Positionner(w_Row);
            return true;
        }

        // Le plus grand identifiant du planning, plus un (les tâches supprimées comptent encore).
        private long f_Nouvel_Identifiant()
        {
            long w_lngMax = 0;
            foreach (DataRow w_Row in _oPlanning.dsTache.TACHE.Rows)
            {
                object w_Id = w_Row.RowState == DataRowState.Deleted ? w_Row["ID_TACHE", DataRowVersion.Original] : w_Row["ID_TACHE"];
                w_lngMax = Math.Max(w_lngMax, Convert.ToInt64(w_Id));
            }
            return w_lngMax + 1;
        }

        /// <summary>Marque la tâche chargée à supprimer : Enregistrer l'enlève du planning avec ses liens et ses lignes liées.</summary>
        public override bool Supprimer()
        {
            if (!EstCharger || !f_Modifiable())
                return false;
            if (EstNouveau)
            {
                Decharger();
                return true;
            }
            _blnASupprimer = true;
            return true;
        }

        public override bool Valider(ref int p_NumChamp)
        {
            if (_blnASupprimer)
                return true;
            return base.Valider(ref p_NumChamp);
        }

        /// <summary>
        /// Ecrit la tâche, notée avec son état d'avant la saisie dans le groupe ouvert de
        /// l'historique (quand l'action ne l'y a pas notée elle-même) ; une tâche marquée à supprimer
        /// est enlevée, avec ses liens et ses lignes (alertes, marqueurs, mémos...), chacun noté.
        /// </summary>
        public override bool Enregistrer()
        {
            if (!_blnASupprimer)
            {
                if (EstCharger && (EstNouveau || EstModifie))
                    _oPlanning.Historique.Noter_Enregistrement(Enregistrement, EstNouveau ? null : Tableau_Sauvegarde);
                return base.Enregistrer();
            }
            if (!EstCharger)
                return false;
            long w_IdTache = Identifiant;
            List<DataRow> w_Lignes = new List<DataRow>();
            w_Lignes.AddRange(_oPlanning.dsLien.LIEN.FindByID_TACHE_SOURCE(w_IdTache));
            w_Lignes.AddRange(_oPlanning.dsLien.LIEN.FindByID_TACHE_DESTINATION(w_IdTache));
            foreach (DataRelation w_Relation in _oPlanning.dsTache.TACHE.ChildRelations)
                w_Lignes.AddRange(Enregistrement.GetChildRows(w_Relation));
            foreach (DataRow w_Ligne in w_Lignes.Distinct())
            {
                claAppHistorique w_Element = new claAppHistorique();
                w_Element.Initialiser(eTypeActionModification.Supprimer, w_Ligne.Table == _oPlanning.dsLien.LIEN ? eTypeElementModification.Lien : eTypeElementModification.Ligne, w_Ligne);
                if (!_oPlanning.Historique.Ajouter_Element(w_Element))
                    w_Element.Dispose();
                if (w_Ligne.Table == _oPlanning.dsLien.LIEN)
                    _oPlanning.ColModifLiens.Add(new claModifLien(((dsLien0.LIENRow)w_Ligne).ID_TACHE_SOURCE, ((dsLien0.LIENRow)w_Ligne).ID_TACHE_DESTINATION, ((dsLien0.LIENRow)w_Ligne).TYPE_LIEN, eTypeActionModification.Supprimer));
                w_Ligne.Delete();
            }
            Enregistrement.Delete();
            _blnASupprimer = false;
            Decharger();
            return true;
        }

        /// <summary>Les notes des utilisateurs sur la tâche (elles partent et reviennent avec elle).</summary>
        public List<dsTache1.TACHE_MEMORow> Charger_Memos()
        {
            return _oPlanning.dsTache.TACHE_MEMO.Select(_oPlanning.dsTache.TACHE_MEMO.ID_TACHEColumn.ColumnName + " = " + Identifiant, string.Empty, DataViewRowState.CurrentRows)
                .Cast<dsTache1.TACHE_MEMORow>().ToList();
        }

        #endregion

        #region Ressource

        /// <summary>
        /// Contrôle le passage de la tâche sur la ressource p_Code : faux quand il y a lieu d'avertir.
        /// p_Valeurs dit, dans l'ordre, si la tâche est verrouillée, commencée, terminée, si son
        /// opération n'est pas permise sur la ressource et si les calendriers diffèrent ; p_Message
        /// en donne le texte.
        /// </summary>
        public bool Message_Change_Ressource(string p_Code, ref bool[] p_Valeurs, ref string p_Message)
        {
            if (p_Valeurs == null || p_Valeurs.Length < 5)
                p_Valeurs = new bool[5];
            claAppGestionRessource w_Cible = null;
            if (!claAppGestionRessource.Factory(_oPlanning, p_Code, ref w_Cible))
            {
                p_Message = Texte("La ressource « %1 » n'existe pas.", p_Code);
                return false;
            }
            bool w_blnCompatible = true;
            if (!string.IsNullOrEmpty(Code_Activite))
            {
                claAppGestionActiviteRessource w_oLien = null;
                w_blnCompatible = claAppGestionActiviteRessource.Factory(_oPlanning, Code_Activite, p_Code, ref w_oLien, false);
            }
            bool[] w_Avertir = { Verrouiller, Commencer, Terminer, !w_blnCompatible, !string.Equals(GetCodeCalendrier(), w_Cible.Code_Calendrier ?? string.Empty, StringComparison.OrdinalIgnoreCase) };
            List<string> w_Textes = new List<string>();
            string[] w_Libelles = { Texte("La tâche %1 est verrouillée.", Identifiant.ToString()), Texte("La tâche %1 est commencée.", Identifiant.ToString()),
                Texte("La tâche %1 est terminée.", Identifiant.ToString()), Texte("L'opération de la tâche %1 n'est pas prévue sur la ressource « %2 ».", Identifiant.ToString(), p_Code),
                Texte("La ressource « %1 » n'a pas le calendrier de la tâche %2.", p_Code, Identifiant.ToString()) };
            for (int i = 0; i < w_Avertir.Length; i++)
            {
                p_Valeurs[i] |= w_Avertir[i];
                if (w_Avertir[i])
                    w_Textes.Add(w_Libelles[i]);
            }
            if (w_Textes.Count > 0)
                p_Message = string.IsNullOrEmpty(p_Message) ? string.Join(Environment.NewLine, w_Textes) : p_Message + Environment.NewLine + string.Join(Environment.NewLine, w_Textes);
            return w_Textes.Count == 0;
        }

        /// <summary>
        /// Passe la tâche sur la ressource p_Code (et sa section) : ses durées prévues sont reprises
        /// de la cadence et du réglage de la ressource, sa fin replacée sur le calendrier de la
        /// ressource. Une tâche verrouillée ou une ressource inconnue est refusée (faux, message dans
        /// Dernier_Message). p_blnNouvelle désigne une tâche en création ; p_Reponse est la réponse
        /// donnée à l'avertissement (Yes : la tâche garde ses durées) ; p_blnDates replace sa fin.
        /// </summary>
        public bool ChangeCodeRessource(string p_Code, bool p_blnNouvelle, DialogResult p_Reponse, bool p_blnDates)
        {
            if (!EstCharger || !f_Modifiable())
                return false;
            if (Verrouiller && !p_blnNouvelle)
                return Refuser(Texte("La tâche %1 est verrouillée.", Identifiant.ToString()));
            dsRessource0.RESSOURCERow w_Cible = claAppGestionRessource.getRecord(_oPlanning, p_Code);
            if (w_Cible == null)
                return Refuser(Texte("La ressource « %1 » n'existe pas.", p_Code));
            Liste_Taches_Modifiees = new List<DataRow>();
            Enregistrement.COD_RESSOURCE = w_Cible.COD_RESSOURCE;
            Enregistrement.COD_GROUPE_RESSOURCE = w_Cible.COD_GROUPE_RESSOURCE;
            Enregistrement.SUP_COD_CALENDRIER = w_Cible.COD_CALENDRIER;
            if (p_Reponse != DialogResult.Yes)
            {
                Calcul_Temps_Passage_Prevue(p_blnNouvelle);
                Calcul_Temps_Reglage_Prevu(p_blnNouvelle);
            }
            if (p_blnDates)
                Assigne_Date_Debut_Tache(Date_Debut_Tache, false);
            return true;
        }

        /// <summary>
        /// Durée de réglage prévue : celle de l'opération sur la ressource (ou celle de la ressource),
        /// ou celle que donne la formule de son mode expert de réglage, nulle quand la tâche précédente
        /// de la ressource fait la même opération. Une durée imposée reste, sauf p_blnForcer.
        /// </summary>
        public void Calcul_Temps_Reglage_Prevu(bool p_blnForcer = false, int p_intReglage = -1, long p_IdTachePrecedente = 0L)
        {
            if (!EstCharger || (Imposer_Duree_Reglage_Prevue && !p_blnForcer))
                return;
            double w_dblReglage;
            if (p_intReglage >= 0)
                w_dblReglage = p_intReglage;
            else
            {
                claAppGestionTache w_Precedente = null;
                if (p_IdTachePrecedente > 0)
                    Factory(_oPlanning, p_IdTachePrecedente, ref w_Precedente);
                else
                    w_Precedente = GetTachePrecedente();
                if (w_Precedente != null && w_Precedente.EstCharger && !string.IsNullOrEmpty(Code_Activite) && string.Equals(w_Precedente.Code_Activite, Code_Activite, StringComparison.OrdinalIgnoreCase))
                    w_dblReglage = 0;
                else
                {
                    claAppGestionActiviteRessource w_oLien = null;
                    if (!string.IsNullOrEmpty(Code_Activite) && claAppGestionActiviteRessource.Factory(_oPlanning, Code_Activite, Code_Ressource, ref w_oLien, false))
                        w_dblReglage = w_oLien.Reglage_Expert(this, w_Precedente, (int)w_oLien.Enregistrement.DUREE_REGLAGE);
                    else
                        w_dblReglage = Ressource.EstCharger ? Ressource.Reglage_Defaut : 0;
                }
            }
            Enregistrement.DUREE_REGLAGE_PREVUE = w_dblReglage;
            if (!Commencer)
                Enregistrement.DUREE_REGLAGE_PLANIFIEE = w_dblReglage;
        }

        #endregion

        #region Dates

        /// <summary>
        /// Place le début de la tâche à p_Date et sa fin après sa durée planifiée (réglage et
        /// passage, pris des durées prévues quand la tâche n'est pas commencée), comptée sur le
        /// calendrier de sa ressource ; en temps continu sans calendrier.
        /// </summary>
        public void Assigne_Date_Debut_Tache(DateTime p_Date, bool p_blnRecalculerDurees)
        {
            if (!EstCharger)
                return;
            if (p_blnRecalculerDurees || !Commencer)
            {
                Enregistrement.DUREE_PASSAGE_PLANIFIEE = Enregistrement.DUREE_PASSAGE_PREVUE;
                Enregistrement.DUREE_REGLAGE_PLANIFIEE = Enregistrement.DUREE_REGLAGE_PREVUE;
            }
            int w_intDuree = (int)Math.Round(Enregistrement.DUREE_PASSAGE_PLANIFIEE + Enregistrement.DUREE_REGLAGE_PLANIFIEE);
            Enregistrement.DUREE_TACHE_PLANIFIEE = w_intDuree;
            Enregistrement.DATE_DEBUT_TACHE = p_Date;
            Enregistrement.DATE_FIN_TACHE = f_Fin(p_Date, w_intDuree);
        }

        // Fin d'une durée de p_intDuree minutes de travail commencée à p_Date sur le calendrier de la tâche.
        private DateTime f_Fin(DateTime p_Date, int p_intDuree)
        {
            string w_strCalendrier = GetCodeCalendrier();
            if (string.IsNullOrEmpty(w_strCalendrier) || _oPlanning.dsCalendrier.CALENDRIER_ANNEE.Select("COD_CALENDRIER = '" + w_strCalendrier.Replace("'", "''") + "'").Length == 0)
                return p_Date.AddMinutes(p_intDuree);
            return _oPlanning.Chrono.Calendrier_AddDuration(p_Date, p_intDuree, w_strCalendrier);
        }

        /// <summary>Remet la tâche à son début déclaré ; faux quand elle n'en a pas (ou qu'il est déjà le sien).</summary>
        public bool Repositionne_Date_Debut_Declaree()
        {
            if (!EstCharger || Enregistrement.IsNull("DATE_DEBUT_TACHE_DECLAREE"))
                return false;
            DateTime w_dteDeclaree = (DateTime)Enregistrement["DATE_DEBUT_TACHE_DECLAREE"];
            if (w_dteDeclaree == Date_Debut_Tache)
                return false;
            Assigne_Date_Debut_Tache(w_dteDeclaree, false);
            return true;
        }

        /// <summary>
        /// Reporte la tâche : à une date (_Date_, DebutPlusTot, eRPT_Debut, Ressource, _DateCalendrier_),
        /// d'un nombre d'heures (Rp_Heure, Nombre, _Decalage_), de jours (Type_Jours), de semaines
        /// (Type_Semaines), de mois (NB_MOIS), d'heures travaillées (Ouvre, _DecalageOuvres_), ou juste
        /// après sa fin (Type_Immediat). p_blnEnfants pousse les tâches qui la suivent par un lien
        /// quand elle finit après leur début, p_blnParents tire celles qui la précèdent quand elle
        /// commence avant leur fin. Rend les tâches ainsi déplacées (à valider et enregistrer par
        /// l'appelant) ; une tâche verrouillée ne bouge pas, sauf p_blnVerrouillees.
        /// </summary>
        public List<claAppGestionTache> Reporter(bool p_blnApres, int p_intSens, eTypeReport p_Type, object p_Valeur, bool p_blnAlertes = true, bool p_blnVerrouillees = false,
            bool p_blnEnfants = false, bool p_blnParents = false, List<long> p_lstDejaTraite = null, DateTime p_dteMin = default, DateTime p_dteMax = default, bool p_blnCalendrier = true)
        {
            List<claAppGestionTache> w_lstDeplacees = new List<claAppGestionTache>();
            Liste_Taches_Modifiees = new List<DataRow>();
            if (!EstCharger || (Verrouiller && !p_blnVerrouillees))
                return w_lstDeplacees;
            DateTime w_dteDebut = f_Date_Report(p_Type, p_Valeur);
            if (p_dteMin != default(DateTime) && w_dteDebut < p_dteMin)
                w_dteDebut = p_dteMin;
            if (p_dteMax != default(DateTime) && w_dteDebut > p_dteMax)
                w_dteDebut = p_dteMax;
            Assigne_Date_Debut_Tache(w_dteDebut, false);
            List<long> w_lstTraite = p_lstDejaTraite ?? new List<long>();
            if (!w_lstTraite.Contains(Identifiant))
                w_lstTraite.Add(Identifiant);
            if (p_blnEnfants)
                w_lstDeplacees.AddRange(Reporter_Enfants(p_blnVerrouillees, w_lstTraite));
            if (p_blnParents)
                w_lstDeplacees.AddRange(Reporter_Parents(p_blnVerrouillees, w_lstTraite));
            if (p_blnAlertes)
                Calcul_Alertes(false);
            Liste_Taches_Modifiees = w_lstDeplacees.Select(t => (DataRow)t.Enregistrement).ToList();
            return w_lstDeplacees;
        }

        private DateTime f_Date_Report(eTypeReport p_Type, object p_Valeur)
        {
            DateTime w_dteDebut = Date_Debut_Tache;
            switch (p_Type)
            {
                case eTypeReport._Date_:
                case eTypeReport.DebutPlusTot:
                case eTypeReport.eRPT_Debut:
                case eTypeReport.Ressource:
                case eTypeReport._DateCalendrier_:
                    return p_Valeur is DateTime w_dte ? w_dte : w_dteDebut;
                case eTypeReport.Type_Immediat:
                    return Date_Fin_Tache;
                case eTypeReport.Type_Jours:
                    return w_dteDebut.AddDays(Convert.ToDouble(p_Valeur));
                case eTypeReport.Type_Semaines:
                    return w_dteDebut.AddDays(7 * Convert.ToDouble(p_Valeur));
                case eTypeReport.NB_MOIS:
                    return w_dteDebut.AddMonths(Convert.ToInt32(p_Valeur));
                case eTypeReport.Ouvre:
                case eTypeReport._DecalageOuvres_:
                    string w_strCalendrier = GetCodeCalendrier();
                    return string.IsNullOrEmpty(w_strCalendrier) ? w_dteDebut.AddHours(Convert.ToDouble(p_Valeur)) : _oPlanning.Chrono.Calendrier_AddDuration(w_dteDebut, Convert.ToInt32(p_Valeur) * 60, w_strCalendrier);
                case eTypeReport.Aucun:
                    return w_dteDebut;
                default:
                    return w_dteDebut.AddHours(Convert.ToDouble(p_Valeur));
            }
        }

        /// <summary>
        /// Reporte les tâches qui suivent celle-ci par un lien, de proche en proche : une suivante
        /// qui commence avant ce que le lien lui permet (fin de la tâche et durée du lien) y est
        /// poussée ; avec p_blnRegrouper, elle y est mise même quand elle commence plus tard (la
        /// gamme est regroupée). p_intNiveau limite la profondeur en liens (0 ou moins : toute la
        /// chaîne) ; p_lstDejaTraite reçoit les tâches traitées, qui ne bougent plus. Rend les
        /// tâches déplacées (à valider et enregistrer par l'appelant) ; null quand une tâche à
        /// déplacer est verrouillée ou commencée : alors aucune n'a bougé.
        /// </summary>
        public List<claAppGestionTache> Reporter_Enfants(bool p_blnRegrouper = false, List<long> p_lstDejaTraite = null, int p_intNiveau = 0)
        {
            return f_Reporter_Voisins(true, p_blnRegrouper, p_lstDejaTraite ?? new List<long> { Identifiant }, p_intNiveau, DateTime.MinValue);
        }

        /// <summary>
        /// Reporte de même les tâches qui précèdent celle-ci : une précédente qui finit après ce que
        /// le lien lui permet (début de la tâche, ou p_dteDate quand elle est donnée, moins la durée
        /// du lien) y est tirée ; avec p_blnRegrouper, elle y est mise même quand elle finit plus tôt.
        /// Sans p_blnTachesPrecedentes les précédentes restent où elles sont (liste vide).
        /// </summary>
        public List<claAppGestionTache> Reporter_Parents(bool p_blnRegrouper = false, List<long> p_lstDejaTraite = null, int p_intNiveau = 0, DateTime p_dteDate = default, bool p_blnTachesPrecedentes = true)
        {
            if (!p_blnTachesPrecedentes)
                return new List<claAppGestionTache>();
            return f_Reporter_Voisins(false, p_blnRegrouper, p_lstDejaTraite ?? new List<long> { Identifiant }, p_intNiveau, p_dteDate);
        }

        private List<claAppGestionTache> f_Reporter_Voisins(bool p_blnSuivantes, bool p_blnRegrouper, List<long> p_lstDejaTraite, int p_intNiveau, DateTime p_dteDate)
        {
            List<claAppGestionTache> w_lstDeplacees = new List<claAppGestionTache>();
            List<long> w_lstTraitees = new List<long>();
            Queue<Tuple<claAppGestionTache, int>> w_AVoir = new Queue<Tuple<claAppGestionTache, int>>();
            w_AVoir.Enqueue(Tuple.Create(this, 1));
            while (w_AVoir.Count > 0)
            {
                var w_Courant = w_AVoir.Dequeue();
                claAppGestionTache w_Tache = w_Courant.Item1;
                dsLien0.LIENRow[] w_Liens = p_blnSuivantes ? _oPlanning.dsLien.LIEN.FindByID_TACHE_SOURCE(w_Tache.Identifiant) : _oPlanning.dsLien.LIEN.FindByID_TACHE_DESTINATION(w_Tache.Identifiant);
                foreach (dsLien0.LIENRow w_Lien in w_Liens)
                {
                    long w_IdVoisin = p_blnSuivantes ? w_Lien.ID_TACHE_DESTINATION : w_Lien.ID_TACHE_SOURCE;
                    claAppGestionTache w_Voisin = null;
                    if (p_lstDejaTraite.Contains(w_IdVoisin) || w_lstTraitees.Contains(w_IdVoisin) || !Factory(_oPlanning, w_IdVoisin, ref w_Voisin) || w_Voisin.A_Planifier)
                        continue;
                    DateTime w_dteDebut;
                    if (p_blnSuivantes)
                    {
                        DateTime w_dteAuPlusTot = w_Tache.Date_Fin_Tache.AddMinutes(w_Lien.DUREE_LIEN);
                        if (w_Voisin.Date_Debut_Tache == w_dteAuPlusTot || (!p_blnRegrouper && w_Voisin.Date_Debut_Tache > w_dteAuPlusTot))
                            continue;
                        w_dteDebut = w_dteAuPlusTot;
                    }
                    else
                    {
                        DateTime w_dteRepere = ReferenceEquals(w_Tache, this) && p_dteDate != DateTime.MinValue ? p_dteDate : w_Tache.Date_Debut_Tache;
                        DateTime w_dteAuPlusTard = w_dteRepere.AddMinutes(-w_Lien.DUREE_LIEN);
                        if (w_Voisin.Date_Fin_Tache == w_dteAuPlusTard || (!p_blnRegrouper && w_Voisin.Date_Fin_Tache < w_dteAuPlusTard))
                            continue;
                        w_dteDebut = w_dteAuPlusTard.AddMinutes(-w_Voisin.Enregistrement.DUREE_TACHE_PLANIFIEE);
                    }
                    if (w_Voisin.Verrouiller || w_Voisin.Commencer || w_Voisin.Terminer)
                    {
                        foreach (claAppGestionTache w_Deplacee in w_lstDeplacees)
                        {
                            w_Deplacee.Annuler();
                            w_Deplacee.Decharger();
                        }
                        return null;
                    }
                    w_Voisin.Assigne_Date_Debut_Tache(w_dteDebut, false);
                    w_lstTraitees.Add(w_IdVoisin);
                    w_lstDeplacees.Add(w_Voisin);
                    if (p_intNiveau <= 0 || w_Courant.Item2 < p_intNiveau)
                        w_AVoir.Enqueue(Tuple.Create(w_Voisin, w_Courant.Item2 + 1));
                }
            }
            p_lstDejaTraite.AddRange(w_lstTraitees);
            return w_lstDeplacees;
        }

        #endregion

        #region Gamme et contraintes

        /// <summary>La gamme réelle de la tâche (ses tâches liées), relue dans les liens.</summary>
        public List<sNoeudReel> Recherche_Gamme_Reelle()
        {
            return GammeReel;
        }

        /// <summary>Toutes les tâches qui suivent celle-ci dans sa gamme, par les liens, de proche en proche.</summary>
        public List<long> getListeTacheSuivantesGamme() => f_Gamme(true);

        /// <summary>Toutes les tâches qui précèdent celle-ci dans sa gamme, par les liens, de proche en proche.</summary>
        public List<long> getListeTachePrecedentesGamme() => f_Gamme(false);

        private List<long> f_Gamme(bool p_blnSuivantes)
        {
            List<long> w_lst = new List<long>();
            Queue<long> w_AVoir = new Queue<long>();
            w_AVoir.Enqueue(Identifiant);
            while (w_AVoir.Count > 0)
            {
                long w_Id = w_AVoir.Dequeue();
                foreach (dsLien0.LIENRow w_Lien in p_blnSuivantes ? _oPlanning.dsLien.LIEN.FindByID_TACHE_SOURCE(w_Id) : _oPlanning.dsLien.LIEN.FindByID_TACHE_DESTINATION(w_Id))
                {
                    long w_IdVoisin = p_blnSuivantes ? w_Lien.ID_TACHE_DESTINATION : w_Lien.ID_TACHE_SOURCE;
                    if (w_IdVoisin != Identifiant && !w_lst.Contains(w_IdVoisin))
                    {
                        w_lst.Add(w_IdVoisin);
                        w_AVoir.Enqueue(w_IdVoisin);
                    }
                }
            }
            return w_lst;
        }

        /// <summary>Vrai quand une tâche de la gamme est à planifier ; p_blnToutes dit si toutes le sont.</summary>
        public void Gamme_A_Planifier(ref bool p_blnUne, ref bool p_blnToutes)
        {
            List<dsTache1.TACHERow> w_Taches = GammeReel.Select(n => _oPlanning.dsTache.TACHE.FindByID_TACHE(n.lngIdentifiant)).Where(r => r != null).ToList();
            p_blnUne = w_Taches.Any(r => r.FLAG_TACHE_A_PLANIFIER);
            p_blnToutes = w_Taches.Count > 0 && w_Taches.All(r => r.FLAG_TACHE_A_PLANIFIER);
        }

        /// <summary>
        /// Date de contrainte de la tâche : début au plus tôt ou fin au plus tard, de la tâche ou de
        /// sa gamme (la plus tardive des débuts au plus tôt, la plus tôt des fins au plus tard) ;
        /// DateTime.MinValue sans contrainte.
        /// </summary>
        public DateTime GetDateContrainte(eTypeContrainte p_Type, int p_intIndex = -1)
        {
            switch (p_Type)
            {
                case eTypeContrainte.DATE_DEBUT_PLUS_TOT:
                case eTypeContrainte.DebutAuPlusTot:
                    return Date_Debut_Plus_Tot;
                case eTypeContrainte.DATE_FIN_PLUS_TARD:
                case eTypeContrainte.FIN_AU_PLUS_TARD:
                    return Date_Fin_Plus_Tard;
                case eTypeContrainte.DATE_DEBUT_PLUS_TOT_GAMME:
                case eTypeContrainte.DEBUT_AU_PLUS_TOT_GAMME:
                    return Date_Debut_Plus_Tot_Gamme;
                case eTypeContrainte.DATE_FIN_PLUS_TARD_GAMME:
                case eTypeContrainte.FIN_AU_PLUS_TARD_GAMME:
                    return Date_Fin_Plus_Tard_Gamme;
                default:
                    return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Recalcule les contraintes de la tâche d'après ses liens : début au plus tôt calculé (la
        /// fin des tâches qui la précèdent), fin au plus tard calculée (le début des tâches qui la
        /// suivent) ; les dates réelles sont les plus strictes des saisies et des calculées.
        /// p_blnEnregistrer n'est gardé que pour les appelants : les valeurs sont écrites sur la ligne.
        /// </summary>
        public void Recalcul_Dates_Contraintes(bool p_blnEnregistrer)
        {
            if (!EstCharger)
                return;
            dsTache1.TACHERow w_Row = Enregistrement;
            DateTime w_dtePlusTot = DateFin_TachePrecedentes();
            w_Row["DATE_DEBUT_PLUS_TOT_CALCULEE"] = w_dtePlusTot == DateTime.MinValue ? (object)DBNull.Value : w_dtePlusTot;
            DateTime w_dtePlusTard = DateTime.MaxValue;
            foreach (dsLien0.LIENRow w_Lien in _oPlanning.dsLien.LIEN.FindByID_TACHE_SOURCE(Identifiant))
            {
                dsTache1.TACHERow w_Suivante = _oPlanning.dsTache.TACHE.FindByID_TACHE(w_Lien.ID_TACHE_DESTINATION);
                if (w_Suivante != null && w_Suivante.DATE_DEBUT_TACHE.AddMinutes(-w_Lien.DUREE_LIEN) < w_dtePlusTard)
                    w_dtePlusTard = w_Suivante.DATE_DEBUT_TACHE.AddMinutes(-w_Lien.DUREE_LIEN);
            }
            w_Row["DATE_FIN_PLUS_TARD_CALCULEE"] = w_dtePlusTard == DateTime.MaxValue ? (object)DBNull.Value : w_dtePlusTard;
            w_Row["DATE_DEBUT_PLUS_TOT_REELLE"] = f_Plus_Stricte("DATE_DEBUT_PLUS_TOT_SAISIE", "DATE_DEBUT_PLUS_TOT_CALCULEE", true);
            w_Row["DATE_FIN_AU_PLUS_TARD_REELLE"] = f_Plus_Stricte("DATE_FIN_PLUS_TARD_SAISIE", "DATE_FIN_PLUS_TARD_CALCULEE", false);
        }

        private object f_Plus_Stricte(string p_strSaisie, string p_strCalculee, bool p_blnPlusTard)
        {
            object w_Saisie = Enregistrement[p_strSaisie], w_Calculee = Enregistrement[p_strCalculee];
            if (w_Saisie is DBNull)
                return w_Calculee;
            if (w_Calculee is DBNull)
                return w_Saisie;
            return (DateTime)w_Saisie > (DateTime)w_Calculee == p_blnPlusTard ? w_Saisie : w_Calculee;
        }

        /// <summary>Recalcule les contraintes de la tâche puis de ses suivantes (p_blnToute : de toute sa gamme), dans l'ordre des liens.</summary>
        public void PropagerContraintes(bool p_blnToute)
        {
            if (!EstCharger)
                return;
            List<long> w_Ids = new List<long> { Identifiant };
            w_Ids.AddRange(getListeTacheSuivantesGamme());
            if (p_blnToute)
                w_Ids.InsertRange(0, getListeTachePrecedentesGamme());
            claAppGestionTache w_Tache = null;
            foreach (long w_Id in w_Ids.Distinct())
                if (Factory(_oPlanning, w_Id, ref w_Tache))
                    w_Tache.Recalcul_Dates_Contraintes(true);
        }

        /// <summary>Recalcule les contraintes des tâches de la gamme qui ne sont pas dans p_lstTraitees, et les y ajoute.</summary>
        public void Actualise_Gamme(List<long> p_lstTraitees)
        {
            claAppGestionTache w_Tache = null;
            foreach (sNoeudReel w_Noeud in GammeReel)
            {
                if (p_lstTraitees.Contains(w_Noeud.lngIdentifiant))
                    continue;
                p_lstTraitees.Add(w_Noeud.lngIdentifiant);
                if (Factory(_oPlanning, w_Noeud.lngIdentifiant, ref w_Tache))
                    w_Tache.Recalcul_Dates_Contraintes(true);
            }
        }

        /// <summary>Remet à zéro ce que le planning a calculé pour la tâche (contraintes calculées), puis le recalcule.</summary>
        public void ReinitCalcul(bool p_blnContraintes)
        {
            if (!EstCharger)
                return;
            Enregistrement["DATE_DEBUT_PLUS_TOT_CALCULEE"] = DBNull.Value;
            Enregistrement["DATE_FIN_PLUS_TARD_CALCULEE"] = DBNull.Value;
            if (p_blnContraintes)
                Recalcul_Dates_Contraintes(true);
        }

        #endregion

        #region Alertes de position

        /// <summary>
        /// Alerte « hors gamme » de la tâche : elle commence avant la fin d'une tâche qui la précède
        /// par un lien, ou finit après le début d'une tâche qui la suit.
        /// </summary>
        public void Calcul_Alertes_Position(bool p_blnEnregistrer)
        {
            claAppGestionTacheAlertesCollection w_oAlertes = Alertes;
            if (w_oAlertes == null)
                return;
            DateTime w_dtePlusTot = DateFin_TachePrecedentes();
            bool w_blnAvantPredecesseur = w_dtePlusTot != DateTime.MinValue && Date_Debut_Tache < w_dtePlusTot;
            bool w_blnApresSuccesseur = _oPlanning.dsLien.LIEN.FindByID_TACHE_SOURCE(Identifiant).Any(l =>
                _oPlanning.dsTache.TACHE.FindByID_TACHE(l.ID_TACHE_DESTINATION) is dsTache1.TACHERow w_Suivante && Date_Fin_Tache.AddMinutes(l.DUREE_LIEN) > w_Suivante.DATE_DEBUT_TACHE);
            f_Positionner_Alerte(w_oAlertes, w_blnAvantPredecesseur || w_blnApresSuccesseur, eFamille_Alerte.Contraintes, eClasse_Alerte.Generique, eNumero_Alerte.Alerte_hors_gamme);
            if (p_blnEnregistrer)
                w_oAlertes.Enregistrer();
        }

        /// <summary>Alertes de la tâche (retard, position) une fois qu'elle est commencée ou terminée.</summary>
        public void Calcul_Alertes_Commencer_Terminer()
        {
            Calcul_Alertes(false);
            Calcul_Alertes_Position(false);
        }

        /// <summary>Recalcule les alertes de position des tâches qui précèdent celle-ci.</summary>
        public void Calcul_Alertes_Parents()
        {
            f_Alertes_Voisines(getListeTachePrecedentes());
        }

        /// <summary>Recalcule les alertes de position des tâches qui suivent celle-ci.</summary>
        public void Calcul_Alertes_Enfants()
        {
            f_Alertes_Voisines(getListeTacheSuivantes());
        }

        private void f_Alertes_Voisines(List<long> p_Ids)
        {
            claAppGestionTache w_Tache = null;
            foreach (long w_Id in p_Ids)
                if (Factory(_oPlanning, w_Id, ref w_Tache))
                    w_Tache.Calcul_Alertes_Position(true);
        }

        #endregion
    }
}
