using System;
using System.Data;
using System.Linq;

namespace DirectPlanning.AppLayer
{
    /// <summary>
    /// Gestion d'un utilisateur du planning : table SYS_USER de dsSysUser, avec les modes
    /// d'affichage et les listes paramétrables qui lui sont interdits. Un utilisateur n'est
    /// jamais supprimé : il est désactivé.
    /// </summary>
    public class claAppGestionUtilisateur : claAppGestionRoot
    {
        public claAppGestionUtilisateur(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        public new dsSysUser.SYS_USERRow Enregistrement => (dsSysUser.SYS_USERRow)base.Enregistrement;

        protected override DataTable Table => _oPlanning.dsSysUser.SYS_USER;
        protected override string NomChampCode => "LOGIN";
        protected override string NomElement => Texte("l'utilisateur");

        /// <summary>Le login est unique sans tenir compte de la casse.</summary>
        protected override DataRow Trouver_Code(string p_strCode)
        {
            return _oPlanning.dsSysUser.SYS_USER.FirstOrDefault(u => u.RowState != DataRowState.Deleted && string.Equals(u.LOGIN, p_strCode, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Un nouvel utilisateur prend l'identifiant suivant ; il est actif, en consultation (niveau 1, le
        /// choix que la fiche coche d'office) et sans privilège.
        /// </summary>
        protected override void Initialiser_Nouveau(DataRow p_Row)
        {
            p_Row["ID_USER"] = Maximum("ID_USER") + 1;
            p_Row["FLAG_ACTIF"] = true;
            p_Row["NIVEAU_ACCES_PLANNING"] = (short)1;
        }

        /// <summary>Désactive l'utilisateur chargé ; la ligne reste, écrite par Enregistrer.</summary>
        public override bool Supprimer()
        {
            if (!EstCharger || !f_Modifiable())
                return false;
            Enregistrement.FLAG_ACTIF = false;
            return true;
        }

        /// <summary>Les modes d'affichage interdits à l'utilisateur chargé.</summary>
        public dsSysUser.SYS_USER_MODE_AFFICHAGE_INTERDITRow[] GetListeModeAffichagesInterdit()
        {
            return _oPlanning.dsSysUser.SYS_USER_MODE_AFFICHAGE_INTERDIT.Where(r => r.RowState != DataRowState.Deleted && r.ID_USER == Enregistrement.ID_USER).ToArray();
        }

        /// <summary>Les listes paramétrables interdites à l'utilisateur chargé.</summary>
        public dsSysUser.SYS_USER_LISTE_PARAMETRABLE_INTERDITRow[] GetListeListeParamInterdits()
        {
            return _oPlanning.dsSysUser.SYS_USER_LISTE_PARAMETRABLE_INTERDIT.Where(r => r.RowState != DataRowState.Deleted && r.ID_USER == Enregistrement.ID_USER).ToArray();
        }

        public void Ajoute_Mode_Affichage_Interdit(int p_IdModeAffichage)
        {
            var w_Table = _oPlanning.dsSysUser.SYS_USER_MODE_AFFICHAGE_INTERDIT;
            if (w_Table.Rows.Find(new object[] { Enregistrement.ID_USER, p_IdModeAffichage }) == null)
                w_Table.Rows.Add(Enregistrement.ID_USER, p_IdModeAffichage);
        }

        public void Supprime_Mode_Affichage_Interdit(int p_IdModeAffichage)
        {
            _oPlanning.dsSysUser.SYS_USER_MODE_AFFICHAGE_INTERDIT.Rows.Find(new object[] { Enregistrement.ID_USER, p_IdModeAffichage })?.Delete();
        }

        public void Ajouter_Liste_Param_Interdit(int p_IdListe)
        {
            var w_Table = _oPlanning.dsSysUser.SYS_USER_LISTE_PARAMETRABLE_INTERDIT;
            if (w_Table.Rows.Find(new object[] { Enregistrement.ID_USER, p_IdListe }) == null)
                w_Table.Rows.Add(Enregistrement.ID_USER, p_IdListe);
        }

        public void Supprimer_Liste_Param_Interdit(int p_IdListe)
        {
            _oPlanning.dsSysUser.SYS_USER_LISTE_PARAMETRABLE_INTERDIT.Rows.Find(new object[] { Enregistrement.ID_USER, p_IdListe })?.Delete();
        }
    }
}
