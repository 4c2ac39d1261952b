/*
 * Extends the Windows Forms Chart control with helpers that build a chart step by step, plus a
 * right-click menu that acts on the rendered image. A caller resets the control with Initialiser,
 * then adds chart areas, legends, titles and series, configures the axes, and fills series through
 * the Ajouter_Points overloads, which read the label format held in Format_Etiquettes_Points. Each
 * mouse press stores a hit-test result. The menu-opening handler and the slice-toggle handler both
 * read that result, and both read the control's Tag as a SeriesChartType to decide whether pie
 * slices can be pulled out. Copy and save render through SaveImage into a memory stream, and
 * printing is handed to subscribers of the Print event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.VisualBasic.CompilerServices;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// The constructor requires a claBag. Its Local.GetText supplies the translated texts used by
    /// Localiser_Menu, by the save dialog and by the save-error message, so the bag is needed by
    /// every menu action except copy and print.
    /// </summary>
    [DesignerGenerated()]
    public class CtlChart : Chart
    {

#region :::::::::::::::: Déclarations et méthodes de gestion du Designer
    // Remarque : la procédure suivante est requise par le Concepteur Windows Forms
    // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
    // Ne la modifiez pas en utilisant l'éditeur de code.
    [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes base.Dispose run even if disposing the container throws, so
            // the chart's own resources are released in both cases.
            try
            {
                if (disposing)
                {
                    // components is the container that cms_Chart was created with, so disposing it
                    // also disposes the context menu. It is null only if InitializeComponent never
                    // ran.
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Requis par le Concepteur Windows Form
        private IContainer components;

        //NOTE : la procédure suivante est requise par le Concepteur Windows Form
        //Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        //Ne la modifiez pas en utilisant l'éditeur de code.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            cms_Chart = new ContextMenuStrip(components);
            cms_Chart.Opening += new CancelEventHandler(cms_Chart_Opening);
            pop_GraphiqueCopier = new ToolStripMenuItem();
            pop_GraphiqueCopier.Click += new EventHandler(pop_GraphiqueCopier_Click);
            pop_GraphiqueEnregistrerSous = new ToolStripMenuItem();
            pop_GraphiqueEnregistrerSous.Click += new EventHandler(pop_GraphiqueEnregistrerSous_Click);
            pop_GraphiqueImprimer = new ToolStripMenuItem();
            pop_GraphiqueImprimer.Click += new EventHandler(pop_GraphiqueImprimer_Click);
            pop_GraphiqueSortir = new ToolStripMenuItem();
            pop_GraphiqueSortir.Click += new EventHandler(pop_GraphiqueSortir_Click);
            cms_Chart.SuspendLayout();
            ((ISupportInitialize)this).BeginInit();
            SuspendLayout();
            //
            //cms_Chart
            //
            cms_Chart.Items.AddRange(new ToolStripItem[] { pop_GraphiqueCopier, pop_GraphiqueEnregistrerSous, pop_GraphiqueImprimer, pop_GraphiqueSortir });
            cms_Chart.Name = "ContextMenuStrip1";
            cms_Chart.Size = new Size(209, 92);
            //
            //pop_GraphiqueCopier
            //
            pop_GraphiqueCopier.Name = "pop_GraphiqueCopier";
            pop_GraphiqueCopier.Size = new Size(208, 22);
            pop_GraphiqueCopier.Text = "Copier";
            //
            //pop_GraphiqueEnregistrerSous
            //
            pop_GraphiqueEnregistrerSous.Name = "pop_GraphiqueEnregistrerSous";
            pop_GraphiqueEnregistrerSous.Size = new Size(208, 22);
            pop_GraphiqueEnregistrerSous.Text = "Enregistrer l'image sous...";
            //
            //pop_GraphiqueImprimer
            //
            pop_GraphiqueImprimer.Name = "pop_GraphiqueImprimer";
            pop_GraphiqueImprimer.Size = new Size(208, 22);
            pop_GraphiqueImprimer.Text = "Imprimer...";
            //
            //pop_GraphiqueSortir
            //
            pop_GraphiqueSortir.Name = "pop_GraphiqueSortir";
            pop_GraphiqueSortir.Size = new Size(208, 22);
            pop_GraphiqueSortir.Text = "Sortir la part";
            cms_Chart.ResumeLayout(false);
            ((ISupportInitialize)this).EndInit();
            //
            //CtlChart
            //
            MouseDown += new MouseEventHandler(Graphic_Chart_MouseDown);
            ResumeLayout(false);
        }

        /// <summary>
        /// The context menu is never attached as the control's ContextMenuStrip. It opens only from
        /// CtlChart_RightClick, after the mouse-down handler has stored the hit test.
        /// </summary>
        internal ContextMenuStrip cms_Chart;
        internal ToolStripMenuItem pop_GraphiqueCopier;
        internal ToolStripMenuItem pop_GraphiqueEnregistrerSous;
        internal ToolStripMenuItem pop_GraphiqueImprimer;
        /// <summary>
        /// This is the pull-out/retract slice entry. Its visibility and text are recomputed on
        /// every opening, depending on the chart type and the point under the cursor.
        /// </summary>
        internal ToolStripMenuItem pop_GraphiqueSortir;

#endregion

        /// <summary>
        /// This is the base name proposed in the save dialog. When it is empty, the dialog proposes
        /// chart.png.
        /// </summary>
        private string _Nom_Diagramme = "";

        /// <summary>
        /// Ajouter_Annotation_Column appends this unit symbol after each value text. It is exposed
        /// read-only through Symbole_Unite.
        /// </summary>
        private string _Symbole_Unite = "";

        private string _Lib_Unite = "";

        private int _Diviseur_unite = 1;

        /// <summary>
        /// Initialiser resets this to empty, and it is exposed read-only through Message_Erreur.
        /// </summary>
        private string _Message_Erreur = "";

        /// <summary>
        /// Set once by the constructor. It is dereferenced whenever a menu text or dialog text is
        /// fetched, so a null bag fails at the first such call.
        /// </summary>
        private claBag _oBag;

        /// <summary>
        /// The Ajouter_Points overloads assign this label format to each point they add; an empty
        /// string means points get no label. The text-label overload applies it only to values
        /// above zero.
        /// </summary>
        private string _Format_Etiquettes_Points = "";

        private Color _Couleur_Courbe_Total = Color.LightSalmon;

        /// <summary>
        /// Holds the result of the HitTest from the last mouse press, and stays null until the
        /// first press on a chart that has at least one area. The menu-opening and slice-toggle
        /// handlers act on the element recorded here.
        /// </summary>
        private HitTestResult _HitTestResult;

        /// <summary>
        /// When true, Ajouter_Serie gives Line, Spline and StackedArea series markers. The flag is
        /// read only when a series is created, so changing it later leaves existing series
        /// unchanged.
        /// </summary>
        private bool _Dessiner_Marqueurs = true;

        /// <summary>
        /// Ajouter_Serie sets this to true when it gives a series markers, and Initialiser clears
        /// it. Callers can therefore tell whether the chart built since the last reset shows
        /// markers.
        /// </summary>
        private bool _Contient_Marqueurs = false;

        /// <summary>
        /// These sixteen colors become PaletteCustomColors in Initialiser. With Palette set to
        /// None, series without their own color are colored from this list.
        /// </summary>
        private Color[] _ColorPalette = new[] { Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10), Color.LimeGreen, Color.FromArgb(5, 100, 146), Color.FromArgb(194, 191, 191), Color.FromArgb(26, 59, 105), Color.FromArgb(255, 227, 130), Color.FromArgb(18, 156, 221), Color.FromArgb(202, 107, 75), Color.FromArgb(0, 92, 219), Color.FromArgb(243, 210, 136), Color.FromArgb(80, 99, 129), Color.FromArgb(241, 185, 168), Color.FromArgb(224, 131, 10), Color.FromArgb(120, 147, 190) };

        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        /// <param name="p_oBag"></param>
        public CtlChart(claBag p_oBag)
        {
            // The bag is stored before InitializeComponent builds the menu with French default
            // texts. Localiser must be called afterwards to replace those texts with translated
            // ones.
            _oBag = p_oBag;
            InitializeComponent();
        }

        #region CONSTRUCTEUR, PROPRIETES, METHODES, EVENEMENTS

        /// <summary>
        /// Decides whether the Imprimer entry shows. cms_Chart_Opening reads it at every opening,
        /// so a change takes effect at the next right click.
        /// </summary>
        public bool Impression_Active
        {
            get
            {
                return _Impression_Active;
            }
            set
            {
                _Impression_Active = value;
            }
        }

        public HitTestResult HitTestResult
        {
            get
            {
                return _HitTestResult;
            }
        }

        public string Symbole_Unite
        {
            get
            {
                return _Symbole_Unite;
            }
        }

        public string Lib_Unite
        {
            get
            {
                return _Lib_Unite;
            }
            set
            {
                _Lib_Unite = value;
            }
        }

        public string Format_Etiquettes_Points
        {
            get
            {
                return _Format_Etiquettes_Points;
            }
            set
            {
                _Format_Etiquettes_Points = value;
            }
        }

        public string Message_Erreur
        {
            get
            {
                return _Message_Erreur;
            }
        }

        public string Nom_Diagramme
        {
            get
            {
                return _Nom_Diagramme;
            }
            set
            {
                _Nom_Diagramme = value;
            }
        }

        /// <summary>
        /// Reads and writes the first title, which is the one Initialiser creates. With no title,
        /// get returns an empty string and set is ignored. Titles added by Ajouter_Titre come after
        /// it in the collection.
        /// </summary>
        public string Titre_General
        {
            get
            {
                if (Titles.Count > 0)
                {
                    return Titles[0].Text;
                }

                return "";
            }
            set
            {
                if (Titles.Count > 0)
                {
                    Titles[0].Text = value;
                }
            }
        }

        public bool Dessiner_Marqueurs
        {
            get
            {
                return _Dessiner_Marqueurs;
            }
            set
            {
                _Dessiner_Marqueurs = value;
            }
        }

        public bool Contient_Marqueurs
        {
            get
            {
                return _Contient_Marqueurs;
            }
        }

        /// <summary>
        /// Returns the array itself, not a copy, so changing its elements before Initialiser runs
        /// changes the colors that Initialiser installs.
        /// </summary>
        public Color[] ColorPalette
        {
            get
            {
                return _ColorPalette;
            }
        }

        #endregion


        #region METHODES ADDITIONNELLES



        /// <summary>
        /// Méthode permettant d'initialiser le graphique
        /// </summary>
        public void Initialiser()
        {
            Title oTitre;
            oTitre = new Title();
            // Areas, legends, series and titles are cleared. Each call adds one general title, and
            // Titre_General always reads and writes Titles[0], the first one in the
            // collection.
            ChartAreas.Clear();
            Legends.Clear();
            Series.Clear();
            Titles.Clear();
            Titles.Add(oTitre);


            // Resetting the error text and the marker flag lets a caller rebuild a different chart
            // on the same control. The marker flag is then recomputed by the Ajouter_Serie calls
            // that follow.
            _Message_Erreur = "";
            _Contient_Marqueurs = false;
            BackColor = Color.White;
            PaletteCustomColors = _ColorPalette;
            // Palette None makes the chart take series colors from PaletteCustomColors (the
            // sixteen colors above) instead of a built-in palette.
            Palette = ChartColorPalette.None;
            oTitre.Font = new Font("Arial", 12f, FontStyle.Bold);
        }

        /// <summary>
        /// Call this after construction so the menu shows texts from the bag rather than the French
        /// defaults set in InitializeComponent.
        /// </summary>
        public void Localiser()
        {
            Localiser_Menu();
        }

        #region --------------- Ajouts composants structurants

        /// <summary>
        /// Adds the legend to the collection, then sets its layout. The legend is docked above the
        /// given area but outside its plot, and has a one-pixel solid black border. It is linked to
        /// the area through the area's Name.
        /// </summary>
        public Legend Ajouter_Legende(ChartArea p_ChartArea)
        {
            Legend oLegende;
            oLegende = new Legend();
            Legends.Add(oLegende);

            oLegende.DockedToChartArea = p_ChartArea.Name;
            oLegende.Docking = Docking.Top;
            oLegende.IsDockedInsideChartArea = false;
            oLegende.BorderWidth = 1;
            oLegende.BorderColor = Color.Black;
            oLegende.BorderDashStyle = ChartDashStyle.Solid;
            return oLegende;
        }

        /// <summary>
        /// Creates an area with a vertical gradient from light blue to white. With p_3D, the area
        /// switches to 3D with right-angle axes and realistic lighting. Ajouter_Serie later checks
        /// that 3D flag to choose circle markers instead of squares.
        /// </summary>
        public ChartArea Ajouter_Diagramme(bool p_3D)
        {
            ChartArea oDiagramme;
            oDiagramme = new ChartArea();
            ChartAreas.Add(oDiagramme);

            oDiagramme.BackColor = Color.FromArgb(209, 222, 238);
            oDiagramme.BackSecondaryColor = Color.White;
            oDiagramme.BackGradientStyle = GradientStyle.TopBottom;

            if (p_3D)
            {
                oDiagramme.Area3DStyle.Enable3D = true;
                oDiagramme.Area3DStyle.IsRightAngleAxes = true;
                oDiagramme.Area3DStyle.LightStyle = LightStyle.Realistic;

            }

            return oDiagramme;
        }

        /// <summary>
        /// Adds a smaller title docked above the given area, outside its plot, shaded from
        /// p_Couleur to white. Because Initialiser puts the general title first, these titles sit
        /// at index 1 and beyond.
        /// </summary>
        public void Ajouter_Titre(ChartArea p_ChartArea, string p_Titre, Color p_Couleur)
        {
            Title oTitre;
            oTitre = new Title();
            Titles.Add(oTitre);

            oTitre.DockedToChartArea = p_ChartArea.Name;
            oTitre.Text = p_Titre;
            oTitre.Font = new Font("Arial", 10f, FontStyle.Bold);
            oTitre.BackColor = p_Couleur;
            oTitre.BackSecondaryColor = Color.White;
            oTitre.BackGradientStyle = GradientStyle.LeftRight;
            oTitre.IsDockedInsideChartArea = false;
        }

        #endregion



        /// <summary>
        /// Acts only on ChartAreas[0], so it throws when no area exists, and it has a visible
        /// effect only on an area built with p_3D. Rotation and perspective are fixed at 20; only
        /// the inclination comes from the argument.
        /// </summary>
        public void Incliner_3D(int p_Degres)
        {
            ChartAreas[0].Area3DStyle.Rotation = 20;
            ChartAreas[0].Area3DStyle.Perspective = 20;
            ChartAreas[0].Area3DStyle.Inclination = p_Degres;
        }

        /// <summary>
        /// Labels are slanted by -35 degrees. Interval 1 places a label at every unit of X, so each
        /// category point gets its own label and vertical grid lines are turned off.
        /// </summary>
        public void Configurer_Axe_Horizontal(ChartArea p_ChartArea, string p_Titre)
        {
            Axis oAxe;
            oAxe = p_ChartArea.AxisX;
            oAxe.Title = p_Titre;
            oAxe.TitleFont = new Font("Arial", 10f);
            oAxe.LabelStyle.Angle = -35;
            oAxe.MajorGrid.Enabled = false;
            oAxe.Interval = 1;
        }

        /// <summary>
        /// The secondary axis Y2 gets its title written horizontally. Both axes format labels as
        /// integers with a thousands separator: 12345.6 shows as 12,346 in an English culture. Both
        /// also get dotted major grid lines and minor ticks drawn inside the area.
        /// </summary>
        public void Configurer_Axe_Vertical(ChartArea p_ChartArea, string p_Titre, bool p_Axe_Secondaire)
        {
            Axis oAxe;
            if (p_Axe_Secondaire)
            {
                oAxe = p_ChartArea.AxisY2;
                oAxe.TextOrientation = TextOrientation.Horizontal;
            }
            else
            {
                oAxe = p_ChartArea.AxisY;
            }

            oAxe.Title = p_Titre;
            oAxe.TitleFont = new Font("Arial", 10f);
            oAxe.LabelStyle.Format = "#,##0";
            oAxe.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            oAxe.MinorTickMark.Enabled = true;
            oAxe.MinorTickMark.TickMarkStyle = TickMarkStyle.InsideArea;
        }

        /// <summary>
        /// Adds the series to the collection, binds it to the given area by name, then applies
        /// settings that depend on the chart type. The area must already be configured, because its
        /// 3D flag decides the marker shape.
        /// </summary>
        public Series Ajouter_Serie(ChartArea p_ChartArea, SeriesChartType p_ChartType, bool p_Cylindrique)
        {
            Series oSérie;
            oSérie = new Series();
            Series.Add(oSérie);

            oSérie.ChartArea = p_ChartArea.Name;
            oSérie.ChartType = p_ChartType;
            // Each branch sets only the custom properties that make sense for its chart type.
            // Types in the last branch, and types listed nowhere, keep the chart's defaults.
            switch (p_ChartType)
            {
                case var @case when @case == SeriesChartType.Line:
                case var case1 when case1 == SeriesChartType.Spline:
                case var case2 when case2 == SeriesChartType.StackedArea:
                    {
                        // Math.Round(2.5) rounds to the nearest even number and yields 2, so line
                        // borders are 2 pixels wide.
                        oSérie.BorderWidth = (int)Math.Round(2.5);
                        if (_Dessiner_Marqueurs)
                        {
                            // A 3D area gets circle markers and a flat area gets square ones. This
                            // is decided once, when the series is created.
                            if (p_ChartArea.Area3DStyle.Enable3D)
                            {
                                oSérie.MarkerStyle = MarkerStyle.Circle;
                            }
                            else
                            {
                                oSérie.MarkerStyle = MarkerStyle.Square;
                            }

                            _Contient_Marqueurs = true;
                        }

                        break;
                    }

                case var case3 when case3 == SeriesChartType.Column:
                case var case4 when case4 == SeriesChartType.StackedColumn:
                case var case5 when case5 == SeriesChartType.StackedColumn100:
                    {
                        if (p_Cylindrique)
                        {
                            oSérie["DrawingStyle"] = "cylinder";
                        }

                        // PointWidth 0.6 makes each column use 60 percent of the space available
                        // per point. The cylinder style applies only when p_Cylindrique is set.
                        oSérie["PointWidth"] = "0.6";
                        break;
                    }

                case var case6 when case6 == SeriesChartType.Pie:
                    {
                        // Pie and doughnut labels are drawn outside the slices, so small slices do
                        // not hide their text.
                        oSérie["PieLabelStyle"] = "Outside";
                        break;
                    }

                case var case7 when case7 == SeriesChartType.Doughnut:
                    {
                        oSérie["PieLabelStyle"] = "Outside";
                        break;
                    }

                case var case8 when case8 == SeriesChartType.Pyramid:
                    {
                        // Labels go outside, segments are separated by a gap of 1, and a minimum
                        // segment height of 1 keeps very small values visible. The same settings
                        // are repeated for funnels below.
                        oSérie["PyramidLabelStyle"] = "Outside";
                        oSérie["PyramidPointGap"] = "1";
                        oSérie["PyramidMinPointHeight"] = "1";
                        break;
                    }

                case var case9 when case9 == SeriesChartType.Funnel:
                    {
                        oSérie["FunnelLabelStyle"] = "Outside";
                        oSérie["FunnelPointGap"] = "1";
                        oSérie["FunnelMinPointHeight"] = "1";
                        break;
                    }

                case var case10 when case10 == SeriesChartType.Bubble:
                    {
                        oSérie.MarkerStyle = MarkerStyle.Circle;
                        // The label shows the bubble's size value rather than its Y value.
                        oSérie["BubbleUseSizeForLabel"] = "true";
                        break;
                    }

                case var case11 when case11 == SeriesChartType.StepLine:
                case var case12 when case12 == SeriesChartType.FastLine:
                case var case13 when case13 == SeriesChartType.Bar:
                case var case14 when case14 == SeriesChartType.StackedBar:
                case var case15 when case15 == SeriesChartType.StackedBar100:
                case var case16 when case16 == SeriesChartType.Area:
                case var case17 when case17 == SeriesChartType.SplineArea:
                case var case18 when case18 == SeriesChartType.StackedArea100:
                    {
                        break;
                    }
            }

            return oSérie;
        }

        /// <summary>
        /// Ajout d'une série affichée de façon étagée, comme pour un spectre de fréquence
        /// </summary>
        /// <param name="p_ChartArea"></param>
        /// <returns></returns>
        public Series Ajouter_Serie_StepArea(ChartArea p_ChartArea)
        {
            // Columns with PointWidth 1 touch their neighbours, so consecutive values form a
            // continuous stepped outline. DrawSideBySide false makes several such series overlap
            // at the same X instead of being narrowed side by side.
            Series oSérie;
            oSérie = new Series();
            Series.Add(oSérie);

            oSérie.ChartArea = p_ChartArea.Name;
            oSérie.ChartType = SeriesChartType.Column;
            oSérie["PointWidth"] = "1";
            oSérie["DrawSideBySide"] = "false";
            oSérie.LabelBorderColor = Color.Black;
            oSérie.LabelBorderDashStyle = ChartDashStyle.Solid;
            oSérie.LabelBorderWidth = 1;

            return oSérie;
        }

        /// <summary>
        /// Ajout d'une série de données à partir d'un tableau de libellés et d'un tableau de valeurs
        /// </summary>
        /// <param name="p_Series"></param>
        /// <param name="p_Labels"></param>
        /// <param name="p_Valeurs"></param>
        /// <returns></returns>
        public bool Ajouter_Points(Series p_Series, string[] p_Labels, double[] p_Valeurs)
        {
            int Point;
            int Dernier_Rang;
            // Only indices present in both arrays are used. With 5 labels and 3 values the upper
            // bounds are 4 and 2, so points 0 to 2 are added and the extra labels are dropped.
            // Empty arrays give an upper bound of -1, so no point is added.
            Dernier_Rang = Math.Min(p_Labels.GetUpperBound(0), p_Valeurs.GetUpperBound(0));
            for (int i = 0, loopTo = Dernier_Rang; i <= loopTo; i++)
            {
                Point = p_Series.Points.AddXY(p_Labels[i], p_Valeurs[i]);
                if (!string.IsNullOrEmpty(_Format_Etiquettes_Points))
                {
                    // The label format is applied only to strictly positive values, so zero or
                    // negative points, such as empty pie slices, carry no label.
                    if (p_Valeurs[i] > 0)
                    {
                        p_Series.Points[Point].Label = _Format_Etiquettes_Points;
                    }
                }
            }

            // Area types get marker lines. Funnel and pyramid points are sorted by descending Y
            // once all points are in, so the largest value comes first and each label stays with
            // its value.
            switch (p_Series.ChartType)
            {
                case var @case when @case == SeriesChartType.Area:
                case var case1 when case1 == SeriesChartType.SplineArea:
                case var case2 when case2 == SeriesChartType.StackedArea:
                    {
                        p_Series["ShowMarkerLines"] = "true";
                        break;
                    }

                case var case3 when case3 == SeriesChartType.Funnel:
                case var case4 when case4 == SeriesChartType.Pyramid:
                    {
                        DataManipulator.Sort(PointSortOrder.Descending, "Y", p_Series);
                        break;
                    }
            }

            // Always returns true. Invalid input, such as a null array, surfaces as an exception
            // rather than as false.
            return true;
        }

        /// <summary>
        /// This numeric-X overload applies the label format to every point whatever its sign,
        /// unlike the label overload. It also does no sorting and sets no area-specific property.
        /// </summary>
        public bool Ajouter_Points(Series p_Series, double[] p_ValeursX, double[] p_ValeursY)
        {
            int Point;
            int Dernier_Rang;
            Dernier_Rang = Math.Min(p_ValeursX.GetUpperBound(0), p_ValeursY.GetUpperBound(0));
            for (int i = 0, loopTo = Dernier_Rang; i <= loopTo; i++)
            {
                Point = p_Series.Points.AddXY(p_ValeursX[i], p_ValeursY[i]);
                if (!string.IsNullOrEmpty(_Format_Etiquettes_Points))
                {
                    p_Series.Points[Point].Label = _Format_Etiquettes_Points;
                }
            }

            return true;
        }

        /// <summary>
        /// Ajout de numéros à la place du libellé X lorsque les données sont numériques
        /// </summary>
        /// <param name="p_Series"></param>
        /// <param name="p_ValeursX"></param>
        /// <param name="p_ValeursY"></param>
        /// <returns></returns>
        public bool Ajouter_Points_Indices(Series p_Series, double[] p_ValeursX, double[] p_ValeursY)
        {
            // Each point is labelled with its 1-based position in the input, so the first pair
            // shows 1 and the fifth shows 5, inside a one-pixel black border. The label format is
            // not used here.
            int Point;
            int Dernier_Rang;
            Dernier_Rang = Math.Min(p_ValeursX.GetUpperBound(0), p_ValeursY.GetUpperBound(0));
            for (int i = 0, loopTo = Dernier_Rang; i <= loopTo; i++)
            {
                Point = p_Series.Points.AddXY(p_ValeursX[i], p_ValeursY[i]);
                p_Series.Points[Point].Label = (i + 1).ToString();
                p_Series.Points[Point].LabelBorderColor = Color.Black;
                p_Series.Points[Point].LabelBorderWidth = 1;
            }

            return true;
        }

        /// <summary>
        /// Adds Y values only, so the X placement is left to the chart. The label format is not
        /// applied and no type-specific option is set.
        /// </summary>
        public bool Ajouter_Points(Series p_Series, double[] p_ValeursY)
        {
            int Dernier_Rang;
            Dernier_Rang = p_ValeursY.GetUpperBound(0);
            for (int i = 0, loopTo = Dernier_Rang; i <= loopTo; i++)
                p_Series.Points.AddY(p_ValeursY[i]);
            return true;
        }

        /// <summary>
        /// Adds one rectangle annotation per existing point, anchored to that point and offset by 2
        /// on Y. Its text is the matching value formatted #,##0 followed by a space and the unit
        /// symbol, so 1500.4 gives 1,500 then the symbol. j indexes both the points and p_Valeurs,
        /// so p_Valeurs needs at least as many entries as the series has points.
        /// </summary>
        public void Ajouter_Annotation_Column(Series p_Serie, double[] p_Valeurs)
        {
            RectangleAnnotation oValeur;
            int loopTo = p_Serie.Points.Count - 1;
            for (int j = 0; j <= loopTo; j++)
            {
                oValeur = new RectangleAnnotation();
                oValeur.Text = p_Valeurs[j].ToString("#,##0") + " " + _Symbole_Unite;
                oValeur.BackColor = Color.Transparent;
                oValeur.ClipToChartArea = "Default";
                oValeur.AnchorDataPoint = p_Serie.Points[j];
                // Leaving Y as NaN makes the annotation's vertical position come from the anchored
                // point instead of a fixed coordinate.
                oValeur.Y = double.NaN;
                oValeur.AnchorOffsetY = 2;
                Annotations.Add(oValeur);
            }
        }

        #endregion

        #region --------------- EVENEMENTS

        /// <summary>
        /// Méthode privée d'affichage et traduction du menu
        /// </summary>
        private void Localiser_Menu()
        {
            // Replaces the texts from InitializeComponent with texts from the bag, passing each
            // French text alongside its key. The Sortir entry's text is replaced again at every
            // menu opening over a pie or doughnut point.
            pop_GraphiqueCopier.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1048", "Copier");
            pop_GraphiqueEnregistrerSous.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4074", "Enregistrer l'image sous...");
            pop_GraphiqueImprimer.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4075", "Imprimer ...");
            pop_GraphiqueSortir.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4076", "Sortir la partie ...");
        }

        /// <summary>
        /// Raised by the Imprimer menu entry. Printing itself is left to subscribers, and the
        /// null-conditional call means nothing happens when none is attached.
        /// </summary>
        public event EventHandler Print;

        public event MouseEventHandler MouseWheel;
        #endregion

        #region --------------- EVENEMENTS UTILISATEUR

#region ---------------GESTION MENU

        /// <summary>
        /// Evenement de déclenchement :
        /// Composant : Graphique
        /// Evenement : Mouse_Down
        /// Type d'action : Utilisateur
        /// </summary>
        private void Graphic_Chart_MouseDown(object sender, MouseEventArgs e)
        {
            // S'il n'y a pas de diagramme, ne rien faire
            if (ChartAreas.Count == 0)
                return;

            // Mémoriser l'objet graphique cliqué
            _HitTestResult = HitTest(e.X, e.Y);

            // A left press with Clicks equal to 2 goes to the slice toggle for pie charts, and a
            // single right press opens the context menu. The hit test above runs first, so both
            // paths see the element under this very press.
            switch (e.Button)
            {
                case var @case when @case == MouseButtons.Left:
                    {
                        switch (e.Clicks)
                        {
                            case 2:
                                {
                                    CtlChart_DoubleClick(this, e);
                                    break;
                                }

                            case 1:
                                {
                                    break;
                                }
                        }

                        break;
                    }

                case var case1 when case1 == MouseButtons.Right:
                    {
                        switch (e.Clicks)
                        {
                            case 1:
                                {
                                    CtlChart_RightClick(this, e);
                                    break;
                                }
                        }

                        break;
                    }
            }
        }

        #endregion

        /// <summary>
        /// Evenement de déclenchement :
        /// Composant : Graphique
        /// Evenement : Double-clic sur un composant du graphique : Part
        /// Type d'action : Utilisateur
        /// </summary>
        private void CtlChart_DoubleClick(object sender, MouseEventArgs e)
        {
            SeriesChartType oType;
            // Tag must hold the chart type as a boxed SeriesChartType or int. Only Pie and
            // Doughnut charts pass the double click on to the slice toggle; other types ignore it.
            oType = (SeriesChartType)(int)Tag;
            switch (oType)
            {
                case var @case when @case == SeriesChartType.Pie:
                case var case1 when case1 == SeriesChartType.Doughnut:
                    {
                        pop_GraphiqueSortir_Click(sender, e);
                        break;
                    }
            }
        }
        /// <summary>
        /// Evenement de déclenchement :
        /// Composant : Graphique
        /// Evenement : Clic sur un bouton de la souris
        /// Type d'action : Utilisateur
        /// </summary>
        private void CtlChart_RightClick(object sender, MouseEventArgs e)
        {
            // Shows the menu at the press coordinates, relative to the chart. The Opening handler
            // then decides which entries are visible.
            cms_Chart.Show(this, e.X, e.Y);
        }

        /// <summary>
        /// Evenement de déclenchement :
        /// Composant : Menu contextuel du graphique
        /// Evenement : Ouverture du menu contextuel
        /// Type d'action : Utilisateur
        /// </summary>
        private void cms_Chart_Opening(object sender, CancelEventArgs e)
        {
            // The right press that opens the menu stores the hit test first, so this reads the
            // element under the cursor. The slice entry appears only over a data point of a pie or
            // doughnut chart, and any other element hides it.
            pop_GraphiqueImprimer.Visible = _Impression_Active;
            if (HitTestResult.ChartElementType == ChartElementType.DataPoint)
            {
                var oPoint = HitTestResult.Series.Points[HitTestResult.PointIndex];
                var oType = (SeriesChartType)Tag;
                switch (oType)
                {
                    case var @case when @case == SeriesChartType.Pie:
                    case var case1 when case1 == SeriesChartType.Doughnut:
                        {
                            pop_GraphiqueSortir.Visible = true;
                            // Exploded is a custom point property stored as text. Its text reads
                            // retract when the slice is already pulled out and pull out otherwise,
                            // matching what a click will do.
                            if (oPoint["Exploded"] == "true")
                            {
                                pop_GraphiqueSortir.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4077", "Rentrer la part");
                            }
                            else
                            {
                                pop_GraphiqueSortir.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4078", "Sortir la part");
                            }

                            break;
                        }

                    default:
                        {
                            pop_GraphiqueSortir.Visible = false;
                            break;
                        }
                }
            }
            else
            {
                pop_GraphiqueSortir.Visible = false;
            }
        }

        /// <summary>
        /// Evenement de déclenchement :
        /// Composant : PopMenu Graphique
        /// Evenement : Clic : Sortir la part
        /// Type d'action : Utilisateur
        /// </summary>
        private void pop_GraphiqueSortir_Click(object sender, EventArgs e)
        {
            // Toggles the Exploded property of the point from the last hit test; both the menu and
            // a left double click on pie charts reach this. A hit on anything other than a data
            // point, such as the legend or the empty plot, leaves the chart unchanged.
            if (HitTestResult.ChartElementType == ChartElementType.DataPoint)
            {
                var oPoint = HitTestResult.Series.Points[HitTestResult.PointIndex];
                // A point with no Exploded value yet does not equal true, so it is treated as not
                // exploded and its first toggle pulls it out.
                if (oPoint["Exploded"] == "true")
                {
                    oPoint["Exploded"] = "false";
                }
                else
                {
                    oPoint["Exploded"] = "true";
                }
            }
        }

        /// <summary>
        /// Evenement de déclenchement :
        /// Composant : PopMenu Graphique
        /// Evenement : Clic : Copier
        /// Type d'action : Utilisateur
        /// </summary>
        private void pop_GraphiqueCopier_Click(object sender, EventArgs e)
        {
            // The chart is rendered to PNG in memory, rewound, and decoded into a Bitmap, so the
            // clipboard receives a picture rather than raw bytes. Without resetting Position, the
            // Bitmap constructor would start reading at the end of the stream.
            var oStream = new MemoryStream();
            SaveImage(oStream, ImageFormat.Png);
            oStream.Position = 0;
            Clipboard.SetDataObject(new Bitmap(oStream));
        }

        /// <summary>
        /// Evenement de déclenchement :
        /// Composant : PopMenu Graphique
        /// Evenement : Clic : Enregistrer l'image sous ...
        /// Type d'action : Utilisateur
        /// </summary>
        private void pop_GraphiqueEnregistrerSous_Click(object sender, EventArgs e)
        {
            var Graphic_Image = new MemoryStream();
            SaveFileDialog ofdImagesEnregistrement = new SaveFileDialog();
            ofdImagesEnregistrement.Title = _oBag.Local.GetText(Asy.Id_Res, "_#1307", "Enregistrer une image du graphique");
            // The proposed file name is the diagram name plus .png, or chart.png when no name is
            // set.
            if (_Nom_Diagramme.Length > 0)
            {
                ofdImagesEnregistrement.FileName = _Nom_Diagramme + ".png";
            }
            else
            {
                ofdImagesEnregistrement.FileName = "chart.png";
            }
            ofdImagesEnregistrement.DefaultExt = "png";
            // The filter order is PNG, JPEG, BMP, then all files. FilterIndex is one-based, so 1
            // preselects PNG.
            ofdImagesEnregistrement.Filter = _oBag.Local.GetText(Asy.Id_Res, "_#1308", "Images") + " PNG (*.png)|*.png|" + _oBag.Local.GetText(Asy.Id_Res, "_#1308", "Images") + " JPEG (*.jpg)|*.jpg|" + _oBag.Local.GetText(Asy.Id_Res, "_#1308", "Images") + " Bitmap (*.bmp)|*.bmp|" + _oBag.Local.GetText(Asy.Id_Res, "_#1309", "Tous les fichiers") + " (*.*)|*.*";
            ofdImagesEnregistrement.FilterIndex = 1;
            ofdImagesEnregistrement.RestoreDirectory = true;
            // Cancelling the dialog returns before anything is rendered or written.
            if (ofdImagesEnregistrement.ShowDialog() != DialogResult.OK)
                return;

            string FileExtension;
            // The extension is compared ignoring case, kana type and width, so report.PNG is saved
            // as PNG. Any extension other than .png, .jpg or .bmp, including .jpeg or none,
            // returns without writing a file.
            FileExtension = Path.GetExtension(ofdImagesEnregistrement.FileName) ?? "";
            CompareInfo oComparateur = CultureInfo.CurrentCulture.CompareInfo;
            CompareOptions oOptions = CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth;
            if (oComparateur.Compare(FileExtension, ".png", oOptions) == 0)
            {
                SaveImage(Graphic_Image, ImageFormat.Png);
            }
            else if (oComparateur.Compare(FileExtension, ".jpg", oOptions) == 0)
            {
                SaveImage(Graphic_Image, ImageFormat.Jpeg);
            }
            else if (oComparateur.Compare(FileExtension, ".bmp", oOptions) == 0)
            {
                SaveImage(Graphic_Image, ImageFormat.Bmp);
            }
            else
            {
                return;
            }

            // The chart is rendered in the chosen format into memory and decoded back into a
            // Bitmap. Saving with only a path then encodes in the bitmap's raw format, which is
            // the format just decoded, so the file content matches the chosen extension.
            Graphic_Image.Position = 0;
            Bitmap oFlux = new Bitmap(Graphic_Image);
            try
            {
                oFlux.Save(ofdImagesEnregistrement.FileName);
            }
            catch (Exception ex)
            {
                // A write failure, such as a read-only or locked target, is reported in a warning
                // box titled like the dialog. The exception message, preceded by a line break, is
                // passed as the value for %1.
                MessageBox.Show(_oBag.Local.GetText(Asy.Id_Res, "_#1310", "Echec à l'enregistrement du fichier : %1", new string[] { Environment.NewLine + ex.Message }), ofdImagesEnregistrement.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Evenement de déclenchement :
        /// Composant : PopMenu Graphique
        /// Evenement : Clic : Imprimer ...
        /// Type d'action : Utilisateur
        /// </summary>
        private void pop_GraphiqueImprimer_Click(object sender, EventArgs e)
        {
            // Does nothing itself besides raising Print. The entry is visible only while
            // Impression_Active is true.
            Print?.Invoke(this, e);
        }

        #endregion

        /// <summary>
        /// False by default, so the print entry stays hidden until a caller sets Impression_Active.
        /// </summary>
        private bool _Impression_Active;

        /// <summary>
        /// Chart kinds with explicit values from 0 (none) to 11 (bubbles), so they can be stored or
        /// passed as plain integers.
        /// </summary>
        public enum eChargeGraphic : int
        {
            Aucun = 0,
            CourbeSimple = 1,
            CourbeDetail = 2,
            CourbeDetailCumul = 3,
            HistoSimple = 4,
            HistoDetail = 5,
            HistoDetailCumul = 6,
            Camembert = 7,
            Donut = 8,
            Pyramide = 9,
            Entonnoir = 10,
            Bulles = 11
        }

        public const int MAX_GRADUATIONS = 60;

        public const int MAX_POINTS_PAR_GRADUATION = 20;
    }
}
