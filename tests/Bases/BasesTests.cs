/*
 * Exercises the planning data layer against a running database server, with no window involved:
 * each test builds an in-memory planning, saves it into a base created for it, then reopens,
 * lists, locks, administers or drops that base. Nouveau_Planning and Enregistrer_Nouvelle_Base run
 * in that order. The second creates an empty base through a Master connection, gives it its
 * structure and saves the planning into it. Egaux then compares two plannings table by table.
 * Every base created is recorded in _colBases so that Dispose drops it, and the per-instance
 * temporary folder receives the file exports.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using CalreVo.Data;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.DataLayer;
using DirectPlanning.WinLayer;
using Tests.Layer;
using Xunit;

namespace Tests.Bases
{
    /// <summary>
    /// Les plannings sur le serveur de bases que .ci/run démarre (PostgreSQL sur l'adresse et le port
    /// des réglages, 127.0.0.1:5432) : chaque test crée ses bases et les supprime.
    /// </summary>
    public class BasesTests : IDisposable
    {
        /// <summary>
        /// A new instance is built for every test, so the 32 hex digits of the "N" format give each
        /// test its own folder for exported .dpl2 files; Dispose deletes it.
        /// </summary>
        private readonly string _strDossier = Path.Combine(Path.GetTempPath(), "bases-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Shared by the administration and script objects of this instance, while each planning is
        /// given its own new claBag.
        /// </summary>
        private readonly claBag _oBag = new claBag();
        /// <summary>
        /// Used bare by claAppAdminBase and claAppBaseMaster, and with "\\SQLEXPRESS_VSW" appended
        /// as the HostName of every claFileInfo, so both forms name the same local server.
        /// </summary>
        private readonly string _strServeur = Environment.MachineName;

        public BasesTests()
        {
            // Created up front so a test can write a file into it without checking that the folder
            // exists.
            Directory.CreateDirectory(_strDossier);
        }

        public void Dispose()
        {
            // Runs after every test, passed or failed, and drops each base recorded in _colBases,
            // including those added by hand. A base the test already dropped stays in the list,
            // and the result of Supprimer_Base is not checked.
            var w_oAdmin = new claAppAdminBase(_oBag) { Serveur = _strServeur };
            foreach (var w_strBase in _colBases)
                w_oAdmin.Supprimer_Base(w_strBase);
            // Recursive, since the folder still holds the files the test exported.
            Directory.Delete(_strDossier, true);
        }

        /// <summary>
        /// Filled by Enregistrer_Nouvelle_Base as soon as a base exists, and by EcransBasesTests
        /// for bases its save-as wizard creates; it is internal so that class can add to it.
        /// </summary>
        internal readonly System.Collections.Generic.List<string> _colBases = new System.Collections.Generic.List<string>();

        /// <summary>Le nouveau planning tel que le fait l'assistant de création : vierge, de son type, en mémoire.</summary>
        internal static ClaAppPlanning Nouveau_Planning(string p_strDescription)
        {
            // A fresh claBag keeps this planning apart from the test's _oBag; Nouveau(Service)
            // sets the planning type that the reopening tests check later.
            var w_oPlanning = new ClaAppPlanning(new claBag(), false);
            w_oPlanning.Nouveau(eTypePlanning.Service);
            // The base records must exist before rows are imported, and the test stops here if
            // they cannot be created.
            Assert.True(w_oPlanning.Creation_Enregistrements_Base());
            // Only the TACHE and RESSOURCE rows of the example planning are copied, ImportRow
            // keeping their values and row state; the three tasks counted after reopening come
            // from here.
            var w_oExemple = FichierDPTests.Planning_Exemple();
            foreach (DataRow w_oLigne in w_oExemple.dsTache.TACHE.Rows)
                w_oPlanning.dsTache.TACHE.ImportRow(w_oLigne);
            foreach (DataRow w_oLigne in w_oExemple.dsRessource.RESSOURCE.Rows)
                w_oPlanning.dsRessource.RESSOURCE.ImportRow(w_oLigne);
            // The description is what the administration lists after the bracketed base name and
            // what FileInfo.Nom_Courant returns once the base is reopened.
            w_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Description, p_strDescription);
            // Recopie_Datasets comes before Initialisation_Memoire; the last test of the class
            // shows that no change is pending after Recopie_Datasets.
            w_oPlanning.Recopie_Datasets();
            w_oPlanning.Initialisation_Memoire();
            return w_oPlanning;
        }

        /// <summary>Enregistrer sous, vers une nouvelle base, comme le fait l'assistant d'enregistrement.</summary>
        internal claFileInfo Enregistrer_Nouvelle_Base(ClaAppPlanning p_oPlanning)
        {
            // The script object creates the base and its structure with this login, while the
            // planning itself is saved later through EnregistrerSous.
            var w_oScript = new claDataScriptDP(_oBag);
            w_oScript.setNomUtilisateur("directplanning", "<DB_PASSWORD>");
            // An empty name means no next base name could be obtained; LastError then gives the
            // reason as the assertion message.
            var w_strBase = w_oScript.Get_Nom_Prochaine_Base(_strServeur);
            Assert.True(w_strBase.Length > 0, w_oScript.LastError);
            // The new base does not exist yet, so its creation goes through a connection to the
            // Master base; the same claFileInfo is reused below for the new base.
            var w_oFichier = new claFileInfo { HostName = _strServeur + "\\SQLEXPRESS_VSW", FilePath = "Master" };
            var w_oMaster = new claDataBasePlanning(w_oFichier);
            Assert.True(w_oMaster.Open(false), w_oMaster.ErrorMsg);
            w_oScript.DataConnection = w_oMaster.DataConnection;
            Assert.True(w_oScript.Creation_Base(w_strBase), w_oScript.LastError);
            // Recorded right after creation and before the structure step, so Dispose drops the
            // base even when a later assertion fails.
            _colBases.Add(w_strBase);
            w_oMaster.Close();
            // Switching FilePath to the new name turns the Master connection settings into those
            // of the new base.
            w_oFichier.FilePath = w_strBase;
            var w_oBase = new claDataBasePlanning(w_oFichier);
            Assert.True(w_oBase.Open(false), w_oBase.ErrorMsg);
            w_oScript.DataConnection = w_oBase.DataConnection;
            // The structure is built on the new base's own connection, which is closed before the
            // planning opens its own connection to save.
            Assert.True(w_oScript.Creation_Structure(false), w_oScript.LastError);
            w_oBase.Close();

            // This is a claFileInfo distinct from the one used for creation; tests pass copies of
            // it (Copie) to each opening rather than the object itself.
            var w_oDestination = new claFileInfo { HostName = _strServeur + "\\SQLEXPRESS_VSW", FilePath = w_strBase };
            Assert.True(p_oPlanning.EnregistrerSous(w_oDestination), p_oPlanning.DerniereErreur);
            return w_oDestination;
        }

        /// <summary>
        /// Walks every DataSet property that claFichierDP.Proprietes_DataSet reports for the
        /// expected planning and, for each table in it, looks up the table of the same name in the
        /// read planning.
        /// </summary>
        internal static void Egaux(ClaAppPlanning p_oAttendu, ClaAppPlanning p_oLu)
        {
            foreach (var w_oPropriete in claFichierDP.Proprietes_DataSet(p_oAttendu))
            {
                var w_oLu = (DataSet)w_oPropriete.GetValue(p_oLu);
                foreach (DataTable w_oTable in ((DataSet)w_oPropriete.GetValue(p_oAttendu)).Tables)
                {
                    // Une table SQL n'a pas d'ordre : les lignes sont comparées dans l'ordre de leur clé.
                    var w_oTableLue = w_oLu.Tables[w_oTable.TableName];
                    // The sort string lists the primary key columns separated by commas: key
                    // columns A and B give "A, B". A table without a key gives an empty sort, and
                    // both views then keep the row order of their tables.
                    var w_strTri = string.Join(", ", w_oTable.PrimaryKey.Select(c => c.ColumnName));
                    var w_colAttendues = new DataView(w_oTable) { Sort = w_strTri };
                    var w_colLues = new DataView(w_oTableLue) { Sort = w_strTri };
                    // Checked first so the index loop below never reads past the shorter view.
                    Assert.Equal(w_colAttendues.Count, w_colLues.Count);
                    for (var i = 0; i < w_colAttendues.Count; i++)
                    {
                        // Sauf l'heure de la dernière lecture de la base, que son ouverture écrit.
                        if (w_oTable.TableName == "SYS_REGISTRE" && w_colAttendues[i].Row.ItemArray.Contains("DerniereActualisation"))
                            continue;
                        // The ItemArrays are compared element by element, so any differing column
                        // value, DBNull against a value included, fails the test.
                        Assert.Equal(w_colAttendues[i].Row.ItemArray, w_colLues[i].Row.ItemArray);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new claFileInfo carrying only HostName and FilePath, so each opening starts
        /// from an object no earlier opening has used.
        /// </summary>
        private static claFileInfo Copie(claFileInfo p_oSource)
        {
            return new claFileInfo { HostName = p_oSource.HostName, FilePath = p_oSource.FilePath };
        }

        [Fact]
        public void A_new_planning_saved_to_a_new_base_is_listed_and_reopened_equal_then_saved_as_a_file_and_reopened()
        {
            var w_oPlanning = Nouveau_Planning("Atelier de montage");
            var w_oBase = Enregistrer_Nouvelle_Base(w_oPlanning);

            var w_oAdmin = new claAppAdminBase(_oBag) { Serveur = _strServeur };
            Assert.True(w_oAdmin.Ouvrir_Master(), w_oAdmin.ErrorMsg);
            Assert.True(w_oAdmin.Fill_Liste_SQLServer_Bases(), w_oAdmin.ErrorMsg);
            // A listed base reads "[" + its name without the PREFIXE_BASES prefix + "] " + its
            // description: a base named the prefix followed by "7" gives "[7] Atelier de montage".
            Assert.Contains("[" + w_oBase.FilePath.Substring(claDataBasePlanning.PREFIXE_BASES.Length) + "] Atelier de montage", w_oAdmin.ArrayBases);
            Assert.True(w_oAdmin.Ouvrir(w_oBase.FilePath), w_oAdmin.ErrorMsg);
            Assert.Equal(claGlobalInfo.VersionBase, w_oAdmin.Version_Base);
            // No planning has opened the base yet, so there is no lock to remove.
            Assert.False(w_oAdmin.SupprLock_Possible);

            var w_oRelu = new ClaAppPlanning(new claBag(), false);
            // Nobody holds the base, so the reopened planning takes the lock and comes up in
            // Modification mode.
            Assert.True(w_oRelu.Ouvrir(Copie(w_oBase), null), w_oRelu.DerniereErreur);
            Assert.Equal(eModeSaisie.Modification, w_oRelu.ModeSaisie);
            Assert.Equal("Atelier de montage", w_oRelu.FileInfo.Nom_Courant);
            Assert.Equal(eTypePlanning.Service, w_oRelu.Type_Planning);
            Assert.Equal(3, w_oRelu.dsTache.TACHE.Rows.Count);
            Egaux(w_oPlanning, w_oRelu);

            // Une modification enregistrée à sa place est relue ; puis le planning de la base va dans un fichier.
            w_oRelu.dsTache.TACHE.Rows[1]["LIB_TACHE"] = "OF 102 modifié";
            // Enregistrer(false) writes the changed task back into the same base before the export
            // below.
            Assert.True(w_oRelu.Enregistrer(false), w_oRelu.DerniereErreur);
            var w_strFichier = Path.Combine(_strDossier, "montage.dpl2");
            // Est_Fichier makes EnregistrerSous write a file rather than a base; the planning is
            // closed afterwards, releasing the base before the two reopenings.
            Assert.True(w_oRelu.EnregistrerSous(new claFileInfo { Est_Fichier = true, FilePath = w_strFichier }), w_oRelu.DerniereErreur);
            w_oRelu.Fermer(false);

            var w_oDepuisFichier = new ClaAppPlanning(new claBag(), false);
            Assert.True(w_oDepuisFichier.Ouvrir(new claFileInfo { Est_Fichier = true, FilePath = w_strFichier }, null));
            var w_oDepuisBase = new ClaAppPlanning(new claBag(), false);
            Assert.True(w_oDepuisBase.Ouvrir(Copie(w_oBase), null), w_oDepuisBase.DerniereErreur);
            // Row 1 holds the task edited above, which shows the in-place save reached the base.
            Assert.Equal("OF 102 modifié", w_oDepuisBase.dsTache.TACHE.Rows[1]["LIB_TACHE"]);
            Egaux(w_oDepuisBase, w_oDepuisFichier);
            w_oDepuisBase.Fermer(false);
        }

        [Fact]
        public void A_second_opening_of_a_base_held_for_modification_is_in_consultation_until_the_first_closes()
        {
            var w_oBase = Enregistrer_Nouvelle_Base(Nouveau_Planning("Verrou"));

            var w_oPremier = new ClaAppPlanning(new claBag(), false);
            Assert.True(w_oPremier.Ouvrir(Copie(w_oBase), null), w_oPremier.DerniereErreur);
            Assert.Equal(eModeSaisie.Modification, w_oPremier.ModeSaisie);
            // The first opener holds the lock and a session id, which the second opener must see
            // as the AccessBy holder.
            Assert.True(w_oPremier.Lock.Lock_Obtenu);

            var w_oSecond = new ClaAppPlanning(new claBag(), false);
            Assert.True(w_oSecond.Ouvrir(Copie(w_oBase), null), w_oSecond.DerniereErreur);
            Assert.Equal(eModeSaisie.Consultation, w_oSecond.ModeSaisie);
            Assert.False(w_oSecond.Lock.Lock_Obtenu);
            Assert.Equal(eTypeLock.AccessBy, w_oSecond.Lock.Lock_Courant.Type_Lock);
            // The lock read by the second opening names the session of the first.
            Assert.Equal(w_oPremier.Lock.Id_Session, w_oSecond.Lock.Lock_Courant.Id_Session);

            // L'administration voit le verrou et les deux sessions ouvertes.
            var w_oAdmin = new claAppAdminBase(_oBag) { Serveur = _strServeur };
            Assert.True(w_oAdmin.Ouvrir(w_oBase.FilePath), w_oAdmin.ErrorMsg);
            // A held lock can be removed by the administration, but maintenance is refused while
            // the base is in use.
            Assert.True(w_oAdmin.SupprLock_Possible);
            Assert.False(w_oAdmin.Maintenance_Possible);
            var w_dsSessions = new dsSysSession();
            // Sessions are listed from yesterday to today, so both openings of this test are
            // included; neither has ended, since both plannings are still open.
            w_oAdmin.Fill_Liste_Session(w_dsSessions, 0, DateTime.Today.AddDays(-1), DateTime.Today);
            Assert.Equal(2, w_dsSessions.SYS_SESSION.Rows.Count);
            Assert.Equal(2, w_dsSessions.SYS_SESSION.Cast<dsSysSession.SYS_SESSIONRow>().Count(r => !r.FLAG_SESSION_TERMINEE));

            w_oPremier.Fermer(false);
            // Once the first planning has closed, the second can take the lock, which it then
            // reads as Libre.
            Assert.True(w_oSecond.Lock.Get_Lock());
            Assert.Equal(eTypeLock.Libre, w_oSecond.Lock.Lock_Courant.Type_Lock);
            w_oSecond.Fermer(false);

            var w_oTroisieme = new ClaAppPlanning(new claBag(), false);
            // With both earlier plannings closed, a new opening is back in Modification mode.
            Assert.True(w_oTroisieme.Ouvrir(Copie(w_oBase), null), w_oTroisieme.DerniereErreur);
            Assert.Equal(eModeSaisie.Modification, w_oTroisieme.ModeSaisie);
            w_oTroisieme.Fermer(false);
        }

        [Fact]
        public void The_open_dialog_lists_the_bases_of_the_server_typed_in_its_box()
        {
            var w_oBase = Enregistrer_Nouvelle_Base(Nouveau_Planning("Liste du dialogue"));
            using (var w_Form = new frmDialogOuvrirPlanning(_oBag))
            {
                w_Form.Formulaire_Configurer();
                w_Form.Show();
                // The private handler of the server box's right button is invoked by reflection
                // with a null sender, as a click would be; it fills cbo_ListeBases with the
                // server's bases.
                w_Form.GetType().GetMethod("txt_Serveur_RightButtonClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(w_Form, new object[] { null, EventArgs.Empty });
                Assert.True(w_Form.cbo_ListeBases.Enabled);
                // The list items are claBaseSQLSERVER objects; FindIndex gives -1 when the new
                // base is missing, which leaves no selection and makes the next assertion fail.
                w_Form.cbo_ListeBases.SelectedIndex = ((System.Collections.IList)w_Form.cbo_ListeBases.DataSource).Cast<claBaseSQLSERVER>().ToList().FindIndex(b => b.Nom_Base == w_oBase.FilePath);
                Assert.Equal(w_oBase.FilePath, w_Form.Base);
                Assert.Equal("localhost", w_Form.Serveur);
            }
        }

        [Fact]
        public void A_lock_left_by_a_stopped_session_is_removed_by_the_administration_and_maintenance_keeps_everyone_out()
        {
            var w_oBase = Enregistrer_Nouvelle_Base(Nouveau_Planning("Maintenance"));
            var w_oArrete = new ClaAppPlanning(new claBag(), false);
            // This planning is never closed, so its lock stays behind as if its session had
            // stopped.
            Assert.True(w_oArrete.Ouvrir(Copie(w_oBase), null));
            Assert.Equal(eModeSaisie.Modification, w_oArrete.ModeSaisie);

            var w_oAdmin = new claAppAdminBase(_oBag) { Serveur = _strServeur };
            Assert.True(w_oAdmin.Ouvrir(w_oBase.FilePath));
            // Maintenance is refused (0) while the lock is held. Once Supprimer_Verrou has removed
            // the lock, the same call switches the base into maintenance and returns 1.
            Assert.Equal(0, w_oAdmin.Basculer_Maintenance());
            Assert.True(w_oAdmin.Supprimer_Verrou(), w_oAdmin.ErrorMsg);
            Assert.Equal(1, w_oAdmin.Basculer_Maintenance());
            Assert.True(w_oAdmin.En_Maintenance);

            var w_oPendant = new ClaAppPlanning(new claBag(), false);
            Assert.True(w_oPendant.Ouvrir(Copie(w_oBase), null));
            // During maintenance, even a base with no lock opens only in Consultation mode.
            Assert.Equal(eModeSaisie.Consultation, w_oPendant.ModeSaisie);
            w_oPendant.Fermer(false);
            // Called a third time, it takes the base out of maintenance and returns -1.
            Assert.Equal(-1, w_oAdmin.Basculer_Maintenance());
            // Purging sessions up to tomorrow covers every session this test opened; exactly one
            // is expected to be purged.
            Assert.Equal(1, w_oAdmin.Epurer_Sessions(DateTime.Today.AddDays(1)));
        }

        [Fact]
        public void A_deleted_base_is_no_longer_listed()
        {
            var w_oBase = Enregistrer_Nouvelle_Base(Nouveau_Planning("A supprimer"));
            var w_oAdmin = new claAppAdminBase(_oBag) { Serveur = _strServeur };
            Assert.True(w_oAdmin.Fill_Liste_SQLServer_Bases());
            // Single finds the entry by its description and fails if no listed base, or several,
            // end with it; the text is kept to check later that it has gone.
            var w_strAffiche = w_oAdmin.ArrayBases.Single(b => b.EndsWith("] A supprimer"));

            Assert.True(w_oAdmin.Ouvrir_Master());
            Assert.True(w_oAdmin.Supprimer_Base(w_oBase.FilePath), w_oAdmin.ErrorMsg);
            Assert.True(w_oAdmin.Fill_Liste_SQLServer_Bases());
            Assert.DoesNotContain(w_strAffiche, w_oAdmin.ArrayBases);
            // The base collection built from a fresh Master connection must not list it either.
            Assert.DoesNotContain(new claDataBasePlanning(new claFileInfo { HostName = _strServeur + "\\SQLEXPRESS_VSW", FilePath = "Master" }).collectionBases.ListeBases, b => b.Nom_Base == w_oBase.FilePath);
            // Opening the dropped base must now fail.
            Assert.False(new ClaAppPlanning(new claBag(), false).Ouvrir(Copie(w_oBase), null));
        }

        [Fact]
        public void A_wrong_server_or_login_is_refused_with_its_message()
        {
            // The .invalid domain never resolves, so the server test fails and leaves a non-empty
            // ErrorMsg.
            var w_oServeurInconnu = new claDataBasePlanning(new claFileInfo { HostName = "serveur-inexistant.invalid\\SQLEXPRESS_VSW", FilePath = "Master" });
            Assert.False(w_oServeurInconnu.Test_Serveur());
            Assert.NotEmpty(w_oServeurInconnu.ErrorMsg);

            var w_oMauvaisLogin = new claDataBasePlanning(new claFileInfo { HostName = _strServeur + "\\SQLEXPRESS_VSW", FilePath = "Master", Login = "directplanning", Password = "faux" });
            Assert.False(w_oMauvaisLogin.Test_Serveur());
            // A wrong password for an existing login fails with a message naming that login.
            Assert.Contains("directplanning", w_oMauvaisLogin.ErrorMsg);

            // Unknown credentials leave the collection flagged with Erreur_Initialisation and with
            // an empty base list, without an exception reaching the test.
            var w_oBases = new claCollectionBasesSQLSERVER(new claInstanceSQLSERVER { NomServeur = _strServeur, NomInstance = "SQLEXPRESS_VSW" }, "directplanning", "inconnu", "x");
            Assert.True(w_oBases.Erreur_Initialisation);
            Assert.Empty(w_oBases.ListeBases);
            // A correct connection still succeeds after the failed ones.
            Assert.True(new claDataBasePlanning(new claFileInfo { HostName = _strServeur + "\\SQLEXPRESS_VSW", FilePath = "Master" }).Test_Serveur());
        }

        [Fact]
        public void The_administration_password_is_created_then_checked()
        {
            var w_oMaster = new claAppBaseMaster(_oBag, _strServeur);
            // Connexion(true) is used to save the password and Connexion(false) to read it back;
            // Terminer ends the first connection before a new claAppBaseMaster reads.
            Assert.True(w_oMaster.Connexion(true), w_oMaster.ErrorMsg);
            Assert.True(w_oMaster.Sauver_Admin_Password("secret"), w_oMaster.ErrorMsg);
            w_oMaster.Terminer();

            var w_oLecture = new claAppBaseMaster(_oBag, _strServeur);
            Assert.True(w_oLecture.Connexion(false));
            Assert.True(w_oLecture.Lire_Admin_Password(), w_oLecture.ErrorMsg);
            Assert.True(w_oLecture.Existe_Admin_Password);
            // A wrong password is rejected and the saved one accepted.
            Assert.False(w_oLecture.Controler_Admin_Password("autre"));
            Assert.True(w_oLecture.Controler_Admin_Password("secret"));
        }

        [Fact]
        public void A_new_planning_reads_every_registry_key_of_the_screens_in_the_type_they_cast_it_to()
        {
            var w_oPlanning = new ClaAppPlanning(new claBag(), false);
            w_oPlanning.Nouveau(eTypePlanning.Service);
            // Each Registre_Defauts entry holds a chapter, a subchapter, a key and a default
            // value; the value a new planning reads back must have the exact runtime type of that
            // default, the type the screens cast it to.
            foreach (var w_Defaut in ClaAppPlanning.Registre_Defauts)
            {
                var w_Valeur = w_oPlanning.SysRegistre.Get_Valeur_Registre(w_Defaut.Item1, w_Defaut.Item2, w_Defaut.Item3);
                Assert.Equal(w_Defaut.Item4.GetType(), w_Valeur.GetType());
            }
            // Boxed false and the global base version are compared as objects, so both the value
            // and its type must match.
            Assert.Equal(false, w_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Backup, eCleSysRegistre_Backup.BackupUtilise));
            Assert.Equal(claGlobalInfo.VersionBase, w_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Version_Base));
            Assert.Equal(eTypePlanning.Service, w_oPlanning.Type_Planning);

            // Une valeur déjà écrite (celle d'un modèle chargé) reste.
            w_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Backup, eCleSysRegistre_Backup.DelaiEpuration, 12);
            // A value written before Recopie_Datasets survives it, and no change is left pending
            // afterwards.
            w_oPlanning.Recopie_Datasets();
            Assert.Equal(12, w_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Backup, eCleSysRegistre_Backup.DelaiEpuration));
            Assert.False(w_oPlanning.HasChanges());
        }
    }
}
