using System;
using System.Data;
using System.Linq;
using DirectPlanning.DataLayer;
using DirectPlanning.WinLayer;

namespace DirectPlanning.AppLayer
{
    public partial class ClaAppPlanning
    {
        private claAppCollectionUtilisateur _oCollectionUtilisateur;

        public claAppCollectionUtilisateur Collection_Utilisateur => _oCollectionUtilisateur ?? (_oCollectionUtilisateur = new claAppCollectionUtilisateur(this));

        /// <summary>
        /// L'utilisateur de ce login (sans login, l'administrateur « admin » que créent les assistants),
        /// sinon un utilisateur sans ligne (le propriétaire, s'il n'a pas donné de login) ; rattaché au planning.
        /// </summary>
        private claUser f_Utilisateur_Ouverture(string p_strLogin)
        {
            var w_oUtilisateur = Collection_Utilisateur.Find(string.IsNullOrEmpty(p_strLogin) ? "admin" : p_strLogin) ?? new claUser(_oBag, null);
            w_oUtilisateur.EstCourant(this);
            return w_oUtilisateur;
        }

        /// <summary>
        /// Ecrit au registre du planning les préférences de l'utilisateur courant ; à la fermeture d'un planning sans
        /// modification en attente (p_blnSource), aussi dans son fichier ou sa base, seules.
        /// </summary>
        public void EnregistrerPreferencesUtilisateur(bool p_blnSource = false)
        {
            Utilisateur_Courant?.Sauvegarder(Utilisateur_Courant.ClasseGestion.Enregistrement, dsSysUser);
            if (!p_blnSource || Utilisateur_Courant == null || string.IsNullOrEmpty(FileInfo.FilePath) || FileInfo.IsConverted)
                return;
            var w_strChapitre = Utilisateur_Courant.Chapitre_Preferences;
            if (FileInfo.Est_Fichier)
            {
                var w_oFichier = new claFichierDP(this, true);
                if (!w_oFichier.Remplacer_Lignes(FileInfo.FilePath, TABLE_REGISTRE, dsSysRegistre.SYS_REGISTRE, "CHAPITRE", w_strChapitre))
                    _oBag.AjouterJournal("Préférences de l'utilisateur non enregistrées : " + w_oFichier.Message_Erreur, eCodeTrace.Erreur);
                return;
            }
            using (var w_oBase = new claDataBasePlanning(FileInfo, _oBag))
            {
                if (!w_oBase.Open(true))
                    return;
                try
                {
                    w_oBase.Executer("DELETE FROM \"" + TABLE_REGISTRE + "\" WHERE substr(\"CHAPITRE\", 1, length(@p0)) = @p0", w_strChapitre);
                    w_oBase.Ajouter_Lignes(TABLE_REGISTRE, dsSysRegistre.SYS_REGISTRE.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted && ((string)r["CHAPITRE"]).StartsWith(w_strChapitre, StringComparison.Ordinal)));
                    w_oBase.Commit();
                }
                catch (Exception ex) when (claDataBasePlanning.Est_Erreur_Serveur(ex))
                {
                    _oBag.AjouterJournal("Préférences de l'utilisateur non enregistrées : " + ex.Message, eCodeTrace.Erreur);
                }
            }
        }
    }
}
