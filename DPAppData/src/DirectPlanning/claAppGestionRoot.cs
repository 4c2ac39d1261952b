using System;
using System.Data;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>
    /// Socle des classes de gestion (claAppGestion*) : un enregistrement d'une table du planning,
    /// chargé par sa clé et relâché par Decharger.
    /// </summary>
    public abstract partial class claAppGestionRoot
    {
        protected claBag _oBag;
        protected ClaAppPlanning _oPlanning;
        private DataRow _Enregistrement;

        protected claAppGestionRoot(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            _oBag = p_oBag;
            _oPlanning = p_oPlanning;
        }

        /// <summary>Table du planning dont la classe gère une ligne.</summary>
        protected abstract DataTable Table { get; }

        /// <summary>Chargée pour consultation seulement : la ligne n'est pas modifiée.</summary>
        public bool Lecture_Seule { get; set; }

        public bool EstCharger => _Enregistrement != null;

        public DataRow Enregistrement => _Enregistrement;

        /// <summary>Charge la ligne dont la clé (une seule colonne) vaut p_Numero ; faux si elle n'existe pas.</summary>
        public virtual bool Charger(int p_Numero)
        {
            return Charger_Cle(p_Numero);
        }

        /// <summary>Charge la ligne de clé primaire donnée, chaque valeur convertie au type de sa colonne.</summary>
        protected bool Charger_Cle(params object[] p_Cles)
        {
            DataColumn[] colonnes = Table.PrimaryKey;
            object[] valeurs = new object[p_Cles.Length];
            for (int i = 0; i < p_Cles.Length; i++)
            {
                valeurs[i] = p_Cles[i] == null ? null : Convert.ChangeType(p_Cles[i], colonnes[i].DataType);
            }

            DataRow ligne = valeurs.Length == 1 ? Table.Rows.Find(valeurs[0]) : Table.Rows.Find(valeurs);
            _Enregistrement = ligne;
            _ValeursInitiales = ligne?.ItemArray;
            return ligne != null;
        }

        public void Decharger()
        {
            _Enregistrement = null;
        }
    }
}
