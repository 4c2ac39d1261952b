using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DirectPlanning.AppLayer
{
    /// <summary>
    /// Les utilisateurs du planning (lignes SYS_USER), un claUser par identifiant, créé à sa
    /// première recherche.
    /// </summary>
    public class claAppCollectionUtilisateur
    {
        private readonly ClaAppPlanning _oPlanning;
        private readonly Dictionary<int, claUser> _dicUtilisateurs = new Dictionary<int, claUser>();

        public claAppCollectionUtilisateur(ClaAppPlanning p_oPlanning)
        {
            _oPlanning = p_oPlanning;
        }

        public void Add(claUser p_oUtilisateur)
        {
            _dicUtilisateurs[p_oUtilisateur.Identifiant] = p_oUtilisateur;
        }

        /// <summary>L'utilisateur d'identifiant donné (l'utilisateur courant, même sans ligne) ; null s'il n'est pas dans le planning.</summary>
        public claUser Find(int p_IdUtilisateur)
        {
            return f_Utilisateur(_oPlanning.dsSysUser.SYS_USER.FindByID_USER(p_IdUtilisateur)) ?? (_oPlanning.Utilisateur_Courant?.Identifiant == p_IdUtilisateur ? _oPlanning.Utilisateur_Courant : null);
        }

        /// <summary>L'utilisateur de ce login (sans tenir compte de la casse) ; null s'il n'est pas dans le planning.</summary>
        public claUser Find(string p_strLogin)
        {
            return f_Utilisateur(_oPlanning.dsSysUser.SYS_USER.FirstOrDefault(u => u.RowState != DataRowState.Deleted && string.Equals(u.LOGIN, p_strLogin ?? string.Empty, StringComparison.OrdinalIgnoreCase)));
        }

        private claUser f_Utilisateur(dsSysUser.SYS_USERRow p_oLigne)
        {
            if (p_oLigne == null)
                return null;
            if (!_dicUtilisateurs.TryGetValue(p_oLigne.ID_USER, out var w_oUtilisateur))
            {
                w_oUtilisateur = new claUser(_oPlanning.Bag, p_oLigne);
                _dicUtilisateurs[p_oLigne.ID_USER] = w_oUtilisateur;
            }
            return w_oUtilisateur;
        }
    }
}
