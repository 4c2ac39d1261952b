/*
 * Adds an active administrator with id 0 to the sample planning, then checks user management,
 * forbidden display modes and saved preferences. A user manager adds or loads a user row, then
 * Valider and Enregistrer commit it. A claUser reads its preferences only once it has been made
 * current with EstCourant. Deleting a user only deactivates its row.
 */
using System.Linq;
using DirectPlanning;
using DirectPlanning.AppLayer;
using Tests.Layer;
using Xunit;

namespace Tests.Users
{
    public class UtilisateursTests
    {
        /// <summary>
        /// The administrator takes id 0 and the login "admin".
        /// </summary>
        private static ClaAppPlanning Planning_Avec_Admin()
        {
            var w_oPlanning = FichierDPTests.Planning_Exemple();
            var w_oUser = w_oPlanning.dsSysUser.SYS_USER.NewSYS_USERRow();
            w_oUser.ID_USER = 0;
            w_oUser.LOGIN = "admin";
            w_oUser.NIVEAU_ACCES_PLANNING = 4;
            w_oUser.PRIVILEGES = 31L;
            w_oUser.FLAG_ACTIF = true;
            w_oPlanning.dsSysUser.SYS_USER.AddSYS_USERRow(w_oUser);
            return w_oPlanning;
        }

        [Fact]
        public void A_new_user_takes_the_next_id_needs_a_unique_login_and_is_deactivated_instead_of_deleted()
        {
            var w_oPlanning = Planning_Avec_Admin();
            var w_oGestion = new claAppGestionUtilisateur(w_oPlanning.Bag, w_oPlanning) { Active_Evenement_Message = false };
            // The new user gets the next id after 0, which is 1, and starts active.
            Assert.True(w_oGestion.Ajouter("ADMIN"));
            Assert.Equal(1, w_oGestion.Enregistrement.ID_USER);
            Assert.True(w_oGestion.Enregistrement.FLAG_ACTIF);
            int w_intChamp = -1;
            // "ADMIN" clashes with "admin", so the login comparison ignores case. The failing
            // field, 1, is returned through the ref argument.
            Assert.False(w_oGestion.Valider(ref w_intChamp));
            Assert.Equal(1, w_intChamp);
            w_oGestion.Enregistrement.LOGIN = "lecteur";
            Assert.True(w_oGestion.Valider(ref w_intChamp));
            Assert.True(w_oGestion.Enregistrer());

            // La désactivation de la liste des utilisateurs : Charger, Valider, Supprimer, Enregistrer.
            var w_oSuppression = new claAppGestionUtilisateur(w_oPlanning.Bag, w_oPlanning);
            Assert.True(w_oSuppression.Charger(1));
            Assert.True(w_oSuppression.Supprimer());
            Assert.True(w_oSuppression.Enregistrer());
            // The row is still there; Supprimer only cleared FLAG_ACTIF.
            Assert.False(w_oPlanning.dsSysUser.SYS_USER.FindByID_USER(1).FLAG_ACTIF);
            // Lookups by id and by login, in any case, return the same user object.
            Assert.Same(w_oPlanning.Collection_Utilisateur.Find(1), w_oPlanning.Collection_Utilisateur.Find("LECTEUR"));
        }

        [Fact]
        public void Forbidden_display_modes_are_kept_once_per_user_and_can_be_given_back()
        {
            var w_oPlanning = Planning_Avec_Admin();
            var w_oGestion = new claAppGestionUtilisateur(w_oPlanning.Bag, w_oPlanning);
            Assert.True(w_oGestion.Charger(0));
            // Adding mode 5 twice keeps a single entry. Mode 7 is added and then removed.
            w_oGestion.Ajoute_Mode_Affichage_Interdit(5);
            w_oGestion.Ajoute_Mode_Affichage_Interdit(5);
            w_oGestion.Ajoute_Mode_Affichage_Interdit(7);
            w_oGestion.Supprime_Mode_Affichage_Interdit(7);
            Assert.Equal(new[] { 5 }, w_oGestion.GetListeModeAffichagesInterdit().Select(r => r.ID_MODE_AFFICHAGE).ToArray());

            // Mode rows 7 and 5 are added so that the authorised list has modes to filter.
            foreach (var w_Id in new[] { 7, 5 })
            {
                var w_oMode = w_oPlanning.dsModeAffichage.MODE_AFFICHAGE.NewRow();
                w_oMode["ID_MODE_AFFICHAGE"] = w_Id;
                w_oMode["ORDRE"] = (short)w_Id;
                w_oPlanning.dsModeAffichage.MODE_AFFICHAGE.Rows.Add(w_oMode);
            }
            var w_oUser = w_oPlanning.Collection_Utilisateur.Find(0);
            // The user is made current before its authorised modes are read.
            w_oUser.EstCourant(w_oPlanning);
            var w_tabAutorises = w_oUser.GetListeModeAffichageAuthorises().Select(r => r.ID_MODE_AFFICHAGE).ToArray();
            Assert.Contains(7, w_tabAutorises);
            // Mode 5 is forbidden and left out, while mode 7 was given back and is kept.
            Assert.DoesNotContain(5, w_tabAutorises);
        }

        [Fact]
        public void Preferences_are_written_to_the_register_when_saved_and_window_positions_can_be_reset()
        {
            var w_oPlanning = Planning_Avec_Admin();
            var w_oUser = w_oPlanning.Collection_Utilisateur.Find("admin");
            w_oUser.EstCourant(w_oPlanning);
            // These preferences are set on this user object only. Nothing is written until
            // Sauvegarder.
            w_oUser.SetPreference(eChapitreSysRegistreUtilisateur.Preferences, eSousChapitreSysRegistreUtilisateur.Preferences_Global, eCleSysRegistreUtilisateur_Preferences.ActualiserAuto, true);
            w_oUser.SetPreference(eChapitreSysRegistreUtilisateur.Fenêtres, eSousChapitreSysRegistreUtilisateur.DPDetailsTacheInfo, eCleSysRegistreUtilisateur_Fenetre_Detail_Tache.Page_Ouverture, 2);
            Assert.Equal(true, w_oUser.GetPreference(eChapitreSysRegistreUtilisateur.Preferences, eSousChapitreSysRegistreUtilisateur.Preferences_Global, eCleSysRegistreUtilisateur_Preferences.ActualiserAuto));

            // A second claUser over the same row reads the stored values, so before saving it sees
            // the default, false.
            var w_oAutre = new claUser(w_oPlanning.Bag, w_oPlanning.dsSysUser.SYS_USER.FindByID_USER(0));
            w_oAutre.EstCourant(w_oPlanning);
            Assert.Equal(false, w_oAutre.GetPreference(eChapitreSysRegistreUtilisateur.Preferences, eSousChapitreSysRegistreUtilisateur.Preferences_Global, eCleSysRegistreUtilisateur_Preferences.ActualiserAuto));
            // Sauvegarder writes this user's preferences. The other object then reads the new
            // values.
            w_oUser.Sauvegarder(w_oUser.ClasseGestion.Enregistrement, w_oPlanning.dsSysUser);
            Assert.Equal(true, w_oAutre.GetPreference(eChapitreSysRegistreUtilisateur.Preferences, eSousChapitreSysRegistreUtilisateur.Preferences_Global, eCleSysRegistreUtilisateur_Preferences.ActualiserAuto));
            Assert.Equal(2, w_oAutre.GetPreference(eChapitreSysRegistreUtilisateur.Fenêtres, eSousChapitreSysRegistreUtilisateur.DPDetailsTacheInfo, eCleSysRegistreUtilisateur_Fenetre_Detail_Tache.Page_Ouverture));

            // Resetting window positions brings the window page back to 0 and leaves the global
            // preference at true.
            w_oAutre.Reinitialise_Positions_Fenetres();
            Assert.Equal(0, w_oAutre.GetPreference(eChapitreSysRegistreUtilisateur.Fenêtres, eSousChapitreSysRegistreUtilisateur.DPDetailsTacheInfo, eCleSysRegistreUtilisateur_Fenetre_Detail_Tache.Page_Ouverture));
            Assert.Equal(true, w_oAutre.GetPreference(eChapitreSysRegistreUtilisateur.Preferences, eSousChapitreSysRegistreUtilisateur.Preferences_Global, eCleSysRegistreUtilisateur_Preferences.ActualiserAuto));
        }
    }
}
