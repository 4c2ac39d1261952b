#region Using Directives

using System;
using System.Windows.Forms;

using DirectPlanning.AppLayer;
using DirectPlanning.AppLayer.mod;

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

        #endregion

        /// <summary>
        /// Win32 SendMessage declared with pointer-sized wParam and lParam so the same declaration
        /// works in 32-bit and 64-bit processes.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern System.IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);
    }
}
