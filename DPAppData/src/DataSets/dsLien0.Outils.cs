using System.Data;
using System.Linq;

namespace DirectPlanning
{
    public partial class dsLien0
    {
        public partial class LIENDataTable
        {
            /// <summary>Nouveau lien, non ajouté à la table, sans décalage (DUREE_LIEN à 0).</summary>
            public LIENRow InitNewRow(long idTacheSource, long idTacheDestination, short typeLien)
            {
                var row = (LIENRow)NewRow();
                row.ID_TACHE_SOURCE = idTacheSource;
                row.ID_TACHE_DESTINATION = idTacheDestination;
                row.TYPE_LIEN = typeLien;
                return row;
            }

            /// <summary>Liens dont la tâche est la source (ses successeurs).</summary>
            public LIENRow[] FindByID_TACHE_SOURCE(long idTache) => Liens("ID_TACHE_SOURCE", idTache);

            /// <summary>Liens dont la tâche est la destination (ses prédécesseurs).</summary>
            public LIENRow[] FindByID_TACHE_DESTINATION(long idTache) => Liens("ID_TACHE_DESTINATION", idTache);

            private LIENRow[] Liens(string colonne, long idTache)
            {
                return Select(colonne + " = " + idTache, string.Empty, DataViewRowState.CurrentRows).Cast<LIENRow>().ToArray();
            }
        }
    }
}
