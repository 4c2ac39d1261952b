#region Using Directives

using System;
using System.Linq;
using System.Windows.Forms;

using System.Drawing;
using DirectPlanning.AppLayer;

using System.Runtime.InteropServices;                   // DLLImport

#endregion



namespace DirectPlanning.WinLayer
{
    public partial class frmHistogrammeCharge
    {

        #region « Variables Membres »

        protected claBag _oBag;
        protected CalreVo.Kernel.ClaLocalisation _oLocal;
        protected ClaAppPlanning _oPlanning;

        private bool v_charge;          // True si la case de la charge est cochée
        private bool v_dispo;           // True si la case de la dispo est cochée
        private bool v_capacite;        // True si la case de la capacite est cochée
        private bool v_chargeAplanif;   // True si la case de la charge à venir est cochée
        /// <summary>
        /// The values 0, 1 and 2 match the opt_jour, opt_semaine and opt_mois radio buttons.
        /// </summary>
        private int v_echelle;        // Long valant 0 lorsque l'échelle est en mode "Jour", 1 en mode "Semaine", 2 en mode "mois"

        private bool v_afficheValeurCharge;
        private bool v_afficheValeurChargeAplanif;
        private bool v_afficheValeurDispo;
        private bool v_afficheValeurCapacite;

        private TYPE_NODE[][] v_tabNode;                // Un ARRAY contenant les différentes ressources de l'arbre avec 
                                //leur nom, idRessource, type et niveau
        private int[] v_tabNbNode;                      // Un ARRAY contenant le nombre de fils de chaque ressources dans l'arbre
        private int v_NbRessource;                      // Un long valant le nombre de ressource
        private string[] v_tabRessource;                // Un ARRAY contenant les RC sélectionné par l'utilisateur dans l'arbre
        /// <summary>
        /// These three mirror v_tabNode, v_tabNbNode and v_tabRessource, but for the load still to
        /// be scheduled.
        /// </summary>
        private TYPE_NODE[][] v_tabNodeAplanif;         // Double tableau des ressources de l'arbre à Planifier
        private int[] v_tabNbNodeAplanif;               // Tableau de int contenant le nombre de fils de chaque ressources de l'arbre à Planifier
        private string[] v_tabRessourceAplanif;         // Tableau de string contenant les RC sélectionné par l'utilisateur dans l'arbre à Planifier
        private bool _blnPremierArea;                   //Boolean quand vrai enlève le menu Zoom du premier diagramme du Flp_graphique
        private bool _blnSauvegarde;                    // Si on sauvegarde le graphique en jpeg, true, sinon false. 

        /// <summary>
        /// Print state lives in fields because PrintDocument1 raises a separate PrintPage event for
        /// each page, so locals would not outlast a page.
        /// </summary>
        private claWinPrint _Win_Print;                 // objet claWinPrint     (impression n° 1)
        private int _printNumGraphEnCours;              // graphique des ressource en cours d'impression
        private int _printYcourant;                     // compte le Y de depart
        private CtlChart _printChart;                   // Objet pour le charge item

        private claAppChronoDP _chrono;

        // Couleurs des séries : capacité, charge, charge à planifier, surcharge et disponibilité.
        private Color v_couleurCapacite = Color.LightGreen;
        private Color v_couleurCharge = Color.Yellow;
        private Color v_couleurChargeAplanif = Color.Orange;
        private Color v_couleurSurChargeAplanif = Color.Red;
        private Color v_couleurDispo = Color.Blue;

        #endregion

        public frmHistogrammeCharge(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            _oBag = p_oBag;
            _oLocal = p_oBag.Local;
            _oPlanning = p_oPlanning;
            InitializeComponent();
            _chrono = p_oPlanning.Chrono;
            _Win_Print = new claWinPrint(p_oBag, PrintDocument1);
        }

        /// <summary>
        /// Prépare la fenêtre sur la période donnée (échelle jour, toutes les données affichées) et la
        /// portée (ePorteeRessource) : la ressource ou le groupe p_strCode est coché quand il est donné ;
        /// puis construit les histogrammes.
        /// </summary>
        public void Formulaire_Configurer(DateTime p_dteDebut, DateTime p_dteFin, int p_intPortee, string p_strCode)
        {
            dat_debut.Value = p_dteDebut.Date;
            dat_fin.Value = p_dteFin.Date;
            opt_jour.Checked = true;
            foreach (CheckBox w_Case in new[] { chk_charge, chk_chargeAplanif, chk_disponibilite, chk_capacite })
                w_Case.Checked = true;

            var w_Portee = (ePorteeRessource)p_intPortee;
            if (!string.IsNullOrEmpty(p_strCode))
            {
                if (w_Portee == ePorteeRessource.GROUPE)
                    trv_Ressource.Groupe_SelectedList.Add(p_strCode);
                else
                    trv_Ressource.Ressource_SelectedList.Add(p_strCode);
            }
            trv_Ressource.oPlanning = _oPlanning;
            trv_Ressource.Charger(w_Portee != ePorteeRessource.GROUPE, false);
            if (w_Portee == ePorteeRessource.AUCUNE)
                trv_Ressource.PorteeRessource = ePorteeRessource.AUCUNE;

            foreach (eTypeExportFichier w_Type in Enum.GetValues(typeof(eTypeExportFichier)))
            {
                if (!claEnumAcces.GetAttribut_Visible(w_Type))
                    continue;
                var w_Item = new ToolStripMenuItem(_oLocal.GetText(Asy.Id_Res, claEnumAcces.GetCodeLocalisation(w_Type), claEnumAcces.GetDescription(w_Type))) { Tag = (int)w_Type };
                w_Item.Click += f_Exporte;
                btn_ts_Actions_Export.DropDownItems.Add(w_Item);
            }
            Action_Exporter(eTypeExportFichier.Excel, btn_ts_Actions_Export.DropDownItems.Count > 0 ? btn_ts_Actions_Export.DropDownItems[0] : null);

            Formulaire_Localiser();
            Diagramme_Actualiser();
        }

        private void Formulaire_Localiser()
        {
            Text = _oLocal.GetText(Asy.Id_Res, "_#0940", "Histogramme de charge");
            gpr_echelle.Text = _oLocal.GetText(Asy.Id_Res, "_#0943", "Echelle de temps");
            opt_jour.Text = _oLocal.GetText(Asy.Id_Res, "_#0932", "Jour");
            opt_semaine.Text = _oLocal.GetText(Asy.Id_Res, "_#0000", "Semaine");
            opt_mois.Text = _oLocal.GetText(Asy.Id_Res, "_#0701", "Mois");
            grp_donneesAffichees.Text = _oLocal.GetText(Asy.Id_Res, "_#0000", "Données affichées");
            lbl_valeur.Text = _oLocal.GetText(Asy.Id_Res, "_#0000", "Valeurs");
            chk_charge.Text = _oLocal.GetText(Asy.Id_Res, "_#0934", "Charge");
            chk_chargeAplanif.Text = _oLocal.GetText(Asy.Id_Res, "_#0936", "Charge à planifier");
            chk_disponibilite.Text = _oLocal.GetText(Asy.Id_Res, "_#0935", "Disponibilité");
            chk_capacite.Text = _oLocal.GetText(Asy.Id_Res, "_#0933", "Capacité");
            lbl_du.Text = _oLocal.GetText(Asy.Id_Res, "_#0000", "Du");
            lbl_au.Text = _oLocal.GetText(Asy.Id_Res, "_#0000", "Au");
            btn_imprimer.Text = _oLocal.GetText(Asy.Id_Res, "_#0000", "Imprimer");
            btn_actualiser.Text = _oLocal.GetText(Asy.Id_Res, "_#0000", "Actualiser");
            btn_fermer.Text = _oLocal.GetText(Asy.Id_Res, "_#0684", "Fermer");
        }

        /// <summary>Echelle cochée : 1 jour, 2 semaine, 3 mois.</summary>
        private int f_Echelle()
        {
            return opt_mois.Checked ? 3 : opt_semaine.Checked ? 2 : 1;
        }

        /// <summary>Portée de l'arbre : 2 les ressources cochées, 1 les groupes cochés, 0 tout l'atelier.</summary>
        private int f_Selection()
        {
            switch (trv_Ressource.PorteeRessource)
            {
                case ePorteeRessource.Ressource:
                    return 2;
                case ePorteeRessource.GROUPE:
                    return 1;
                default:
                    return 0;
            }
        }

        /// <summary>Relit les tâches du planning et reconstruit les histogrammes avec les choix de la fenêtre.</summary>
        private void Diagramme_Actualiser()
        {
            v_charge = chk_charge.Checked;
            v_dispo = chk_disponibilite.Checked;
            v_capacite = chk_capacite.Checked;
            v_chargeAplanif = chk_chargeAplanif.Checked;
            v_afficheValeurCharge = chk_afficheValeurCharge.Checked;
            v_afficheValeurChargeAplanif = chk_afficheValeurChargeAplanif.Checked;
            v_afficheValeurDispo = chk_afficheValeurDispo.Checked;
            v_afficheValeurCapacite = chk_afficheValeurCapacite.Checked;
            v_echelle = f_Echelle();

            Cursor = Cursors.WaitCursor;
            foreach (Control w_Chart in flp_Graphique.Controls.Cast<Control>().ToList())
                w_Chart.Dispose();
            flp_Graphique.Controls.Clear();
            init_nodes();
            Diagramme_Construire(v_charge, v_dispo, v_echelle, f_Selection(), chk_diagrammeMachine.Checked, chk_diagrammeSection.Checked, v_chargeAplanif);
            flp_Graphique_Resize(flp_Graphique, EventArgs.Empty);
            Cursor = Cursors.Default;
        }

        /// <summary>Un nouveau diagramme, à la suite des autres, de la largeur du panneau ; il s'imprime seul par son menu.</summary>
        private CtlChart Diagramme_Nouveau()
        {
            var w_oChart = new CtlChart(_oBag);
            w_oChart.Initialiser();
            w_oChart.Localiser();
            w_oChart.Lib_Unite = _oLocal.GetText(Asy.Id_Res, "_#0000", "Heures");
            w_oChart.Width = flp_Graphique.Width;
            w_oChart.Height = Math.Max(250, flp_Graphique.Height / 2);
            w_oChart.Print += Diagramme_evt_Print;
            flp_Graphique.Controls.Add(w_oChart);
            return w_oChart;
        }

        /// <summary>
        /// Cale la période sur l'échelle : des semaines entières (lundi à dimanche) ou des mois entiers,
        /// puisqu'un point de semaine s'écrit le dimanche et un point de mois son dernier jour.
        /// </summary>
        private void f_Set_Dates_Debut_Fin(int p_echelle, ref DateTime p_dteDebut, ref DateTime p_dteFin)
        {
            switch (p_echelle)
            {
                case 2:
                    p_dteDebut = CalreVo.Kernel.DateTimeTools.GetFirstDayOfWeek(p_dteDebut);
                    p_dteFin = CalreVo.Kernel.DateTimeTools.GetLastDayOfWeek(p_dteFin);
                    break;
                case 3:
                    p_dteDebut = new DateTime(p_dteDebut.Year, p_dteDebut.Month, 1);
                    p_dteFin = new DateTime(p_dteFin.Year, p_dteFin.Month, DateTime.DaysInMonth(p_dteFin.Year, p_dteFin.Month));
                    break;
            }
        }

        /// <summary>F5 reconstruit les histogrammes, Echap ferme la fenêtre.</summary>
        private void frmHistogrammeCharge_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
                Diagramme_Actualiser();
            else if (e.KeyCode == Keys.Escape)
                Close();
        }

        /// <summary>La fenêtre de progression d'une construction ou d'un export en cours se ferme avec elle.</summary>
        private void frmHistogrammeCharge_FormClosing(object sender, FormClosingEventArgs e)
        {
            _oBag.Progression.Stop();
        }

        /// <summary>Exporte la charge affichée : classeur (Excel, xlsx) ou texte séparé selon le format.</summary>
        private void Action_Exporter_Excel(eTypeExportFichier p_eType)
        {
            switch (p_eType)
            {
                case eTypeExportFichier.Excel:
                case eTypeExportFichier.XLSX:
                    Exporter_Excel_Xlsx(p_eType, f_Echelle(), f_Selection());
                    break;
                case eTypeExportFichier.CsvEN:
                    Exporter_Csv(f_Echelle(), f_Selection(), ",");
                    break;
                case eTypeExportFichier.CSV_Separateur_Tabulation:
                    Exporter_Csv(f_Echelle(), f_Selection(), "\t");
                    break;
                case eTypeExportFichier.CsvASCII:
                    Exporter_Csv(f_Echelle(), f_Selection(), "|");
                    break;
                default:
                    Exporter_Csv(f_Echelle(), f_Selection(), ";");
                    break;
            }
        }

        /// <summary>
        /// Win32 SendMessage declared with pointer-sized wParam and lParam so the same declaration
        /// works in 32-bit and 64-bit processes.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern System.IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);
    }
}
