using System;
using System.Collections.Generic;
using System.Data;

namespace DirectPlanning
{
    /// <summary>
    /// Jour type (table JOUR_TYPE de dsCalendrier) : ses factions actives (jour, matin, après-midi,
    /// nuit) et leurs horaires (DETAIL_JOUR_TYPE).
    /// </summary>
    public class claAppGestionJour : claAppGestionRoot
    {
        public claAppGestionJour(claBag p_oBag, AppLayer.ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        public new dsCalendrier.JOUR_TYPERow Enregistrement => (dsCalendrier.JOUR_TYPERow)base.Enregistrement;

        protected override DataTable Table => _oPlanning.dsCalendrier.JOUR_TYPE;
        protected override string NomChampLibelle => "LIB_JOUR_TYPE";
        protected override string NomChampCouleur => "COULEUR";
        protected override string NomElement => Texte("le jour type");

        public string CODE_JOUR_TYPE => Enregistrement.COD_JOUR_TYPE;

        /// <summary>Catégorie du jour type (eJourType : habituel, férié, horaire d'un jour...).</summary>
        public short Categorie => Enregistrement.CATEGORIE_JOUR_TYPE;

        public bool FLAG_FACTION_JOUR_ACTIVE { get => Enregistrement.FLAG_FACTION_JOUR_ACTIVE; set => Enregistrement.FLAG_FACTION_JOUR_ACTIVE = value; }
        public bool FLAG_FACTION_MATIN_ACTIVE { get => Enregistrement.FLAG_FACTION_MATIN_ACTIVE; set => Enregistrement.FLAG_FACTION_MATIN_ACTIVE = value; }
        public bool FLAG_FACTION_APRESMIDI_ACTIVE { get => Enregistrement.FLAG_FACTION_APRESMIDI_ACTIVE; set => Enregistrement.FLAG_FACTION_APRESMIDI_ACTIVE = value; }
        public bool FLAG_FACTION_NUIT_ACTIVE { get => Enregistrement.FLAG_FACTION_NUIT_ACTIVE; set => Enregistrement.FLAG_FACTION_NUIT_ACTIVE = value; }

        public string LIB_JOUR_TYPE { get => Enregistrement.LIB_JOUR_TYPE; set => Enregistrement.LIB_JOUR_TYPE = value; }

        /// <summary>
        /// Nouveau jour type de la catégorie p_Categorie. Sans code donné, il en reçoit un libre : pour
        /// un horaire propre à une semaine (p_strCodeSemaine), le code de la semaine suivi du jour
        /// p_Option (une date) ; sinon « JT_ » et un numéro. Il est supprimable et se range en dernier.
        /// </summary>
        public bool Ajouter(string p_strCode, string p_strCodeSemaine, object p_Option, eJourType p_Categorie)
        {
            string w_strCode = p_strCode;
            if (string.IsNullOrEmpty(w_strCode))
            {
                string w_strBase = string.IsNullOrEmpty(p_strCodeSemaine) ? "JT_" : p_strCodeSemaine + (p_Option is DateTime w_dte ? "-" + w_dte.ToString("yyyyMMdd") : string.Empty) + "-";
                int w_intNumero = 1;
                while (Table.Rows.Find(w_strBase + w_intNumero.ToString("000")) != null)
                    w_intNumero++;
                w_strCode = w_strBase + w_intNumero.ToString("000");
            }
            if (!Ajouter(w_strCode))
                return false;
            Enregistrement.CATEGORIE_JOUR_TYPE = (short)p_Categorie;
            Enregistrement.FLAG_SUPPRIMABLE = true;
            Enregistrement.ORDRE = (short)(Maximum("ORDRE") + 1);
            return true;
        }

        /// <summary>
        /// Reprend dans le jour chargé les factions de p_oSource et, avec p_blnDetails, leurs
        /// horaires et pauses ; avec p_blnCode, aussi son libellé et sa couleur.
        /// </summary>
        public void Copie(ref claAppGestionJour p_oSource, bool p_blnCode, bool p_blnDetails)
        {
            if (p_blnCode)
            {
                LIB_JOUR_TYPE = p_oSource.LIB_JOUR_TYPE;
                Enregistrement.COULEUR = p_oSource.Enregistrement.COULEUR;
            }
            FLAG_FACTION_JOUR_ACTIVE = p_oSource.FLAG_FACTION_JOUR_ACTIVE;
            FLAG_FACTION_MATIN_ACTIVE = p_oSource.FLAG_FACTION_MATIN_ACTIVE;
            FLAG_FACTION_APRESMIDI_ACTIVE = p_oSource.FLAG_FACTION_APRESMIDI_ACTIVE;
            FLAG_FACTION_NUIT_ACTIVE = p_oSource.FLAG_FACTION_NUIT_ACTIVE;
            if (!p_blnDetails)
                return;
            foreach (eFaction w_Faction in new[] { eFaction.Jour, eFaction.Matin, eFaction.ApresMidi, eFaction.Nuit })
            {
                claAppGestionDetailJour w_oSource = p_oSource.f_Detail(w_Faction);
                if (!w_oSource.EstCharger)
                    continue;
                claAppGestionDetailJour w_oDetail = get_Details_Jour(w_Faction);
                foreach (System.Data.DataColumn w_Colonne in _oPlanning.dsCalendrier.DETAIL_JOUR_TYPE.Columns)
                    if (w_Colonne.ColumnName != "COD_JOUR_TYPE" && w_Colonne.ColumnName != "FACTION")
                        w_oDetail.Enregistrement[w_Colonne] = w_oSource.Enregistrement[w_Colonne.ColumnName];
            }
        }

        /// <summary>Semaines types qui ont ce jour type sur un de leurs jours actifs.</summary>
        public dsCalendrier.SEMAINE_TYPERow[] getListeSemaineEmploi()
        {
            var w_lst = new System.Collections.Generic.List<dsCalendrier.SEMAINE_TYPERow>();
            string w_strJour = null;
            bool w_blnHoraire = false;
            claAppGestionSemaine w_oSemaine = new claAppGestionSemaine(_oBag, _oPlanning) { Lecture_Seule = true, Active_Evenement_Message = false };
            foreach (dsCalendrier.SEMAINE_TYPERow w_Row in _oPlanning.dsCalendrier.SEMAINE_TYPE.Select())
            {
                w_oSemaine.Charger(w_Row.COD_SEMAINE_TYPE);
                for (int i = 1; i <= 7; i++)
                {
                    if (w_oSemaine.Est_Jour_Definit(i, ref w_strJour, ref w_blnHoraire) && w_strJour == CODE_JOUR_TYPE)
                    {
                        w_lst.Add(w_Row);
                        break;
                    }
                }
            }
            return w_lst.ToArray();
        }

        /// <summary>Horaire « HH:mm - HH:mm » de la faction p_Faction quand elle est active ; vide sinon.</summary>
        public string GetPlageHoraire(eFaction p_Faction)
        {
            bool w_blnActive = p_Faction == eFaction.Jour ? FLAG_FACTION_JOUR_ACTIVE
                : p_Faction == eFaction.Matin ? FLAG_FACTION_MATIN_ACTIVE
                : p_Faction == eFaction.ApresMidi ? FLAG_FACTION_APRESMIDI_ACTIVE
                : p_Faction == eFaction.Nuit && FLAG_FACTION_NUIT_ACTIVE;
            claAppGestionDetailJour w_oDetail = w_blnActive ? f_Detail(p_Faction) : null;
            if (w_oDetail == null || !w_oDetail.EstCharger)
                return string.Empty;
            return w_oDetail.DP_HEURE_DEBUT_FACTION.ToString("hh\\:mm") + " - " + w_oDetail.DP_HEURE_FIN_FACTION.ToString("hh\\:mm");
        }

        // Horaires du jour chargé rendus par get_Details_Jour, un par faction : les mêmes jusqu'à
        // Enregistrer, qui les écrit avec le jour, ou Annuler, qui les remet dans leur état de départ.
        private readonly Dictionary<eFaction, claAppGestionDetailJour> _dicDetails = new Dictionary<eFaction, claAppGestionDetailJour>();

        /// <summary>
        /// Horaire de la faction p_Faction du jour chargé, créé (vide, hors de la table jusqu'à
        /// Enregistrer) quand le jour n'en a pas encore et n'est pas en lecture seule ; en lecture seule,
        /// non chargé dans ce cas.
        /// </summary>
        public claAppGestionDetailJour get_Details_Jour(eFaction p_Faction)
        {
            if (_dicDetails.TryGetValue(p_Faction, out claAppGestionDetailJour w_oDetail) && w_oDetail.EstCharger && w_oDetail.Enregistrement.COD_JOUR_TYPE == Enregistrement.COD_JOUR_TYPE)
                return w_oDetail;
            w_oDetail = new claAppGestionDetailJour(_oBag, _oPlanning) { Lecture_Seule = Lecture_Seule };
            if (!w_oDetail.Charger(Enregistrement.COD_JOUR_TYPE, p_Faction) && !Lecture_Seule)
            {
                w_oDetail.Ajouter(Enregistrement.COD_JOUR_TYPE);
                w_oDetail.Enregistrement.FACTION = (byte)p_Faction;
            }
            _dicDetails[p_Faction] = w_oDetail;
            return w_oDetail;
        }

        /// <summary>Ecrit le jour puis les horaires de ses factions rendus par get_Details_Jour.</summary>
        public override bool Enregistrer()
        {
            if (!base.Enregistrer())
                return false;
            foreach (claAppGestionDetailJour w_oDetail in _dicDetails.Values)
                if (w_oDetail.EstCharger && w_oDetail.Enregistrement.COD_JOUR_TYPE == CODE_JOUR_TYPE)
                    w_oDetail.Enregistrer();
            return true;
        }

        /// <summary>Remet le jour et les horaires rendus par get_Details_Jour dans leur état de départ.</summary>
        public override void Annuler()
        {
            foreach (claAppGestionDetailJour w_oDetail in _dicDetails.Values)
                w_oDetail.Annuler();
            _dicDetails.Clear();
            base.Annuler();
        }

        /// <summary>Début et fin (minutes depuis minuit) de la faction p_Faction ; faux quand le jour ne l'a pas.</summary>
        public bool getHeureFaction(eFaction p_Faction, ref int p_intDebut, ref int p_intFin)
        {
            claAppGestionDetailJour w_oDetail = f_Detail(p_Faction);
            if (!w_oDetail.EstCharger)
                return false;
            p_intDebut = w_oDetail.Enregistrement.HEURE_DEBUT_FACTION;
            p_intFin = w_oDetail.Enregistrement.HEURE_FIN_FACTION;
            return true;
        }

        /// <summary>Début et fin (minutes depuis minuit) de la pause p_intPause (1 à 4) de la faction ; faux quand elle n'est pas active.</summary>
        public bool getPauseFaction(eFaction p_Faction, int p_intPause, ref int p_intDebut, ref int p_intFin)
        {
            claAppGestionDetailJour w_oDetail = f_Detail(p_Faction);
            if (p_intPause < 1 || p_intPause > 4 || !w_oDetail.EstCharger
                || !(bool)w_oDetail.Enregistrement["FLAG_PAUSE_" + p_intPause + "_ACTIVE"])
                return false;
            p_intDebut = (int)w_oDetail.Enregistrement["HEURE_DEBUT_PAUSE_" + p_intPause];
            p_intFin = (int)w_oDetail.Enregistrement["HEURE_FIN_PAUSE_" + p_intPause];
            return true;
        }

        /// <summary>
        /// Intervalles du jour chargé (minutes depuis son minuit) : non travaillé de minuit à minuit,
        /// recouvert par chaque faction active, puis par ses pauses. Une faction de nuit déborde au-delà
        /// de 1440.
        /// </summary>
        public claAppCollectionIntervalCalendrier GetIntervalles(DateTime p_dteJour)
        {
            claAppCollectionIntervalCalendrier w_oJour = new claAppCollectionIntervalCalendrier(p_dteJour);
            w_oJour.AddInterval(new claAppIntervalCalendrier(false, 0, 1440));
            // Les jours non travaillés (JT_NT) et fériés (JT_FERIE) n'ont aucune faction, quelles
            // que soient leurs cases.
            if (string.Equals(CODE_JOUR_TYPE, "JT_NT", StringComparison.OrdinalIgnoreCase) || string.Equals(CODE_JOUR_TYPE, "JT_FERIE", StringComparison.OrdinalIgnoreCase))
                return w_oJour;
            f_Ajouter_Faction(w_oJour, FLAG_FACTION_JOUR_ACTIVE, eFaction.Jour);
            f_Ajouter_Faction(w_oJour, FLAG_FACTION_MATIN_ACTIVE, eFaction.Matin);
            f_Ajouter_Faction(w_oJour, FLAG_FACTION_APRESMIDI_ACTIVE, eFaction.ApresMidi);
            f_Ajouter_Faction(w_oJour, FLAG_FACTION_NUIT_ACTIVE, eFaction.Nuit);
            return w_oJour;
        }

        private void f_Ajouter_Faction(claAppCollectionIntervalCalendrier p_oJour, bool p_blnActive, eFaction p_Faction)
        {
            if (!p_blnActive)
                return;
            claAppGestionDetailJour w_oDetail = f_Detail(p_Faction);
            if (w_oDetail.EstCharger)
                w_oDetail.Ajouter_Intervalles(p_oJour);
        }

        // Horaire de la faction tel qu'il est dans la table, sans le créer.
        private claAppGestionDetailJour f_Detail(eFaction p_Faction)
        {
            claAppGestionDetailJour w_oDetail = new claAppGestionDetailJour(_oBag, _oPlanning) { Lecture_Seule = true };
            w_oDetail.Charger(Enregistrement.COD_JOUR_TYPE, p_Faction);
            return w_oDetail;
        }
    }
}
