/*
 * Deletes every registry row of one chapter, whatever its sub-chapter or key.
 */
using System.Data;
using System.Linq;

namespace DirectPlanning.AppLayer
{
    public partial class claSysRegistre
    {
        /// <summary>Supprime toutes les valeurs du chapitre p_strChapitre.</summary>
        internal void f_Effacer_Chapitre(string p_strChapitre)
        {
            // ToList takes the matches before any Delete, and deleted rows are skipped because
            // their fields can no longer be read.
            foreach (var w_oLigne in _dsRegistre.SYS_REGISTRE.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted && (string)r["CHAPITRE"] == p_strChapitre).ToList())
                w_oLigne.Delete();
        }
    }
}
