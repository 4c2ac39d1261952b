using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using NETRONIC.XGantt;
using Tests.Start;
using VelneTro;

namespace Tests.Gantt
{
    /// <summary>
    /// Un planning de deux machines d'une section, trois tâches planifiées (1 et 2 sur M1, 3 sur M2)
    /// et une à planifier sur M2, enregistré dans un fichier et ouvert dans la fenêtre principale
    /// telle que Main la bâtit après le contrôle de licence.
    /// </summary>
    internal sealed class GanttTestHelper : IDisposable
    {
        public static readonly DateTime LUNDI = new DateTime(2024, 3, 4);

        private readonly string _strAncien = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        private readonly string _strDossier = Path.Combine(Path.GetTempPath(), "dp-gantt-" + Guid.NewGuid().ToString("N"));

        /// <summary>p_blnModeConfigure : le mode d'affichage du planning montre les sections et une ligne par machine ; sinon il reste celui d'un nouveau planning. p_Completer change le planning avant son enregistrement.</summary>
        public GanttTestHelper(bool p_blnModeConfigure = true, Action<ClaAppPlanning> p_Completer = null)
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _strDossier);
            Directory.CreateDirectory(_strDossier);
            Main = Ouvrir_Planning(_strDossier, p_blnModeConfigure, p_Completer);
        }

        /// <summary>Le planning de test enregistré dans p_strDossier, puis ouvert par ses documents récents dans la fenêtre principale.</summary>
        internal static frmMain Ouvrir_Planning(string p_strDossier, bool p_blnModeConfigure = true, Action<ClaAppPlanning> p_Completer = null)
        {
            var w_oPlanning = new ClaAppPlanning(new claBag(), false);
            w_oPlanning.Nouveau(eTypePlanning.eOrdonnancement);
            w_oPlanning.Creation_Enregistrements_Base();
            w_oPlanning.Creation_Enregistrement_base_calendriers();

            // Le mode d'affichage montre les sections, une ligne par machine, à l'échelle des jours.
            var w_Mode = w_oPlanning.dsModeAffichage.MODE_AFFICHAGE.Single();
            if (p_blnModeConfigure)
            {
                w_Mode.ZONE_GROUPEMENT = w_Mode.ZONE_GROUPEMENT_TRI = claZoneDonnee.BuildUniqueKey("COD", "GROUPE_RESSOURCE", 0);
                w_Mode.ZONE_GROUPEMENT_AFFICHAGE = claZoneDonnee.BuildUniqueKey("LIB", "GROUPE_RESSOURCE", 0);
                w_Mode.ZONE_PROJECTION = w_Mode.ZONE_PROJECTION_TRI = claZoneDonnee.BuildUniqueKey("COD", "RESSOURCE", 0);
                w_Mode.ZONE_PROJECTION_AFFICHAGE = claZoneDonnee.BuildUniqueKey("LIB", "RESSOURCE", 0);
                w_Mode.NUM_ECHELLE_TEMPS = 3;
            }
            // Un marqueur simple, que le mode montre.
            w_oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.Rows.Add(w_oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.NewRow().Remplir(("NUM_MARQUEUR", (short)1), ("LABEL_MARQUEUR", "Urgent"), ("TYPE_MARQUEUR", (short)1), ("FLAG_ACTIF", true)));
            w_Mode.FLAG_AFFICHE_MARQUEUR_1 = true;

            var w_Annee = w_oPlanning.dsCalendrier.CALENDRIER_ANNEE;
            foreach (short w_shtAnnee in new short[] { 2023, 2024, 2025 })
                w_Annee.Rows.Add(w_Annee.NewRow().Remplir(("COD_CALENDRIER", "CAL"), ("ANNEE", w_shtAnnee), ("COD_SEMAINE_TYPE_ANNUELLE", "ST_24H")));
            // La section et chaque machine ont une couleur de la palette.
            var w_Palette = new CalreVo.Kernel.claPaletteDP();
            w_oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.Rows.Add(w_oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.NewRow().Remplir(("COD_GROUPE_RESSOURCE", "ATELIER"), ("LIB_GROUPE_RESSOURCE", "Atelier"), ("COULEUR", w_Palette.GetCouleur(20).ToArgb())));
            // La liste des sections recopie ses sections dans celles des ressources, où les choisit le sélecteur de machines.
            w_oPlanning.dsRessource.GROUPE_RESSOURCE.Merge(w_oPlanning.dsGroupeRessource.GROUPE_RESSOURCE);
            short w_shtOrdre = 0;
            foreach (string w_strCode in new[] { "M1", "M2" })
                w_oPlanning.dsRessource.RESSOURCE.Rows.Add(w_oPlanning.dsRessource.RESSOURCE.NewRow().Remplir(("COD_RESSOURCE", w_strCode), ("LIB_RESSOURCE", "Machine " + w_strCode),
                    ("COD_GROUPE_RESSOURCE", "ATELIER"), ("COD_CALENDRIER", "CAL"), ("ORDRE", ++w_shtOrdre), ("COULEUR", w_Palette.GetCouleur(10 + 4 * w_shtOrdre).ToArgb())));

            long w_Id = 0;
            foreach (var (w_strRessource, w_intHeure, w_blnAPlanifier) in new[] { ("M1", 8, false), ("M1", 12, false), ("M2", 10, false), ("M2", 14, true) })
            {
                var w_Tache = w_oPlanning.dsTache.TACHE.InitNewRow(++w_Id);
                w_Tache.LIB_TACHE = "Tâche " + w_Id;
                w_Tache.COD_RESSOURCE = w_strRessource;
                w_Tache.COD_GROUPE_RESSOURCE = "ATELIER";
                w_Tache.SUP_COD_CALENDRIER = "CAL";
                w_Tache.DUREE_PASSAGE_PREVUE = 120;
                w_Tache.DUREE_PASSAGE_PLANIFIEE = 120;
                w_Tache.DUREE_TACHE_PLANIFIEE = 120;
                w_Tache.DATE_DEBUT_TACHE = LUNDI.AddHours(w_intHeure);
                w_Tache.DATE_FIN_TACHE = w_Tache.DATE_DEBUT_TACHE.AddMinutes(120);
                w_Tache.FLAG_TACHE_A_PLANIFIER = w_blnAPlanifier;
                w_oPlanning.dsTache.TACHE.AddTACHERow(w_Tache);
            }
            w_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Taches, eCleSysRegistre_Taches.eTachesResolutionTemps, 1);
            p_Completer?.Invoke(w_oPlanning);

            var w_Fichier = new claFileInfo { Est_Fichier = true, FilePath = Path.Combine(p_strDossier, "atelier.dpl2"), Nom_Courant = "Atelier" };
            Xunit.Assert.True(w_oPlanning.EnregistrerSous(w_Fichier), w_oPlanning.DerniereErreur);
            frmMain w_frm = FenetrePrincipaleTests.Demarrer(new claBag());
            // Sans licence, le planning s'ouvre après le message qui le dit.
            FenetrePrincipaleTests.Fenetres(f => f.DialogResult = DialogResult.OK, () => w_frm.Fichier_Ouvrir_DocumentRecent(w_Fichier));
            Xunit.Assert.NotNull(w_frm.Planning);
            return w_frm;
        }

        public frmMain Main { get; }

        public ClaAppPlanning Planning => Main.Planning;

        public frmGanttXGantt Gantt => (frmGanttXGantt)typeof(frmMain).GetField("_frmGantt", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(Main);

        /// <summary>Le noeud de la tâche p_Id dans le Gantt ; null quand il n'y est pas.</summary>
        public VcNode Noeud(long p_Id) => Gantt.Gantt.GetNodeByID(p_Id.ToString());

        /// <summary>Code de la ressource (la ligne) que le noeud de la tâche occupe.</summary>
        public string Ligne(long p_Id) => Convert.ToString(Noeud(p_Id).get_DataField(9));

        /// <summary>Ferme la fenêtre principale sans enregistrer le planning changé.</summary>
        internal static void Fermer(frmMain p_frm)
        {
            FenetrePrincipaleTests.Fenetres(f => f.DialogResult = DialogResult.No, () => p_frm.Close());
            p_frm.Dispose();
        }

        public void Dispose()
        {
            Fermer(Main);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _strAncien);
            if (Directory.Exists(_strDossier))
                Directory.Delete(_strDossier, true);
        }
    }
}
