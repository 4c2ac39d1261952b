using Microsoft.VisualBasic.CompilerServices;
namespace DirectPlanning.WinLayer
{
    public partial class frmGanttXGantt
    {
        internal virtual System.Windows.Forms.ToolStripMenuItem pop_Echelle_DebutOrdo
        {
            get
            {
                return _pop_Echelle_DebutOrdo;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler obj = pop_Echelle_DebutOrdo_Click;
                if (_pop_Echelle_DebutOrdo != null)
                    _pop_Echelle_DebutOrdo.Click -= obj;

                _pop_Echelle_DebutOrdo = value;
                if (_pop_Echelle_DebutOrdo != null)
                    _pop_Echelle_DebutOrdo.Click += obj;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem pop_Echelle_FinOrdo
        {
            get
            {
                return _pop_Echelle_FinOrdo;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler obj = pop_Echelle_FinOrdo_Click;
                if (_pop_Echelle_FinOrdo != null)
                    _pop_Echelle_FinOrdo.Click -= obj;

                _pop_Echelle_FinOrdo = value;
                if (_pop_Echelle_FinOrdo != null)
                    _pop_Echelle_FinOrdo.Click += obj;
            }
        }

        internal virtual System.Windows.Forms.ToolStripSeparator pop_Echelle_sep_FinOrdo
        {
            get
            {
                return _pop_Echelle_sep_FinOrdo;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pop_Echelle_sep_FinOrdo = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem pop_Echelle_1
        {
            get
            {
                return _pop_Echelle_1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler obj = pop_Echelle_1_Click;
                if (_pop_Echelle_1 != null)
                    _pop_Echelle_1.Click -= obj;

                _pop_Echelle_1 = value;
                if (_pop_Echelle_1 != null)
                    _pop_Echelle_1.Click += obj;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem pop_Echelle_2
        {
            get
            {
                return _pop_Echelle_2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler obj = pop_Echelle_2_Click;
                if (_pop_Echelle_2 != null)
                    _pop_Echelle_2.Click -= obj;

                _pop_Echelle_2 = value;
                if (_pop_Echelle_2 != null)
                    _pop_Echelle_2.Click += obj;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem pop_Echelle_3
        {
            get
            {
                return _pop_Echelle_3;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler obj = pop_Echelle_3_Click;
                if (_pop_Echelle_3 != null)
                    _pop_Echelle_3.Click -= obj;

                _pop_Echelle_3 = value;
                if (_pop_Echelle_3 != null)
                    _pop_Echelle_3.Click += obj;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem pop_Echelle_4
        {
            get
            {
                return _pop_Echelle_4;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler obj = pop_Echelle_4_Click;
                if (_pop_Echelle_4 != null)
                    _pop_Echelle_4.Click -= obj;

                _pop_Echelle_4 = value;
                if (_pop_Echelle_4 != null)
                    _pop_Echelle_4.Click += obj;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem pop_Echelle_5
        {
            get
            {
                return _pop_Echelle_5;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler obj = pop_Echelle_5_Click;
                if (_pop_Echelle_5 != null)
                    _pop_Echelle_5.Click -= obj;

                _pop_Echelle_5 = value;
                if (_pop_Echelle_5 != null)
                    _pop_Echelle_5.Click += obj;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem pop_Echelle_Editer
        {
            get
            {
                return _pop_Echelle_Editer;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler obj = pop_Echelle_Editer_Click;
                if (_pop_Echelle_Editer != null)
                    _pop_Echelle_Editer.Click -= obj;

                _pop_Echelle_Editer = value;
                if (_pop_Echelle_Editer != null)
                    _pop_Echelle_Editer.Click += obj;
            }
        }

        internal virtual System.Windows.Forms.PictureBox pic_logo
        {
            get
            {
                return _pic_logo;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pic_logo = value;
            }
        }

        internal virtual System.Windows.Forms.PictureBox pic_bidon
        {
            get
            {
                return _pic_bidon;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pic_bidon = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripSeparator pop_Tache_sep_1
        {
            get
            {
                return _pop_Tache_sep_1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pop_Tache_sep_1 = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem pop_Tache_Deplacer_Vers_Machine_Compatible
        {
            get
            {
                return _pop_Tache_Deplacer_Vers_Machine_Compatible;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pop_Tache_Deplacer_Vers_Machine_Compatible = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem pop_Tache_Reporter
        {
            get
            {
                return _pop_Tache_Reporter;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pop_Tache_Reporter = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem pop_Tache_Dupliquer
        {
            get
            {
                return _pop_Tache_Dupliquer;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pop_Tache_Dupliquer = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripSeparator pop_Tache_Sep_2
        {
            get
            {
                return _pop_Tache_Sep_2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pop_Tache_Sep_2 = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem pop_Tache_Marqueurs
        {
            get
            {
                return _pop_Tache_Marqueurs;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pop_Tache_Marqueurs = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripSeparator pop_Tache_Marqueurs_sep_vertical
        {
            get
            {
                return _pop_Tache_Marqueurs_sep_vertical;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pop_Tache_Marqueurs_sep_vertical = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem Pop_Tache_Marqueur_1
        {
            get
            {
                return _Pop_Tache_Marqueur_1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler obj = Pop_Tache_Marqueur_1_Click;
                if (_Pop_Tache_Marqueur_1 != null)
                    _Pop_Tache_Marqueur_1.Click -= obj;

                _Pop_Tache_Marqueur_1 = value;
                if (_Pop_Tache_Marqueur_1 != null)
                    _Pop_Tache_Marqueur_1.Click += obj;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem Pop_Tache_Marqueur_2
        {
            get
            {
                return _Pop_Tache_Marqueur_2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler obj = Pop_Tache_Marqueur_2_Click;
                if (_Pop_Tache_Marqueur_2 != null)
                    _Pop_Tache_Marqueur_2.Click -= obj;

                _Pop_Tache_Marqueur_2 = value;
                if (_Pop_Tache_Marqueur_2 != null)
                    _Pop_Tache_Marqueur_2.Click += obj;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem Pop_Tache_Marqueur_3
        {
            get
            {
                return _Pop_Tache_Marqueur_3;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler obj = Pop_Tache_Marqueur_3_Click;
                if (_Pop_Tache_Marqueur_3 != null)
                    _Pop_Tache_Marqueur_3.Click -= obj;

                _Pop_Tache_Marqueur_3 = value;
                if (_Pop_Tache_Marqueur_3 != null)
                    _Pop_Tache_Marqueur_3.Click += obj;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem Pop_Tache_Marqueur_4
        {
            get
            {
                return _Pop_Tache_Marqueur_4;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler obj = Pop_Tache_Marqueur_4_Click;
                if (_Pop_Tache_Marqueur_4 != null)
                    _Pop_Tache_Marqueur_4.Click -= obj;

                _Pop_Tache_Marqueur_4 = value;
                if (_Pop_Tache_Marqueur_4 != null)
                    _Pop_Tache_Marqueur_4.Click += obj;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem Pop_Tache_Marqueur_5
        {
            get
            {
                return _Pop_Tache_Marqueur_5;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler obj = Pop_Tache_Marqueur_5_Click;
                if (_Pop_Tache_Marqueur_5 != null)
                    _Pop_Tache_Marqueur_5.Click -= obj;

                _Pop_Tache_Marqueur_5 = value;
                if (_Pop_Tache_Marqueur_5 != null)
                    _Pop_Tache_Marqueur_5.Click += obj;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem Pop_Tache_Marqueur_6
        {
            get
            {
                return _Pop_Tache_Marqueur_6;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler obj = Pop_Tache_Marqueur_6_Click;
                if (_Pop_Tache_Marqueur_6 != null)
                    _Pop_Tache_Marqueur_6.Click -= obj;

                _Pop_Tache_Marqueur_6 = value;
                if (_Pop_Tache_Marqueur_6 != null)
                    _Pop_Tache_Marqueur_6.Click += obj;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem Pop_Tache_Marqueur_7
        {
            get
            {
                return _Pop_Tache_Marqueur_7;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler obj = Pop_Tache_Marqueur_7_Click;
                if (_Pop_Tache_Marqueur_7 != null)
                    _Pop_Tache_Marqueur_7.Click -= obj;

                _Pop_Tache_Marqueur_7 = value;
                if (_Pop_Tache_Marqueur_7 != null)
                    _Pop_Tache_Marqueur_7.Click += obj;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem Pop_Tache_Marqueur_8
        {
            get
            {
                return _Pop_Tache_Marqueur_8;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler obj = Pop_Tache_Marqueur_8_Click;
                if (_Pop_Tache_Marqueur_8 != null)
                    _Pop_Tache_Marqueur_8.Click -= obj;

                _Pop_Tache_Marqueur_8 = value;
                if (_Pop_Tache_Marqueur_8 != null)
                    _Pop_Tache_Marqueur_8.Click += obj;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem Pop_Tache_Marqueur_9
        {
            get
            {
                return _Pop_Tache_Marqueur_9;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler obj = Pop_Tache_Marqueur_9_Click;
                if (_Pop_Tache_Marqueur_9 != null)
                    _Pop_Tache_Marqueur_9.Click -= obj;

                _Pop_Tache_Marqueur_9 = value;
                if (_Pop_Tache_Marqueur_9 != null)
                    _Pop_Tache_Marqueur_9.Click += obj;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem Pop_Tache_Marqueur_10
        {
            get
            {
                return _Pop_Tache_Marqueur_10;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler obj = Pop_Tache_Marqueur_10_Click;
                if (_Pop_Tache_Marqueur_10 != null)
                    _Pop_Tache_Marqueur_10.Click -= obj;

                _Pop_Tache_Marqueur_10 = value;
                if (_Pop_Tache_Marqueur_10 != null)
                    _Pop_Tache_Marqueur_10.Click += obj;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem pop_Tache_Autres_Actions
        {
            get
            {
                return _pop_Tache_Autres_Actions;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pop_Tache_Autres_Actions = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem pop_Tache_Detail_XGantt
        {
            get
            {
                return _pop_Tache_Detail_XGantt;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler obj = pop_Tache_Detail_XGantt_Click;
                if (_pop_Tache_Detail_XGantt != null)
                    _pop_Tache_Detail_XGantt.Click -= obj;

                _pop_Tache_Detail_XGantt = value;
                if (_pop_Tache_Detail_XGantt != null)
                    _pop_Tache_Detail_XGantt.Click += obj;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem pop_Tache_Caler_Gamme_A_Gauche
        {
            get
            {
                return _pop_Tache_Caler_Gamme_A_Gauche;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler obj = pop_Tache_Caler_Gamme_A_Gauche_Click;
                if (_pop_Tache_Caler_Gamme_A_Gauche != null)
                    _pop_Tache_Caler_Gamme_A_Gauche.Click -= obj;

                _pop_Tache_Caler_Gamme_A_Gauche = value;
                if (_pop_Tache_Caler_Gamme_A_Gauche != null)
                    _pop_Tache_Caler_Gamme_A_Gauche.Click += obj;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem pop_Tache_Caler_Gamme_A_Droite
        {
            get
            {
                return _pop_Tache_Caler_Gamme_A_Droite;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler obj = pop_Tache_Caler_Gamme_A_Droite_Click;
                if (_pop_Tache_Caler_Gamme_A_Droite != null)
                    _pop_Tache_Caler_Gamme_A_Droite.Click -= obj;

                _pop_Tache_Caler_Gamme_A_Droite = value;
                if (_pop_Tache_Caler_Gamme_A_Droite != null)
                    _pop_Tache_Caler_Gamme_A_Droite.Click += obj;
            }
        }

        internal virtual System.Windows.Forms.ToolStripSeparator pop_Tache_Autres_Actions_Sep_1
        {
            get
            {
                return _pop_Tache_Autres_Actions_Sep_1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pop_Tache_Autres_Actions_Sep_1 = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem pop_Tache_Reporter_24h00
        {
            get
            {
                return _pop_Tache_Reporter_24h00;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler obj = pop_Tache_Reporter_24h00_Click;
                if (_pop_Tache_Reporter_24h00 != null)
                    _pop_Tache_Reporter_24h00.Click -= obj;

                _pop_Tache_Reporter_24h00 = value;
                if (_pop_Tache_Reporter_24h00 != null)
                    _pop_Tache_Reporter_24h00.Click += obj;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem pop_Tache_Reporter_48h00
        {
            get
            {
                return _pop_Tache_Reporter_48h00;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler obj = pop_Tache_Reporter_48h00_Click;
                if (_pop_Tache_Reporter_48h00 != null)
                    _pop_Tache_Reporter_48h00.Click -= obj;

                _pop_Tache_Reporter_48h00 = value;
                if (_pop_Tache_Reporter_48h00 != null)
                    _pop_Tache_Reporter_48h00.Click += obj;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem pop_Tache_Reporter_1_Semaine
        {
            get
            {
                return _pop_Tache_Reporter_1_Semaine;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler obj = pop_Tache_Reporter_1_Semaine_Click;
                if (_pop_Tache_Reporter_1_Semaine != null)
                    _pop_Tache_Reporter_1_Semaine.Click -= obj;

                _pop_Tache_Reporter_1_Semaine = value;
                if (_pop_Tache_Reporter_1_Semaine != null)
                    _pop_Tache_Reporter_1_Semaine.Click += obj;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem pop_Tache_Reporter_2_Semaines
        {
            get
            {
                return _pop_Tache_Reporter_2_Semaines;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler obj = pop_Tache_Reporter_2_Semaines_Click;
                if (_pop_Tache_Reporter_2_Semaines != null)
                    _pop_Tache_Reporter_2_Semaines.Click -= obj;

                _pop_Tache_Reporter_2_Semaines = value;
                if (_pop_Tache_Reporter_2_Semaines != null)
                    _pop_Tache_Reporter_2_Semaines.Click += obj;
            }
        }

        internal virtual System.Windows.Forms.ToolStripSeparator pop_Tache_Reporter_Sep_1
        {
            get
            {
                return _pop_Tache_Reporter_Sep_1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pop_Tache_Reporter_Sep_1 = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem pop_Tache_Reporter_Date
        {
            get
            {
                return _pop_Tache_Reporter_Date;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler obj = pop_Tache_Reporter_Date_Click;
                if (_pop_Tache_Reporter_Date != null)
                    _pop_Tache_Reporter_Date.Click -= obj;

                _pop_Tache_Reporter_Date = value;
                if (_pop_Tache_Reporter_Date != null)
                    _pop_Tache_Reporter_Date.Click += obj;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem pop_Tache_Reporter_Plusieurs_Heures
        {
            get
            {
                return _pop_Tache_Reporter_Plusieurs_Heures;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler obj = pop_Tache_Reporter_Plusieurs_Heures_Click;
                if (_pop_Tache_Reporter_Plusieurs_Heures != null)
                    _pop_Tache_Reporter_Plusieurs_Heures.Click -= obj;

                _pop_Tache_Reporter_Plusieurs_Heures = value;
                if (_pop_Tache_Reporter_Plusieurs_Heures != null)
                    _pop_Tache_Reporter_Plusieurs_Heures.Click += obj;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem pop_Tache_Reporter_Plusieurs_Jours
        {
            get
            {
                return _pop_Tache_Reporter_Plusieurs_Jours;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler obj = pop_Tache_Reporter_Plusieurs_Jours_Click;
                if (_pop_Tache_Reporter_Plusieurs_Jours != null)
                    _pop_Tache_Reporter_Plusieurs_Jours.Click -= obj;

                _pop_Tache_Reporter_Plusieurs_Jours = value;
                if (_pop_Tache_Reporter_Plusieurs_Jours != null)
                    _pop_Tache_Reporter_Plusieurs_Jours.Click += obj;
            }
        }
    }
}
