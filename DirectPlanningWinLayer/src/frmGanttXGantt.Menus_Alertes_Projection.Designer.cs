using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using DirectPlanning.WinLayer;
namespace DirectPlanning.WinLayer
{
    [DesignerGenerated()]
    public partial class frmGanttXGantt : frmMDIRoot
    {
        internal virtual ToolStripMenuItem pop_Tache_Alertes { get; set; }

        internal virtual ToolStripMenuItem pop_Tache_Alertes_Acquitter
        {
            get
            {
                return _pop_Tache_Alertes_Acquitter;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(pop_Tache_Alertes_Acquitter_Click);
                if (_pop_Tache_Alertes_Acquitter != null)
                {
                    _pop_Tache_Alertes_Acquitter.Click -= handler;
                }

                _pop_Tache_Alertes_Acquitter = value;
                if (_pop_Tache_Alertes_Acquitter != null)
                {
                    _pop_Tache_Alertes_Acquitter.Click += handler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Tache_Alertes_AcquitterPerm
        {
            get
            {
                return _pop_Tache_Alertes_AcquitterPerm;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(pop_Tache_Alertes_AcquitterPerm_Click);
                if (_pop_Tache_Alertes_AcquitterPerm != null)
                {
                    _pop_Tache_Alertes_AcquitterPerm.Click -= handler;
                }

                _pop_Tache_Alertes_AcquitterPerm = value;
                if (_pop_Tache_Alertes_AcquitterPerm != null)
                {
                    _pop_Tache_Alertes_AcquitterPerm.Click += handler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Tache_Alertes_Reactiver
        {
            get
            {
                return _pop_Tache_Alertes_Reactiver;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(pop_Tache_Alertes_Reactiver_Click);
                if (_pop_Tache_Alertes_Reactiver != null)
                {
                    _pop_Tache_Alertes_Reactiver.Click -= handler;
                }

                _pop_Tache_Alertes_Reactiver = value;
                if (_pop_Tache_Alertes_Reactiver != null)
                {
                    _pop_Tache_Alertes_Reactiver.Click += handler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Tache_Position_Declarer
        {
            get
            {
                return _pop_Tache_Position_Declarer;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(pop_Tache_Position_Declarer_Click);
                if (_pop_Tache_Position_Declarer != null)
                {
                    _pop_Tache_Position_Declarer.Click -= handler;
                }

                _pop_Tache_Position_Declarer = value;
                if (_pop_Tache_Position_Declarer != null)
                {
                    _pop_Tache_Position_Declarer.Click += handler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Tache_Regrouper { get; set; }

        internal virtual ToolStripMenuItem pop_Tache_Regrouper_Amont
        {
            get
            {
                return _pop_Tache_Regrouper_Amont;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(pop_Tache_Regrouper_Amont_Click);
                if (_pop_Tache_Regrouper_Amont != null)
                {
                    _pop_Tache_Regrouper_Amont.Click -= handler;
                }

                _pop_Tache_Regrouper_Amont = value;
                if (_pop_Tache_Regrouper_Amont != null)
                {
                    _pop_Tache_Regrouper_Amont.Click += handler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Tache_Regrouper_Tout
        {
            get
            {
                return _pop_Tache_Regrouper_Tout;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(pop_Tache_Regrouper_Tout_Click);
                if (_pop_Tache_Regrouper_Tout != null)
                {
                    _pop_Tache_Regrouper_Tout.Click -= handler;
                }

                _pop_Tache_Regrouper_Tout = value;
                if (_pop_Tache_Regrouper_Tout != null)
                {
                    _pop_Tache_Regrouper_Tout.Click += handler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Tache_Regrouper_Aval
        {
            get
            {
                return _pop_Tache_Regrouper_Aval;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(pop_Tache_Regrouper_Aval_Click);
                if (_pop_Tache_Regrouper_Aval != null)
                {
                    _pop_Tache_Regrouper_Aval.Click -= handler;
                }

                _pop_Tache_Regrouper_Aval = value;
                if (_pop_Tache_Regrouper_Aval != null)
                {
                    _pop_Tache_Regrouper_Aval.Click += handler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Projection_RegroupementDesGammes
        {
            get
            {
                return _pop_Projection_RegroupementDesGammes;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(pop_projection_RegroupementDesGammesToolStripMenuItem_Click);
                if (_pop_Projection_RegroupementDesGammes != null)
                {
                    _pop_Projection_RegroupementDesGammes.Click -= handler;
                }

                _pop_Projection_RegroupementDesGammes = value;
                if (_pop_Projection_RegroupementDesGammes != null)
                {
                    _pop_Projection_RegroupementDesGammes.Click += handler;
                }
            }
        }

        internal virtual ToolStripSeparator ToolStripMenuItem2 { get; set; }

        internal virtual ToolStripMenuItem pop_Tache_Planifier_Gamme
        {
            get
            {
                return _pop_Tache_Planifier_Gamme;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(pop_Tache_Planifier_Gamme_Click);
                if (_pop_Tache_Planifier_Gamme != null)
                {
                    _pop_Tache_Planifier_Gamme.Click -= handler;
                }

                _pop_Tache_Planifier_Gamme = value;
                if (_pop_Tache_Planifier_Gamme != null)
                {
                    _pop_Tache_Planifier_Gamme.Click += handler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Tache_Non_Planifier_Gamme
        {
            get
            {
                return _pop_Tache_Non_Planifier_Gamme;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(pop_Tache_Non_Planifier_Gamme_Click);
                if (_pop_Tache_Non_Planifier_Gamme != null)
                {
                    _pop_Tache_Non_Planifier_Gamme.Click -= handler;
                }

                _pop_Tache_Non_Planifier_Gamme = value;
                if (_pop_Tache_Non_Planifier_Gamme != null)
                {
                    _pop_Tache_Non_Planifier_Gamme.Click += handler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Projection_Localiser
        {
            get
            {
                return _pop_Projection_Localiser;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(pop_Projection_Localiser_Click);
                if (_pop_Projection_Localiser != null)
                {
                    _pop_Projection_Localiser.Click -= handler;
                }

                _pop_Projection_Localiser = value;
                if (_pop_Projection_Localiser != null)
                {
                    _pop_Projection_Localiser.Click += handler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Projection_ListesParam { get; set; }

        internal virtual ToolStripMenuItem pop_Projection_Ressource
        {
            get
            {
                return _pop_Projection_Ressource;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(pop_Projection_Projection_Click);
                if (_pop_Projection_Ressource != null)
                {
                    _pop_Projection_Ressource.Click -= handler;
                }

                _pop_Projection_Ressource = value;
                if (_pop_Projection_Ressource != null)
                {
                    _pop_Projection_Ressource.Click += handler;
                }
            }
        }

        internal virtual ToolStripSeparator pop_Projection_sep_Calendrier { get; set; }

        internal virtual ToolStripMenuItem pop_Projection_Planifier
        {
            get
            {
                return _pop_Projection_Planifier;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(pop_Projection_Planifier_Click);
                if (_pop_Projection_Planifier != null)
                {
                    _pop_Projection_Planifier.Click -= handler;
                }

                _pop_Projection_Planifier = value;
                if (_pop_Projection_Planifier != null)
                {
                    _pop_Projection_Planifier.Click += handler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Projection_Autre
        {
            get
            {
                return _pop_Projection_Autre;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(pop_Projection_Autre_Click);
                if (_pop_Projection_Autre != null)
                {
                    _pop_Projection_Autre.Click -= handler;
                }

                _pop_Projection_Autre = value;
                if (_pop_Projection_Autre != null)
                {
                    _pop_Projection_Autre.Click += handler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Diagramme_Planifier
        {
            get
            {
                return _pop_Diagramme_Planifier;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(pop_Diagramme_Planifier_Click);
                if (_pop_Diagramme_Planifier != null)
                {
                    _pop_Diagramme_Planifier.Click -= handler;
                }

                _pop_Diagramme_Planifier = value;
                if (_pop_Diagramme_Planifier != null)
                {
                    _pop_Diagramme_Planifier.Click += handler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Diagramme_Localiser
        {
            get
            {
                return _pop_Diagramme_Localiser;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(pop_Diagramme_Localiser_Click);
                if (_pop_Diagramme_Localiser != null)
                {
                    _pop_Diagramme_Localiser.Click -= handler;
                }

                _pop_Diagramme_Localiser = value;
                if (_pop_Diagramme_Localiser != null)
                {
                    _pop_Diagramme_Localiser.Click += handler;
                }
            }
        }

        internal virtual ToolStripSeparator pop_Diagramme_sep_Naviguer { get; set; }

        internal virtual PictureBox pic_Ici { get; set; }
        internal virtual ToolStripSeparator pop_Projection_sep_Charge { get; set; }

        internal virtual ToolStripMenuItem pop_Diagramme_Deplace_Selection
        {
            get
            {
                return _pop_Diagramme_Deplace_Selection;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(pop_Diagramme_Deplace_Selection_Click);
                if (_pop_Diagramme_Deplace_Selection != null)
                {
                    _pop_Diagramme_Deplace_Selection.Click -= handler;
                }

                _pop_Diagramme_Deplace_Selection = value;
                if (_pop_Diagramme_Deplace_Selection != null)
                {
                    _pop_Diagramme_Deplace_Selection.Click += handler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Diagramme_Echelle_1
        {
            get
            {
                return _pop_Diagramme_Echelle_1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(pop_Diagramme_Echelle_1_Click);
                if (_pop_Diagramme_Echelle_1 != null)
                {
                    _pop_Diagramme_Echelle_1.Click -= handler;
                }

                _pop_Diagramme_Echelle_1 = value;
                if (_pop_Diagramme_Echelle_1 != null)
                {
                    _pop_Diagramme_Echelle_1.Click += handler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Diagramme_Echelle_2
        {
            get
            {
                return _pop_Diagramme_Echelle_2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(pop_Diagramme_Echelle_2_Click);
                if (_pop_Diagramme_Echelle_2 != null)
                {
                    _pop_Diagramme_Echelle_2.Click -= handler;
                }

                _pop_Diagramme_Echelle_2 = value;
                if (_pop_Diagramme_Echelle_2 != null)
                {
                    _pop_Diagramme_Echelle_2.Click += handler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Diagramme_Echelle_3
        {
            get
            {
                return _pop_Diagramme_Echelle_3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(pop_Diagramme_Echelle_3_Click);
                if (_pop_Diagramme_Echelle_3 != null)
                {
                    _pop_Diagramme_Echelle_3.Click -= handler;
                }

                _pop_Diagramme_Echelle_3 = value;
                if (_pop_Diagramme_Echelle_3 != null)
                {
                    _pop_Diagramme_Echelle_3.Click += handler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Diagramme_Echelle_4
        {
            get
            {
                return _pop_Diagramme_Echelle_4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(pop_Diagramme_Echelle_4_Click);
                if (_pop_Diagramme_Echelle_4 != null)
                {
                    _pop_Diagramme_Echelle_4.Click -= handler;
                }

                _pop_Diagramme_Echelle_4 = value;
                if (_pop_Diagramme_Echelle_4 != null)
                {
                    _pop_Diagramme_Echelle_4.Click += handler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Diagramme_Echelle_5
        {
            get
            {
                return _pop_Diagramme_Echelle_5;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(pop_Diagramme_Echelle_5_Click);
                if (_pop_Diagramme_Echelle_5 != null)
                {
                    _pop_Diagramme_Echelle_5.Click -= handler;
                }

                _pop_Diagramme_Echelle_5 = value;
                if (_pop_Diagramme_Echelle_5 != null)
                {
                    _pop_Diagramme_Echelle_5.Click += handler;
                }
            }
        }

        internal virtual ToolStripSeparator pop_Diagramme_sep_Echelles { get; set; }

        internal virtual ToolStripSeparator pop_Diagramme_sep_Calendrier { get; set; }

        internal virtual ToolStripSeparator pop_Tache_Sep_Etendre { get; set; }

        internal virtual ToolStripMenuItem pop_Tache_Etendre_Selection { get; set; }

        internal virtual ToolStripMenuItem pop_Tache_Regrouper_Selection
        {
            get
            {
                return _pop_Tache_Regrouper_Selection;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(pop_Tache_Regrouper_Selection_Click);
                if (_pop_Tache_Regrouper_Selection != null)
                {
                    _pop_Tache_Regrouper_Selection.Click -= handler;
                }

                _pop_Tache_Regrouper_Selection = value;
                if (_pop_Tache_Regrouper_Selection != null)
                {
                    _pop_Tache_Regrouper_Selection.Click += handler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_TacheSupprimerLiens { get; set; }

        internal virtual ToolStripMenuItem pop_TacheSupprimerLiensEntrant
        {
            get
            {
                return _pop_TacheSupprimerLiensEntrant;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(pop_TacheSupprimerLiensEntrant_Click);
                if (_pop_TacheSupprimerLiensEntrant != null)
                {
                    _pop_TacheSupprimerLiensEntrant.Click -= handler;
                }

                _pop_TacheSupprimerLiensEntrant = value;
                if (_pop_TacheSupprimerLiensEntrant != null)
                {
                    _pop_TacheSupprimerLiensEntrant.Click += handler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_TacheSupprimerLiensSortant
        {
            get
            {
                return _pop_TacheSupprimerLiensSortant;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(pop_TacheSupprimerLiensSortant_Click);
                if (_pop_TacheSupprimerLiensSortant != null)
                {
                    _pop_TacheSupprimerLiensSortant.Click -= handler;
                }

                _pop_TacheSupprimerLiensSortant = value;
                if (_pop_TacheSupprimerLiensSortant != null)
                {
                    _pop_TacheSupprimerLiensSortant.Click += handler;
                }
            }
        }

        internal virtual ToolStripMenuItem pop_Tache_Supprimer_Liens_Selection
        {
            get
            {
                return _pop_Tache_Supprimer_Liens_Selection;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(pop_Tache_Supprimer_Liens_Selection_Click);
                if (_pop_Tache_Supprimer_Liens_Selection != null)
                {
                    _pop_Tache_Supprimer_Liens_Selection.Click -= handler;
                }

                _pop_Tache_Supprimer_Liens_Selection = value;
                if (_pop_Tache_Supprimer_Liens_Selection != null)
                {
                    _pop_Tache_Supprimer_Liens_Selection.Click += handler;
                }
            }
        }

        internal virtual ToolStripSeparator pop_Tache_sep_Appli { get; set; }

        internal virtual ToolStripMenuItem pop_Tache_Appli_Ext { get; set; }

        internal virtual ToolStripMenuItem pop_Tache_Fractionner
        {
            get
            {
                return _pop_Tache_Fractionner;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(pop_Tache_Fractionner_Click);
                if (_pop_Tache_Fractionner != null)
                {
                    _pop_Tache_Fractionner.Click -= handler;
                }

                _pop_Tache_Fractionner = value;
                if (_pop_Tache_Fractionner != null)
                {
                    _pop_Tache_Fractionner.Click += handler;
                }
            }
        }
    }
}
