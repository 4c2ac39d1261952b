using DirectPlanning.DataLayer;

namespace DirectPlanning.AppLayer
{
    public partial class claAppLock
    {
        /// <summary>Compte un import dans la session (nombre d'imports et date du dernier).</summary>
        public void Enregistrement_Import()
        {
            if (Id_Session != 0)
                f_Base(b => b.Executer("UPDATE \"" + TABLE_SESSION + "\" SET \"NB_IMPORTS\" = \"NB_IMPORTS\" + 1, \"DATE_DERNIER_IMPORT\" = localtimestamp WHERE \"ID_SESSION\" = @p0", Id_Session), 0);
        }
    }
}
