using System;
using System.Data;
using System.Drawing;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>Gestion du marqueur d'une tâche (table TACHE_MARQUEUR, clé ID_TACHE et NUM_MARQUEUR).</summary>
    public partial class claAppGestionTacheMarqueur : claAppGestionRoot
    {
        private claAppgestionConfigMarqueur _oConfiguration;

        public claAppGestionTacheMarqueur(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        /// <summary>Marqueur hors de tout planning : il reste non chargé.</summary>
        public claAppGestionTacheMarqueur() : base(null, null)
        {
        }

        protected override DataTable Table => _oPlanning.dsTache.TACHE_MARQUEUR;

        public new dsTache1.TACHE_MARQUEURRow Enregistrement => (dsTache1.TACHE_MARQUEURRow)base.Enregistrement;

        public bool Charger(long p_IdTache, short p_NumMarqueur)
        {
            return Charger_Cle(p_IdTache, p_NumMarqueur);
        }

        public bool FLAG_ACTIF => Enregistrement.FLAG_ACTIF;

        public short NUM_ETAT => Enregistrement.NUM_ETAT;

        public short RECEPTION_ELEMENT => Enregistrement.RECEPTION_ELEMENT;

        public DateTime DATE_RECEPTION_PREVUE => Enregistrement.DATE_RECEPTION_PREVUE;

        public DateTime DATE_RECEPTION_EFFECTIVE => Enregistrement.DATE_RECEPTION_EFFECTIVE;

        public string get_DONNEE_PARAM(short p_intNumero) => Enregistrement.get_DONNEE_PARAM(p_intNumero);

        /// <summary>Configuration du marqueur chargée ; non chargée si le numéro n'est pas configuré.</summary>
        public claAppgestionConfigMarqueur getConfiguration()
        {
            if (_oConfiguration == null)
            {
                _oConfiguration = new claAppgestionConfigMarqueur(_oBag, _oPlanning);
            }

            if (!EstCharger || !_oConfiguration.Charger(Enregistrement.NUM_MARQUEUR))
            {
                _oConfiguration.Decharger();
            }

            return _oConfiguration;
        }

        /// <summary>
        /// Couleur du marqueur : celle de son état (COULEUR_ETAT_n pour l'état n de 1 à 5) quand il
        /// est actif, la couleur inactive sinon ; Color.Empty sans configuration.
        /// </summary>
        public Color getCouleurEtat()
        {
            claAppgestionConfigMarqueur w_Config = getConfiguration();
            if (!w_Config.EstCharger)
                return Color.Empty;
            if (!FLAG_ACTIF)
                return Color.FromArgb(w_Config.Enregistrement.COULEUR_INACTIF);
            if (NUM_ETAT >= 1 && NUM_ETAT <= 5)
                return Color.FromArgb(w_Config.Enregistrement.get_COULEUR_ETAT(NUM_ETAT));
            return Color.FromArgb(w_Config.Enregistrement.COULEUR_ETAT);
        }
    }
}
