using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
    // Marqueurs - Control pour gérer les marqueurs de tâche sur le détail d'une tâche
    [Microsoft.VisualBasic.CompilerServices.DesignerGeneratedAttribute()]
    public class ctlMarqueursTache : UserControl
    {
        // Evénement click sur un marqueur
        public event ClickMarqueurEventHandler ClickMarqueur;

        // Indiquer si le marqueur est actif ou non (s'il faut le masquer)
        private bool[] _MarqueurActif = new bool[11];

        // Indiquer si le marqueur inactif doit être visible ou ignoré
        private bool[] _MarqueurInactifVisible = new bool[11];

        // Couleur d'affichage du marqueur
        private Brush[] _MarqueurBrush = new Brush[11];

        // Etat des marqueurs
        private Int16[] _tabEtat = new Int16[11];

        // ToolTip - Visu des tooltips de la page
        private ToolTip _ToolTip = new ToolTip();

        // Gestion automatique de l'alignement des marqueurs
        private bool _blnGestionHorizontale;

        // Nombre de marqueurs actifs
        private int _intNbMarqueursActif = new int();

        // Style d'affichage des marqueurs inactifs non visibles
        private Brush _InactiveBrush;

        // Pen d'affichage des marqueurs inactif mais visible
        private Pen _InvisiblePen;

        // Pen d'affichage des marqueurs actif
        private Pen _VisiblePen;

        // Control ReadOnly
        private bool _blnReadOnly;

        // Marges à respecter pour le control
        private Padding _padMarges = new Padding();

        // Taille du marqueur
        private Size _sizMarqueur = new Size();

        // Affichage du label ou non du control
        private bool _blnAfficheLabel;

        // Largeur du label dans le cas onù il y a un affichage automatique des marqueurs
        private Int16 _shtLargeurLabel;
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                // The base disposal runs even if disposing the components throws.
                base.Dispose(disposing);
            }
        }

        // Requise par le Concepteur Windows Form
        private System.ComponentModel.IContainer components;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        internal PictureBox pic_Marqueur_1;
        internal PictureBox pic_Marqueur_2;
        internal PictureBox pic_Marqueur_3;
        internal PictureBox pic_Marqueur_4;
        internal PictureBox pic_Marqueur_5;
        internal Label lbl_Marqueur;
        /// <summary>
        /// Each marker box carries its number 1 to 5 in Tag; the click and paint handlers read it
        /// back as the marker index.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.pic_Marqueur_1 = new System.Windows.Forms.PictureBox();
            pic_Marqueur_1.Click += new System.EventHandler(this.pic_Marqueur_Click);
            pic_Marqueur_1.Paint += new System.Windows.Forms.PaintEventHandler(this.pic_Marqueur_Paint);
            this.pic_Marqueur_2 = new System.Windows.Forms.PictureBox();
            pic_Marqueur_2.Click += new System.EventHandler(this.pic_Marqueur_Click);
            pic_Marqueur_2.Paint += new System.Windows.Forms.PaintEventHandler(this.pic_Marqueur_Paint);
            this.pic_Marqueur_3 = new System.Windows.Forms.PictureBox();
            pic_Marqueur_3.Click += new System.EventHandler(this.pic_Marqueur_Click);
            pic_Marqueur_3.Paint += new System.Windows.Forms.PaintEventHandler(this.pic_Marqueur_Paint);
            this.pic_Marqueur_4 = new System.Windows.Forms.PictureBox();
            pic_Marqueur_4.Click += new System.EventHandler(this.pic_Marqueur_Click);
            pic_Marqueur_4.Paint += new System.Windows.Forms.PaintEventHandler(this.pic_Marqueur_Paint);
            this.pic_Marqueur_5 = new System.Windows.Forms.PictureBox();
            pic_Marqueur_5.Click += new System.EventHandler(this.pic_Marqueur_Click);
            pic_Marqueur_5.Paint += new System.Windows.Forms.PaintEventHandler(this.pic_Marqueur_Paint);
            this.lbl_Marqueur = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)this.pic_Marqueur_1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pic_Marqueur_2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pic_Marqueur_3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pic_Marqueur_4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pic_Marqueur_5).BeginInit();
            this.SuspendLayout();
            // 
            // pic_Marqueur_1
            // 
            this.pic_Marqueur_1.BackColor = System.Drawing.Color.Red;
            this.pic_Marqueur_1.Location = new System.Drawing.Point(170, 0);
            this.pic_Marqueur_1.Margin = new System.Windows.Forms.Padding(0);
            this.pic_Marqueur_1.Name = "pic_Marqueur_1";
            this.pic_Marqueur_1.Size = new System.Drawing.Size(20, 20);
            this.pic_Marqueur_1.TabIndex = 0;
            this.pic_Marqueur_1.TabStop = false;
            this.pic_Marqueur_1.Tag = 1;
            // 
            // pic_Marqueur_2
            // 
            this.pic_Marqueur_2.BackColor = System.Drawing.Color.Red;
            this.pic_Marqueur_2.Location = new System.Drawing.Point(196, 0);
            this.pic_Marqueur_2.Margin = new System.Windows.Forms.Padding(0);
            this.pic_Marqueur_2.Name = "pic_Marqueur_2";
            this.pic_Marqueur_2.Size = new System.Drawing.Size(20, 20);
            this.pic_Marqueur_2.TabIndex = 1;
            this.pic_Marqueur_2.TabStop = false;
            this.pic_Marqueur_2.Tag = 2;
            // 
            // pic_Marqueur_3
            // 
            this.pic_Marqueur_3.BackColor = System.Drawing.Color.Red;
            this.pic_Marqueur_3.Location = new System.Drawing.Point(222, 0);
            this.pic_Marqueur_3.Margin = new System.Windows.Forms.Padding(0);
            this.pic_Marqueur_3.Name = "pic_Marqueur_3";
            this.pic_Marqueur_3.Size = new System.Drawing.Size(20, 20);
            this.pic_Marqueur_3.TabIndex = 2;
            this.pic_Marqueur_3.TabStop = false;
            this.pic_Marqueur_3.Tag = 3;
            // 
            // pic_Marqueur_4
            // 
            this.pic_Marqueur_4.BackColor = System.Drawing.Color.Red;
            this.pic_Marqueur_4.Location = new System.Drawing.Point(248, 0);
            this.pic_Marqueur_4.Margin = new System.Windows.Forms.Padding(0);
            this.pic_Marqueur_4.Name = "pic_Marqueur_4";
            this.pic_Marqueur_4.Size = new System.Drawing.Size(20, 20);
            this.pic_Marqueur_4.TabIndex = 3;
            this.pic_Marqueur_4.TabStop = false;
            this.pic_Marqueur_4.Tag = 4;
            // 
            // pic_Marqueur_5
            // 
            this.pic_Marqueur_5.BackColor = System.Drawing.Color.Red;
            this.pic_Marqueur_5.Location = new System.Drawing.Point(274, 0);
            this.pic_Marqueur_5.Margin = new System.Windows.Forms.Padding(0);
            this.pic_Marqueur_5.Name = "pic_Marqueur_5";
            this.pic_Marqueur_5.Size = new System.Drawing.Size(20, 20);
            this.pic_Marqueur_5.TabIndex = 4;
            this.pic_Marqueur_5.TabStop = false;
            this.pic_Marqueur_5.Tag = 5;
            // 
            // lbl_Marqueur
            // 
            this.lbl_Marqueur.AutoSize = true;
            this.lbl_Marqueur.Location = new System.Drawing.Point(4, 4);
            this.lbl_Marqueur.Name = "lbl_Marqueur";
            this.lbl_Marqueur.Size = new System.Drawing.Size(39, 13);
            this.lbl_Marqueur.TabIndex = 5;
            this.lbl_Marqueur.Text = "Label1";
            // 
            // ctlMarqueursTache
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lbl_Marqueur);
            this.Controls.Add(this.pic_Marqueur_5);
            this.Controls.Add(this.pic_Marqueur_4);
            this.Controls.Add(this.pic_Marqueur_3);
            this.Controls.Add(this.pic_Marqueur_2);
            this.Controls.Add(this.pic_Marqueur_1);
            this.Name = "ctlMarqueursTache";
            this.Size = new System.Drawing.Size(296, 20);
            ((System.ComponentModel.ISupportInitialize)this.pic_Marqueur_1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pic_Marqueur_2).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pic_Marqueur_3).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pic_Marqueur_4).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pic_Marqueur_5).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        public delegate void ClickMarqueurEventHandler(object sender, EventClickMarqueurTache e);

        // Constructeur standard
        public ctlMarqueursTache()
        {
            // Must run first, since f_PositionneControle looks the marker boxes up by name in
            // Controls.
            InitializeComponent();

            // Par défaut, la gestion des largeurs horizontales est automatique
            _blnGestionHorizontale = false;

            // Brush utilisé pour peindre les marqueurs
            _InactiveBrush = new SolidBrush(Color.Transparent);

            // Pen utilisé pour peindre les marqueurs
            _InvisiblePen = new Pen(Color.Black);
            // Dashed black frame drawn around a marker by the dashed-outline branch of
            // f_Paint_Marqueur.
            _InvisiblePen.DashStyle = DashStyle.Dash;
            _InvisiblePen.DashOffset = 2f;
            _VisiblePen = new Pen(Color.Gray);
            _VisiblePen.DashStyle = DashStyle.Solid;

            // On rend inactif les marqueurs
            for (var i = 0; i <= 10; i++)
            {
                // Every marker starts inactive but marked as visible when inactive.
                _MarqueurActif[i] = false;
                _MarqueurInactifVisible[i] = true;
            }

            // On rend le marqueur modifiable
            _blnReadOnly = false;

            // Par défaut, le tracé des marqueurs est horizontal
            _blnGestionHorizontale = true;

            // Par défaut, on affiche le label
            _blnAfficheLabel = true;

            // -1 means no fixed label width, leaving the designer's auto-sizing in place.
            _shtLargeurLabel = -1;


            // Defaults used by f_PositionneControle: a 3-pixel margin around and between markers,
            // each marker 20x20.
            _padMarges = new Padding(3);
            _sizMarqueur = new Size(20, 20);

            // On repositionne le controle
            f_PositionneControle();

            // Initialisation du Tooltip
            _ToolTip.AutomaticDelay = 200;
            _ToolTip.ShowAlways = true;
            _ToolTip.IsBalloon = true;
        }

        // Desstructeur classe
        ~ctlMarqueursTache()
        {

            // Libération des ressources GDI
            if (_InactiveBrush is not null)
                _InactiveBrush.Dispose();
            if (_InvisiblePen is not null)
                _InvisiblePen.Dispose();
            if (_VisiblePen is not null)
                _VisiblePen.Dispose();
            if (_MarqueurBrush is not null)
                foreach (var b in _MarqueurBrush)
                {
                    if (b != null)
                        b.Dispose();
                }
            if (_ToolTip != null)
            {
                // Libération du Tooltip
                _ToolTip.Dispose();
                _ToolTip = null;
            }
        }

        // Destructeur
        public new void Dispose()
        {
            // Libération des événements
            pic_Marqueur_1.Click -= pic_Marqueur_Click;
            pic_Marqueur_1.Paint -= pic_Marqueur_Paint;
            pic_Marqueur_2.Click -= pic_Marqueur_Click;
            pic_Marqueur_2.Paint -= pic_Marqueur_Paint;
            pic_Marqueur_3.Click -= pic_Marqueur_Click;
            pic_Marqueur_3.Paint -= pic_Marqueur_Paint;
            pic_Marqueur_4.Click -= pic_Marqueur_Click;
            pic_Marqueur_4.Paint -= pic_Marqueur_Paint;
            pic_Marqueur_5.Click -= pic_Marqueur_Click;
            pic_Marqueur_5.Paint -= pic_Marqueur_Paint;
            // Libération des ressources GDI
            if (_InactiveBrush is not null)
                _InactiveBrush.Dispose();
            if (_InvisiblePen is not null)
                _InvisiblePen.Dispose();
            if (_VisiblePen is not null)
                _VisiblePen.Dispose();
            if (_MarqueurBrush is not null)
                foreach (var b in _MarqueurBrush)
                {
                    if (b != null)
                        b.Dispose();
                }
            base.Dispose();
        }

        // Envoi un evenement en cas de click sur un marqueur
        private void f_Action_Click_Marqueur(int p_Idx_Marqueur)
        {
            if (_MarqueurActif[p_Idx_Marqueur])
            {
                // Clicks on inactive markers raise nothing; the index is 1 to 5, so narrowing it
                // to Int16 never overflows.
                ClickMarqueur?.Invoke(this, new EventClickMarqueurTache(System.Convert.ToInt16(p_Idx_Marqueur)));
            }
        }

        // Affectation et récupèration du texte (label) pour un marqueur
        public object Label_Texte
        {
            get
            {
                return lbl_Marqueur.Text;
            }
            // Assigning a non-string value throws on the cast; the layout is not rerun, so marker
            // positions keep the label width from the last layout.
            set
            {
                // On affecte le texte
                lbl_Marqueur.Text = (string)value;
            }
        }

        // Usage horizontal des marqueurs
        public bool Marqueur_Horizontaux
        {
            get
            {
                return _blnGestionHorizontale;
            }
            set
            {
                // On affecte l'orientation
                _blnGestionHorizontale = value;

                // On repositionne le controle
                f_PositionneControle();
            }
        }

        // Renvoie l'état d'un marqueur
        public bool get_MarqueurActif(int p_Idx_Marqueur)
        {
            // Only markers 1 to 5 are reachable; index 0 and slots 6 to 10 of the arrays are never
            // set here, and any other index reads as false.
            return p_Idx_Marqueur > 0 && p_Idx_Marqueur < 6 && _MarqueurActif[p_Idx_Marqueur];
        }

        // Affectation l'état d'un marqueur
        public void set_MarqueurActif(int p_Idx_Marqueur, bool value)
        {
            if (p_Idx_Marqueur > 0 && p_Idx_Marqueur < 6)
            {
                _MarqueurActif[p_Idx_Marqueur] = value;
            }
        }

        // Renvoie l'état d'un marqueur (actif, inactif visible, inactif masqué)
        public bool get_MarqueurInactifVisible(int p_Idx_Marqueur)
        {
            return p_Idx_Marqueur > 0 && p_Idx_Marqueur < 6 && _MarqueurInactifVisible[p_Idx_Marqueur];
        }

        // Affectation l'état d'un marqueur (actif, inactif visible, inactif masqué)
        public void set_MarqueurInactifVisible(int p_Idx_Marqueur, bool value)
        {
            if (p_Idx_Marqueur > 0 && p_Idx_Marqueur < 6)
            {
                _MarqueurInactifVisible[p_Idx_Marqueur] = value;
            }
        }

        // Renvoie le style d'affichage d'un marqueur
        public Brush get_MarqueurBrush(int p_Idx_Marqueur)
        {
            if (p_Idx_Marqueur > 0 && p_Idx_Marqueur < 6)
            {
                return _MarqueurBrush[p_Idx_Marqueur];
            }
            // Out of range the shared system white brush is returned; it belongs to the framework
            // and must not be disposed.
            return Brushes.White;
        }

        // Affectation le style d'affichage d'un marqueur
        public void set_MarqueurBrush(int p_Idx_Marqueur, Brush value)
        {
            if (p_Idx_Marqueur > 0 && p_Idx_Marqueur < 6)
            {
                // The brush passed in is disposed by this control's Dispose, so the caller must
                // not dispose it or share it with other users.
                _MarqueurBrush[p_Idx_Marqueur] = value;
            }
        }

        // Renvoie le paramètre ReadOnly du controle
        public bool ReadOnly
        {
            get
            {
                return _blnReadOnly;
            }
            set
            {
                _blnReadOnly = value;
            }
        }

        // Affectation et récupèration de la marge
        public Padding Marges
        {
            get
            {
                return _padMarges;
            }
            set
            {
                // Left and Top are the starting offset, Right and Bottom the gap after the label
                // and each marker.
                _padMarges = value;

                // On repositionne le controle
                f_PositionneControle();
            }
        }

        // Affectation et récupèration de la taille d'un marqueur
        public Size TailleMarqueur
        {
            get
            {
                return _sizMarqueur;
            }
            set
            {
                _sizMarqueur = value;

                // On repositionne le controle
                f_PositionneControle();
            }
        }

        // Affectation et récupèration de l'affichage du label
        public bool Affiche_Label
        {
            get
            {
                return _blnAfficheLabel;
            }
            set
            {
                _blnAfficheLabel = value;

                // On repositionne le controle
                f_PositionneControle();
            }
        }


        // Renvoie la largeur du label
        public Int16 Largeur_Label
        {
            get
            {
                return _shtLargeurLabel;
            }
            set
            {
                _shtLargeurLabel = value;
                // -1 keeps the label auto-sized; any other value turns AutoSize off and fixes the
                // width used by the horizontal layout.
                if (_shtLargeurLabel != -1)
                {
                    lbl_Marqueur.AutoSize = false;
                    lbl_Marqueur.Width = value;
                }

                // On repositionne le controle
                f_PositionneControle();
            }
        }

        // Chargement
        public bool Charger()
        {

            // Always succeeds; nothing is loaded.
            return true;
        }

        // Affichage du tooltip sur le marqueur
        public void SetToolTipMarqueur(int p_idx_marqueur, string p_tooltiptext)
        {
            // An index outside 1 to 5 finds no box and is ignored.
            PictureBox opicturebox = get_Marqueur(p_idx_marqueur);
            if (opicturebox is not null)
                _ToolTip.SetToolTip(opicturebox, p_tooltiptext);
        }

        // Renvoie le nombre de marqueurs actif
        public int NbMarqueurs()
        {


            var i_Cpt = 0;
            // Counts slots 1 to 10, though only 1 to 5 can be switched on through
            // set_MarqueurActif.
            for (var i = 1; i <= _MarqueurActif.Length - 1; i++)
            {
                if (_MarqueurActif[i])
                {
                    i_Cpt = i_Cpt + 1;
                }
            }
            return i_Cpt;
        }

        // Renvoie le marqueur voulu
        private PictureBox get_Marqueur(int p_Indice)
        {
            // Lookup depends on the designer names pic_Marqueur_1 to pic_Marqueur_5; an unknown
            // number yields null rather than an exception.
            return (PictureBox)Controls["pic_Marqueur_" + p_Indice.ToString()];
        }

        // Click sur un marqueur
        private void pic_Marqueur_Click(object sender, EventArgs e)
        {

            // S'il reste des controles à valider
            var oActiveForm = ParentForm;
            // Pending edits on the parent form are validated before the click is raised, so
            // handlers see committed values; the control must be hosted on a frmDetailTache,
            // otherwise the cast throws.
            if (oActiveForm.ActiveControl is not null)
            {
                // On les validfe
                ((frmDetailTache)oActiveForm).ValidateChildren();
            }

            // On traite le click sur un marqueur
            f_Action_Click_Marqueur(System.Convert.ToInt32(((PictureBox)sender).Tag));
        }

        // Paint sur un marqueur
        private void f_Paint_Marqueur(Graphics g, int p_Idx_Marqueur)
        {

            // Any exception while painting is swallowed, so a marker that cannot be drawn stays
            // blank instead of propagating out of the Paint handler.
            try
            {
                // Si le marqueur est inactif masqué ou absent, on ne l'affiche pas
                if (_MarqueurActif[p_Idx_Marqueur] ? _MarqueurBrush[p_Idx_Marqueur] is null : !_MarqueurInactifVisible[p_Idx_Marqueur])
                {
                    // Ajustement du Backcolor avec rendu Transparent pour assurer un affichage OK
                    get_Marqueur(p_Idx_Marqueur).BackColor = Color.Transparent;

                    // The slot keeps its assigned brush; the box is filled with the transparent
                    // brush instead.
                    g.FillRectangle(_InactiveBrush, get_Marqueur(p_Idx_Marqueur).ClientRectangle);
                }

                // Si le marqueur est inactif mais visible
                else if (!_MarqueurActif[p_Idx_Marqueur])
                {

                    // Le rectangle délimitant le marqueur
                    Rectangle oRectangle = get_Marqueur(p_Idx_Marqueur).ClientRectangle;
                    // DrawRectangle draws the right and bottom edges at X+Width and Y+Height, so
                    // shrinking by one keeps the outline inside the box; for a 20x20 marker the
                    // frame spans pixels 0 to 19.
                    oRectangle.Width -= 1;
                    oRectangle.Height -= 1;

                    // On affiche le cadre du marqueur en pointillé
                    if (BackColor == Color.Transparent)
                    {
                        // A transparent control background would show through, so the box is
                        // filled white behind the dashed frame.
                        using (var solidBrush = new SolidBrush(Color.White))
                            g.FillRectangle(solidBrush, get_Marqueur(p_Idx_Marqueur).ClientRectangle);
                    }
                    else
                    {
                        using (var solidBrush = new SolidBrush(BackColor))
                            g.FillRectangle(solidBrush, get_Marqueur(p_Idx_Marqueur).ClientRectangle);
                    }

                    g.DrawRectangle(_InvisiblePen, oRectangle);
                }

                // Marqueur actif et visible
                else
                {
                    // On affiche le Brush du marqueur
                    g.FillRectangle(_MarqueurBrush[p_Idx_Marqueur], get_Marqueur(p_Idx_Marqueur).ClientRectangle);

                    // Le rectangle délimitant le marqueur
                    Rectangle oRectangle = get_Marqueur(p_Idx_Marqueur).ClientRectangle;
                    // Same one-pixel shrink as the dashed frame, so the solid outline stays inside
                    // the client area.
                    oRectangle.Width -= 1;
                    oRectangle.Height -= 1;

                    g.DrawRectangle(_VisiblePen, oRectangle);
                }
            }
            catch
            {

            }
        }

        // Positionnement dans l'espace des marqueurs
        private void f_PositionneControle()
        {

            // Valeur temporaire d'affichage
            var i_Top_Gauche = new int();

            // Gestion des marqueurs horizontaux
            if (_blnGestionHorizontale)
            {

                // Positionnement des marqueurs à gauche
                i_Top_Gauche = _padMarges.Left;

                // S'il faut afficher le label, on le positionne
                if (!_blnAfficheLabel)
                {
                    lbl_Marqueur.Visible = false;
                }
                else
                {
                    lbl_Marqueur.Left = _padMarges.Left;
                    // Markers start after the label, e.g. margins 3 and label width 39 give 3 + 39
                    // + 3 = 45; with 20-pixel markers they sit at 45, 68, 91, 114, 137 and the
                    // control width becomes 160.
                    i_Top_Gauche = i_Top_Gauche + lbl_Marqueur.Width + _padMarges.Right;
                }

                // On affecte les paramètres aux marqueurs
                for (var i = 1; i <= 5; i++)
                {
                    Controls["pic_Marqueur_" + i.ToString()].Left = i_Top_Gauche;
                    Controls["pic_Marqueur_" + i.ToString()].Size = _sizMarqueur;

                    // On va chercher la position du prochain marqueur
                    i_Top_Gauche = i_Top_Gauche + _sizMarqueur.Width + _padMarges.Right;
                }

                // On affecte la largeur du controle
                this.Width = i_Top_Gauche;
            }

            // Gestion des marqueurs verticaux
            else
            {

                // Positionnement des marqueurs en haut
                i_Top_Gauche = _padMarges.Top;

                // On ne gère pas l'affichage du label en vertical
                lbl_Marqueur.Visible = false;

                // On affecte les paramètres aux marqueurs
                for (var i = 1; i <= 5; i++)
                {
                    // With margins 3 and 20x20 markers the tops are 3, 26, 49, 72, 95 and the
                    // control height becomes 118.
                    Controls["pic_Marqueur_" + i.ToString()].Left = _padMarges.Left;
                    Controls["pic_Marqueur_" + i.ToString()].Top = i_Top_Gauche;
                    Controls["pic_Marqueur_" + i.ToString()].Size = _sizMarqueur;

                    // On va chercher la position du prochain marqueur
                    i_Top_Gauche = i_Top_Gauche + _sizMarqueur.Height + _padMarges.Bottom;
                }

                // On affecte la hauteur du controle
                this.Height = i_Top_Gauche;
            }
        }

        // Paint marqueur
        private void pic_Marqueur_Paint(object sender, PaintEventArgs e)
        {
            // Tag holds the marker number set in InitializeComponent, so the paint routine
            // receives 1 to 5.
            f_Paint_Marqueur(e.Graphics, System.Convert.ToInt32(((PictureBox)sender).Tag));
        }
    }
}
