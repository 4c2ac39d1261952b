using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

namespace DirectPlanning.WinLayer
{
    [DesignerGenerated()]
    public partial class frmGanttXGantt : DirectPlanning.WinLayer.frmMDIRoot
    {
        #region internes

        internal virtual ToolStripMenuItem pop_Tache_Reporter_Plusieurs_Semaines
        {
            get
            {
                return _pop_Tache_Reporter_Plusieurs_Semaines;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = pop_Tache_Reporter_Plusieurs_Semaines_Click;
                if (_pop_Tache_Reporter_Plusieurs_Semaines != null)
                {
                    _pop_Tache_Reporter_Plusieurs_Semaines.Click -= eventHandler;
                }

                _pop_Tache_Reporter_Plusieurs_Semaines = value;
                if (_pop_Tache_Reporter_Plusieurs_Semaines != null)
                {
                    _pop_Tache_Reporter_Plusieurs_Semaines.Click += eventHandler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Tache_Dupliquer_24h00
        {
            get
            {
                return _pop_Tache_Dupliquer_24h00;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = pop_Tache_Dupliquer_24h00_Click;
                if (_pop_Tache_Dupliquer_24h00 != null)
                {
                    _pop_Tache_Dupliquer_24h00.Click -= eventHandler;
                }

                _pop_Tache_Dupliquer_24h00 = value;
                if (_pop_Tache_Dupliquer_24h00 != null)
                {
                    _pop_Tache_Dupliquer_24h00.Click += eventHandler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Tache_Dupliquer_48h00
        {
            get
            {
                return _pop_Tache_Dupliquer_48h00;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = pop_Tache_Dupliquer_48h00_Click;
                if (_pop_Tache_Dupliquer_48h00 != null)
                {
                    _pop_Tache_Dupliquer_48h00.Click -= eventHandler;
                }

                _pop_Tache_Dupliquer_48h00 = value;
                if (_pop_Tache_Dupliquer_48h00 != null)
                {
                    _pop_Tache_Dupliquer_48h00.Click += eventHandler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Tache_Dupliquer_1_Semaine
        {
            get
            {
                return _pop_Tache_Dupliquer_1_Semaine;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = pop_Tache_Dupliquer_1_Semaine_Click;
                if (_pop_Tache_Dupliquer_1_Semaine != null)
                {
                    _pop_Tache_Dupliquer_1_Semaine.Click -= eventHandler;
                }

                _pop_Tache_Dupliquer_1_Semaine = value;
                if (_pop_Tache_Dupliquer_1_Semaine != null)
                {
                    _pop_Tache_Dupliquer_1_Semaine.Click += eventHandler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Tache_Dupliquer_2_Semaines
        {
            get
            {
                return _pop_Tache_Dupliquer_2_Semaines;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = pop_Tache_Dupliquer_2_Semaines_Click;
                if (_pop_Tache_Dupliquer_2_Semaines != null)
                {
                    _pop_Tache_Dupliquer_2_Semaines.Click -= eventHandler;
                }

                _pop_Tache_Dupliquer_2_Semaines = value;
                if (_pop_Tache_Dupliquer_2_Semaines != null)
                {
                    _pop_Tache_Dupliquer_2_Semaines.Click += eventHandler;
                }
            }
        }

        internal virtual ToolStripSeparator pop_Tache_Dupliquer_Sep_1
        {
            get
            {
                return _pop_Tache_Dupliquer_Sep_1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pop_Tache_Dupliquer_Sep_1 = value;
            }
        }

        internal virtual ToolStripMenuItem pop_Tache_Dupliquer_Date
        {
            get
            {
                return _pop_Tache_Dupliquer_Date;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = pop_Tache_Dupliquer_Date_Click;
                if (_pop_Tache_Dupliquer_Date != null)
                {
                    _pop_Tache_Dupliquer_Date.Click -= eventHandler;
                }

                _pop_Tache_Dupliquer_Date = value;
                if (_pop_Tache_Dupliquer_Date != null)
                {
                    _pop_Tache_Dupliquer_Date.Click += eventHandler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Tache_Dupliquer_Plusieurs_Heures
        {
            get
            {
                return _pop_Tache_Dupliquer_Plusieurs_Heures;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = pop_Tache_Dupliquer_Plusieurs_Heures_Click;
                if (_pop_Tache_Dupliquer_Plusieurs_Heures != null)
                {
                    _pop_Tache_Dupliquer_Plusieurs_Heures.Click -= eventHandler;
                }

                _pop_Tache_Dupliquer_Plusieurs_Heures = value;
                if (_pop_Tache_Dupliquer_Plusieurs_Heures != null)
                {
                    _pop_Tache_Dupliquer_Plusieurs_Heures.Click += eventHandler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Tache_Dupliquer_Plusieurs_Jours
        {
            get
            {
                return _pop_Tache_Dupliquer_Plusieurs_Jours;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = pop_Tache_Dupliquer_Plusieurs_Jours_Click;
                if (_pop_Tache_Dupliquer_Plusieurs_Jours != null)
                {
                    _pop_Tache_Dupliquer_Plusieurs_Jours.Click -= eventHandler;
                }

                _pop_Tache_Dupliquer_Plusieurs_Jours = value;
                if (_pop_Tache_Dupliquer_Plusieurs_Jours != null)
                {
                    _pop_Tache_Dupliquer_Plusieurs_Jours.Click += eventHandler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Tache_Dupliquer_Plusieurs_Semaines
        {
            get
            {
                return _pop_Tache_Dupliquer_Plusieurs_Semaines;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = pop_Tache_Dupliquer_Plusieurs_Semaines_Click;
                if (_pop_Tache_Dupliquer_Plusieurs_Semaines != null)
                {
                    _pop_Tache_Dupliquer_Plusieurs_Semaines.Click -= eventHandler;
                }

                _pop_Tache_Dupliquer_Plusieurs_Semaines = value;
                if (_pop_Tache_Dupliquer_Plusieurs_Semaines != null)
                {
                    _pop_Tache_Dupliquer_Plusieurs_Semaines.Click += eventHandler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Diagramme_Naviguer
        {
            get
            {
                return _pop_Diagramme_Naviguer;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = pop_Diagramme_Naviguer_Click;
                if (_pop_Diagramme_Naviguer != null)
                {
                    _pop_Diagramme_Naviguer.Click -= eventHandler;
                }

                _pop_Diagramme_Naviguer = value;
                if (_pop_Diagramme_Naviguer != null)
                {
                    _pop_Diagramme_Naviguer.Click += eventHandler;
                }
            }
        }

        internal virtual ToolStripSeparator pop_Diagramme_sep_Coller
        {
            get
            {
                return _pop_Diagramme_sep_Coller;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pop_Diagramme_sep_Coller = value;
            }
        }

        internal virtual ToolStripMenuItem pop_Diagramme_Creer_Tache
        {
            get
            {
                return _pop_Diagramme_Creer_Tache;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = pop_Diagramme_Creer_Tache_Click;
                if (_pop_Diagramme_Creer_Tache != null)
                {
                    _pop_Diagramme_Creer_Tache.Click -= eventHandler;
                }

                _pop_Diagramme_Creer_Tache = value;
                if (_pop_Diagramme_Creer_Tache != null)
                {
                    _pop_Diagramme_Creer_Tache.Click += eventHandler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Tache_Planifier_Liste
        {
            get
            {
                return _pop_Tache_Planifier_Liste;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pop_Tache_Planifier_Liste = value;
            }
        }

        internal virtual ToolStripMenuItem pop_Tache_Terminer_Liste
        {
            get
            {
                return _pop_Tache_Terminer_Liste;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pop_Tache_Terminer_Liste = value;
            }
        }

        internal virtual ToolStripMenuItem pop_Tache_Verrouiller_Liste
        {
            get
            {
                return _pop_Tache_Verrouiller_Liste;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pop_Tache_Verrouiller_Liste = value;
            }
        }

        internal virtual ToolStripMenuItem pop_Tache_Planifier
        {
            get
            {
                return _pop_Tache_Planifier;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = pop_Tache_Planifier_Click;
                if (_pop_Tache_Planifier != null)
                {
                    _pop_Tache_Planifier.Click -= eventHandler;
                }

                _pop_Tache_Planifier = value;
                if (_pop_Tache_Planifier != null)
                {
                    _pop_Tache_Planifier.Click += eventHandler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Tache_Non_Planifier
        {
            get
            {
                return _pop_Tache_Non_Planifier;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = pop_Tache_Non_Planifier_Click;
                if (_pop_Tache_Non_Planifier != null)
                {
                    _pop_Tache_Non_Planifier.Click -= eventHandler;
                }

                _pop_Tache_Non_Planifier = value;
                if (_pop_Tache_Non_Planifier != null)
                {
                    _pop_Tache_Non_Planifier.Click += eventHandler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Tache_Terminer
        {
            get
            {
                return _pop_Tache_Terminer;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = pop_Tache_Terminer_Click;
                if (_pop_Tache_Terminer != null)
                {
                    _pop_Tache_Terminer.Click -= eventHandler;
                }

                _pop_Tache_Terminer = value;
                if (_pop_Tache_Terminer != null)
                {
                    _pop_Tache_Terminer.Click += eventHandler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Tache_Non_Commencer
        {
            get
            {
                return _pop_Tache_Non_Commencer;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = pop_Tache_Non_Commencer_Click;
                if (_pop_Tache_Non_Commencer != null)
                {
                    _pop_Tache_Non_Commencer.Click -= eventHandler;
                }

                _pop_Tache_Non_Commencer = value;
                if (_pop_Tache_Non_Commencer != null)
                {
                    _pop_Tache_Non_Commencer.Click += eventHandler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Tache_Verrouiller
        {
            get
            {
                return _pop_Tache_Verrouiller;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = pop_Tache_Verrouiller_Click;
                if (_pop_Tache_Verrouiller != null)
                {
                    _pop_Tache_Verrouiller.Click -= eventHandler;
                }

                _pop_Tache_Verrouiller = value;
                if (_pop_Tache_Verrouiller != null)
                {
                    _pop_Tache_Verrouiller.Click += eventHandler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Tache_Non_Verrouiller
        {
            get
            {
                return _pop_Tache_Non_Verrouiller;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = pop_Tache_Non_Verrouiller_Click;
                if (_pop_Tache_Non_Verrouiller != null)
                {
                    _pop_Tache_Non_Verrouiller.Click -= eventHandler;
                }

                _pop_Tache_Non_Verrouiller = value;
                if (_pop_Tache_Non_Verrouiller != null)
                {
                    _pop_Tache_Non_Verrouiller.Click += eventHandler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Tache_Coller
        {
            get
            {
                return _pop_Tache_Coller;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = pop_Tache_Coller_Click;
                if (_pop_Tache_Coller != null)
                {
                    _pop_Tache_Coller.Click -= eventHandler;
                }

                _pop_Tache_Coller = value;
                if (_pop_Tache_Coller != null)
                {
                    _pop_Tache_Coller.Click += eventHandler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Diagramme_NaviguerVueGlobale
        {
            get
            {
                return _pop_Diagramme_NaviguerVueGlobale;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = pop_Diagramme_NaviguerVueGlobale_Click;
                if (_pop_Diagramme_NaviguerVueGlobale != null)
                {
                    _pop_Diagramme_NaviguerVueGlobale.Click -= eventHandler;
                }

                _pop_Diagramme_NaviguerVueGlobale = value;
                if (_pop_Diagramme_NaviguerVueGlobale != null)
                {
                    _pop_Diagramme_NaviguerVueGlobale.Click += eventHandler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Tache_Dupliquer_Immediat
        {
            get
            {
                return _pop_Tache_Dupliquer_Immediat;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = pop_Tache_Dupliquer_Immediat_Click;
                if (_pop_Tache_Dupliquer_Immediat != null)
                {
                    _pop_Tache_Dupliquer_Immediat.Click -= eventHandler;
                }

                _pop_Tache_Dupliquer_Immediat = value;
                if (_pop_Tache_Dupliquer_Immediat != null)
                {
                    _pop_Tache_Dupliquer_Immediat.Click += eventHandler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Echelle_AllerDateJour
        {
            get
            {
                return _pop_Echelle_AllerDateJour;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = pop_Echelle_AllerDateJour_Click;
                if (_pop_Echelle_AllerDateJour != null)
                {
                    _pop_Echelle_AllerDateJour.Click -= eventHandler;
                }

                _pop_Echelle_AllerDateJour = value;
                if (_pop_Echelle_AllerDateJour != null)
                {
                    _pop_Echelle_AllerDateJour.Click += eventHandler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Echelle_Aller
        {
            get
            {
                return _pop_Echelle_Aller;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = pop_Echelle_Aller_Click;
                if (_pop_Echelle_Aller != null)
                {
                    _pop_Echelle_Aller.Click -= eventHandler;
                }

                _pop_Echelle_Aller = value;
                if (_pop_Echelle_Aller != null)
                {
                    _pop_Echelle_Aller.Click += eventHandler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Echelle_AllerDebutPlanif
        {
            get
            {
                return _pop_Echelle_AllerDebutPlanif;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = pop_Echelle_AllerDebutPlanif_Click;
                if (_pop_Echelle_AllerDebutPlanif != null)
                {
                    _pop_Echelle_AllerDebutPlanif.Click -= eventHandler;
                }

                _pop_Echelle_AllerDebutPlanif = value;
                if (_pop_Echelle_AllerDebutPlanif != null)
                {
                    _pop_Echelle_AllerDebutPlanif.Click += eventHandler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Echelle_AllerFinPlanif
        {
            get
            {
                return _pop_Echelle_AllerFinPlanif;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = pop_Echelle_AllerFinPlanif_Click;
                if (_pop_Echelle_AllerFinPlanif != null)
                {
                    _pop_Echelle_AllerFinPlanif.Click -= eventHandler;
                }

                _pop_Echelle_AllerFinPlanif = value;
                if (_pop_Echelle_AllerFinPlanif != null)
                {
                    _pop_Echelle_AllerFinPlanif.Click += eventHandler;
                }
            }
        }

        internal virtual ToolStripSeparator pop_Echelle_sep_Aller
        {
            get
            {
                return _pop_Echelle_sep_Aller;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pop_Echelle_sep_Aller = value;
            }
        }

        internal virtual ToolStripMenuItem pop_Tache_Lier
        {
            get
            {
                return _pop_Tache_Lier;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = pop_Tache_Lier_Click;
                if (_pop_Tache_Lier != null)
                {
                    _pop_Tache_Lier.Click -= eventHandler;
                }

                _pop_Tache_Lier = value;
                if (_pop_Tache_Lier != null)
                {
                    _pop_Tache_Lier.Click += eventHandler;
                }
            }
        }

        internal virtual ToolStripSeparator pop_Echelle_Sep_Echelles
        {
            get
            {
                return _pop_Echelle_Sep_Echelles;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pop_Echelle_Sep_Echelles = value;
            }
        }

        internal virtual ToolStripMenuItem popCalendrierEchelle
        {
            get
            {
                return _popCalendrierEchelle;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = popCalendrierEchelle_Click;
                if (_popCalendrierEchelle != null)
                {
                    _popCalendrierEchelle.Click -= eventHandler;
                }

                _popCalendrierEchelle = value;
                if (_popCalendrierEchelle != null)
                {
                    _popCalendrierEchelle.Click += eventHandler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Tache_Commencer
        {
            get
            {
                return _pop_Tache_Commencer;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = pop_Tache_Commencer_Click;
                if (_pop_Tache_Commencer != null)
                {
                    _pop_Tache_Commencer.Click -= eventHandler;
                }

                _pop_Tache_Commencer = value;
                if (_pop_Tache_Commencer != null)
                {
                    _pop_Tache_Commencer.Click += eventHandler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Tache_Non_Terminer
        {
            get
            {
                return _pop_Tache_Non_Terminer;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = pop_Tache_Non_Terminer_Click_1;
                if (_pop_Tache_Non_Terminer != null)
                {
                    _pop_Tache_Non_Terminer.Click -= eventHandler;
                }

                _pop_Tache_Non_Terminer = value;
                if (_pop_Tache_Non_Terminer != null)
                {
                    _pop_Tache_Non_Terminer.Click += eventHandler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Tache_Crea
        {
            get
            {
                return _pop_Tache_Crea;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = pop_Tache_Crea_Click;
                if (_pop_Tache_Crea != null)
                {
                    _pop_Tache_Crea.Click -= eventHandler;
                }

                _pop_Tache_Crea = value;
                if (_pop_Tache_Crea != null)
                {
                    _pop_Tache_Crea.Click += eventHandler;
                }
            }
        }

        internal virtual ToolStripSeparator pop_Tache_Sep_3
        {
            get
            {
                return _pop_Tache_Sep_3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pop_Tache_Sep_3 = value;
            }
        }

        internal virtual ToolStripMenuItem pop_Tache_Calendrier
        {
            get
            {
                return _pop_Tache_Calendrier;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = pop_Tache_Calendrier_Click;
                if (_pop_Tache_Calendrier != null)
                {
                    _pop_Tache_Calendrier.Click -= eventHandler;
                }

                _pop_Tache_Calendrier = value;
                if (_pop_Tache_Calendrier != null)
                {
                    _pop_Tache_Calendrier.Click += eventHandler;
                }
            }
        }


        #endregion

    }
}
