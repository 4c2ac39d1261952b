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

        public bool FLAG_FACTION_JOUR_ACTIVE { get => Enregistrement.FLAG_FACTION_JOUR_ACTIVE; set => Enregistrement.FLAG_FACTION_JOUR_ACTIVE = value; }
        public bool FLAG_FACTION_MATIN_ACTIVE { get => Enregistrement.FLAG_FACTION_MATIN_ACTIVE; set => Enregistrement.FLAG_FACTION_MATIN_ACTIVE = value; }
        public bool FLAG_FACTION_APRESMIDI_ACTIVE { get => Enregistrement.FLAG_FACTION_APRESMIDI_ACTIVE; set => Enregistrement.FLAG_FACTION_APRESMIDI_ACTIVE = value; }
        public bool FLAG_FACTION_NUIT_ACTIVE { get => Enregistrement.FLAG_FACTION_NUIT_ACTIVE; set => Enregistrement.FLAG_FACTION_NUIT_ACTIVE = value; }

        /// <summary>Horaire de la faction p_Faction du jour chargé ; non chargé quand le jour n'en a pas.</summary>
        public claAppGestionDetailJour get_Details_Jour(eFaction p_Faction)
        {
            claAppGestionDetailJour w_oDetail = new claAppGestionDetailJour(_oBag, _oPlanning) { Lecture_Seule = Lecture_Seule };
            w_oDetail.Charger(Enregistrement.COD_JOUR_TYPE, p_Faction);
            return w_oDetail;
        }

        /// <summary>
        /// Intervalles du jour chargé (minutes depuis son minuit) : non travaillé de minuit à minuit,
        /// recouvert par chaque faction active, puis par ses pauses. Une faction de nuit déborde au-delà
        /// de 1440.
        /// </summary>
        public claAppCollectionIntervalCalendrier GetIntervalles(System.DateTime p_dteJour)
        {
            claAppCollectionIntervalCalendrier w_oJour = new claAppCollectionIntervalCalendrier(p_dteJour);
            w_oJour.AddInterval(new claAppIntervalCalendrier(false, 0, 1440));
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
            claAppGestionDetailJour w_oDetail = get_Details_Jour(p_Faction);
            if (w_oDetail.EstCharger)
                w_oDetail.Ajouter_Intervalles(p_oJour);
        }
    }
}
