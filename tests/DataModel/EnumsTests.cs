using DirectPlanning;
using Xunit;

namespace Tests.DataModel
{
    public class EnumsTests
    {
        [Fact]
        public void Les_cles_numerotees_du_registre_se_suivent_comme_les_ecrans_les_comptent()
        {
            // frmListeRessources reads zone label n under key 6 + n - 1 and its type under 16 + n - 1;
            // the other screens add the zone index to the first key.
            Assert.Equal(eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur10, (eCleSysRegistre_Ressource)(6 + 10 - 1));
            Assert.Equal(eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur10, (eCleSysRegistre_Ressource)(16 + 10 - 1));
            Assert.Equal(eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_10_TYPEDEZONE, eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_1_TYPEDEZONE + 9);
            Assert.Equal(eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, (eSousChapitreSysRegistre_General)10);
        }

        [Fact]
        public void L_alerte_de_compatibilite_posee_par_la_fiche_ressource_est_celle_que_le_detail_tache_retire()
        {
            // frmDetailRessource adds and removes it by name; frmDetailTache finds and removes it
            // as (eFamille_Alerte)2, (eClasse_Alerte)1, (eNumero_Alerte)180, and the operation one as 179.
            Assert.Equal(eFamille_Alerte.Planification, (eFamille_Alerte)2);
            Assert.Equal(eClasse_Alerte.Tache, (eClasse_Alerte)1);
            Assert.Equal(eNumero_Alerte.E180_CompatibiliteImpossible, (eNumero_Alerte)180);
            Assert.Equal(eNumero_Alerte.RESSOURCE_COMPATIBILITE_OPERATION, (eNumero_Alerte)179);
        }

        [Fact]
        public void Les_niveaux_d_acces_sont_ceux_que_la_fiche_utilisateur_enregistre()
        {
            // frmDetailUtilisateur stores 4 for a super-user and 3 for modification access; frmMain
            // compares NIVEAU_ACCES_PLANNING with these members, frmDetailTache tests (eNiveauAccesUtilisateur)4.
            Assert.Equal((short)4, (short)eNiveauAccesUtilisateur.eNivAcces_Administrateur);
            Assert.Equal((short)3, (short)eNiveauAccesUtilisateur.Modification);
        }
    }
}
