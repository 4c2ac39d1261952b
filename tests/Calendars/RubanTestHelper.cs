using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Tests.Start;
using Xunit;

namespace Tests.Calendars
{
    /// <summary>
    /// Un planning d'atelier (une machine, un calendrier) ouvert dans la fenêtre principale comme l'utilisateur l'ouvre
    /// par les documents récents, et les commandes d'un onglet du ruban cliquées une à une.
    /// </summary>
    internal class RubanTestHelper : IDisposable
    {
        private readonly string _strAncien = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        private readonly string _strDossier = Path.Combine(Path.GetTempPath(), "dp-ruban-" + Guid.NewGuid().ToString("N"));
        public readonly claBag Bag;
        public readonly frmMain Fenetre;

        public RubanTestHelper() : this(null)
        {
        }

        /// <summary>Le planning d'atelier, rempli de plus par p_Remplir avant d'être enregistré.</summary>
        protected RubanTestHelper(Action<ClaAppPlanning> p_Remplir)
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _strDossier);
            Directory.CreateDirectory(_strDossier);
            // Ses réglages (UserGlobalSettings) se lisent et s'enregistrent dans ce dossier, pas dans ceux de l'utilisateur.
            Bag = new claBag();
            var w_oPlanning = new ClaAppPlanning(Bag, false);
            w_oPlanning.Nouveau(eTypePlanning.eOrdonnancement);
            w_oPlanning.Creation_Enregistrements_Base();
            w_oPlanning.Creation_Enregistrement_base_calendriers();
            var w_Ressource = w_oPlanning.dsRessource.RESSOURCE.NewRow();
            w_Ressource["COD_RESSOURCE"] = "M1";
            w_Ressource["LIB_RESSOURCE"] = "Machine M1";
            w_oPlanning.dsRessource.RESSOURCE.Rows.Add(w_Ressource);
            p_Remplir?.Invoke(w_oPlanning);
            var w_Fichier = new claFileInfo { Est_Fichier = true, FilePath = Path.Combine(_strDossier, "atelier.dpl2"), Nom_Courant = "Atelier" };
            Assert.True(w_oPlanning.EnregistrerSous(w_Fichier), w_oPlanning.DerniereErreur);
            Fenetre = FenetrePrincipaleTests.Demarrer(Bag);
            // Sans licence, le planning s'ouvre après le message qui le dit.
            Tests.Gantt.GanttEcranTests.Repondre(DialogResult.OK, () => Fenetre.Fichier_Ouvrir_DocumentRecent(w_Fichier));
            Assert.NotNull(Fenetre.Planning);
        }

        /// <summary>Clique chaque commande de l'onglet et rend, par nom de bouton, les fenêtres qu'elle a ouvertes.</summary>
        public Dictionary<string, string> Cliquer_Tout(string p_strOnglet, params string[] p_strSauf)
        {
            var w_dic = new Dictionary<string, string>();
            foreach (RibbonItem w_Item in Commandes(p_strOnglet).Where(i => !p_strSauf.Contains(i.Name)))
                w_dic[w_Item.Name] = string.Join(",", Cliquer(w_Item).Select(t => t.Name));
            return w_dic;
        }

        /// <summary>Les boutons de l'onglet (et de leurs listes déroulantes) qui ont une commande.</summary>
        public List<RibbonItem> Commandes(string p_strOnglet)
        {
            RibbonTab w_Onglet = Fenetre.ribMain.Tabs.Cast<RibbonTab>().Single(t => t.Text == p_strOnglet);
            var w_lst = new List<RibbonItem>();
            void Ajouter(IEnumerable<RibbonItem> p_Items)
            {
                foreach (RibbonItem w_Item in p_Items)
                {
                    if (w_Item.AUnClic) w_lst.Add(w_Item);
                    if (w_Item is RibbonButton w_Bouton) Ajouter(w_Bouton.DropDownItems);
                    if (w_Item is RibbonItemGroup w_Groupe) Ajouter(w_Groupe.Items);
                }
            }
            foreach (RibbonPanel w_Panneau in w_Onglet.Panels)
                Ajouter(w_Panneau.Items);
            return w_lst;
        }

        /// <summary>
        /// Clique p_Item ; chaque fenêtre modale est passée à p_Reponse (fermée si null), chaque fenêtre non modale
        /// nouvelle est fermée. Rend les types des fenêtres ouvertes.
        /// </summary>
        public List<Type> Cliquer(RibbonItem p_Item, Action<Form> p_Reponse = null)
        {
            var w_Avant = Application.OpenForms.Cast<Form>().Concat(Fenetre.MdiChildren).ToList();
            List<Type> w_lst = FenetrePrincipaleTests.Fenetres(p_Reponse ?? (f => f.DialogResult = DialogResult.Cancel), () => p_Item.PerformClick());
            Application.DoEvents();
            foreach (Form w_Nouvelle in Application.OpenForms.Cast<Form>().Concat(Fenetre.MdiChildren).Where(f => !w_Avant.Contains(f)).Distinct().ToList())
            {
                w_lst.Add(w_Nouvelle.GetType());
                w_Nouvelle.Close();
            }
            return w_lst;
        }

        public void Dispose()
        {
            // Le planning modifié est enregistré en quittant.
            FenetrePrincipaleTests.Fenetres(f => f.DialogResult = DialogResult.Yes, () => Fenetre.Close());
            Fenetre.Dispose();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _strAncien);
            if (Directory.Exists(_strDossier))
                Directory.Delete(_strDossier, true);
        }
    }
}
