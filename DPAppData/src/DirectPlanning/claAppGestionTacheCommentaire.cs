using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>
    /// Commentaire d'un utilisateur sur une tâche (table TACHE_MEMO, clé ID_TACHE et ID_USER) ; l'utilisateur
    /// -1 porte le commentaire reçu avec la tâche. Alerter demande que les autres en soient avertis.
    /// </summary>
    public class claAppGestionTacheCommentaire : claAppGestionRoot
    {
        public claAppGestionTacheCommentaire(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        protected override DataTable Table => _oPlanning.dsTache.TACHE_MEMO;

        public new dsTache1.TACHE_MEMORow Enregistrement => (dsTache1.TACHE_MEMORow)base.Enregistrement;

        public bool Charger(long p_IdTache, int p_IdUser) => Charger_Cle(p_IdTache, p_IdUser);

        public int ID_USER => Enregistrement.ID_USER;

        public string Commentaire => Enregistrement.TACHE_MEMO_USER;

        public bool Alerter
        {
            get => Enregistrement.FLAG_ALERTE;
            set => Enregistrement.FLAG_ALERTE = value;
        }

        /// <summary>Date de la dernière écriture du commentaire, celle de son alerte.</summary>
        public DateTime Date_Alerte
        {
            get => Enregistrement.DATE_MODIFICATION;
            set => Enregistrement.DATE_MODIFICATION = value;
        }
    }
}
