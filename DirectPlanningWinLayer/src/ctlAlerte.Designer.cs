using System;
using System.Threading;
using System.Threading.Tasks;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Collections.Generic;
using DirectPlanning.WinLayer.My;
using Microsoft.VisualBasic;
using System.Linq;
using System.Xml.Linq;
using CalreVo.Tools;
using System.Globalization;

namespace DirectPlanning.WinLayer
{
    public partial class ctlAlerte : System.Windows.Forms.Panel
    {
        [DebuggerNonUserCode()]
         public ctlAlerte(System.ComponentModel.IContainer container) : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        [DebuggerNonUserCode()]
         protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is not null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Requise par le Concepteur Windows Form
        private System.ComponentModel.IContainer components;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        // Events = .NET Framework => couple de multicast delegate
        // il faut déclarer le delegate correspondant
        public event ClickAlerteEventHandler ClickAlerte;
        public event ClickAcquitterAlerteEventHandler ClickAcquitterAlerte;       
        public event DoubleClickAlerteEventHandler DoubleClickAlerte;
        public event RightClickAlerteEventHandler RightClickAlerte;

        public event GetToolTipTextEventHandler GetToolTipText;

        // PROPRIETES PROTEGEES
        //
        // Gestion des alertes
        private List<sAlerte> _lstAlertes = new List<sAlerte>();
        private Rectangle _bndAllAlertes = Rectangle.Empty;
        // dico key:idalerte value:bound
        private Dictionary<int, Rectangle> _bndAlertes = new Dictionary<int, Rectangle>();

        // Is tooltip set
        private AlerteToolTip _toolTip;
        private string _strToolTip;

        private const int MINSIZE = 25;
        private const int MAXSIZE = 70;
        private const int HAUTEUR_ALERTE = 20;
        private const int DECALAGE_DROITE = 20;
        private const int DECALAGE_GAUCHE = 10; // 10+10=20 1 de chaque côté
        private const string STR_DEFAUT_TIP = "_";

        private bool _blnCompacte;
        private bool _blnSelectionner;
        private Color _Couleur;
        private bool _toolTipSet;
        private string[] _TexteLignes; // lignes de texte à afficher
        private bool _blnReadonly;
        public ctlAlerte()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
            InitializeComponent();

            _blnCompacte = false;
            Height = MINSIZE;
            NbLignes = 1;
            _TexteLignes = new string[3];
            _TexteLignes[0] = "riri";
            _TexteLignes[1] = "fifi";
            _TexteLignes[2] = "loulou";

            _toolTip = new AlerteToolTip();
            _strToolTip = STR_DEFAUT_TIP;
            _toolTip.InitialDelay = 0;
            _blnReadonly = false;
            _toolTip.Popup += OnToolTipPopup;
            Clear_Alertes();

            Disposed += ctlAlerte_Disposed;
            MouseClick += ctlAlerte_MouseClick;
            MouseDoubleClick += ctlAlerte_MouseDoubleClick;
            MouseEnter += ctlAlerte_MouseEnter;
            MouseHover += ctlAlerte_MouseHover;
            MouseLeave += ctlAlerte_MouseLeave;
            MouseMove += ctlAlerte_MouseMove;
        }

        public void Dispose()
        {
            if (_toolTip is not null)
            {
                _toolTip.RemoveAll();
                _toolTip.TCS.Cancel();
                _toolTip.Popup -= OnToolTipPopup;
                _toolTip.Dispose();
            }
            base.Dispose();
        }

        public bool ReadOnly
        {
            get
            {
                return _blnReadonly;
            }
            set
            {
                _blnReadonly = value;
            }
        }

        public bool Selectionner
        {
            get
            {
                return _blnSelectionner;
            }
            set
            {
                if (_blnSelectionner != value)
                {
                    _blnSelectionner = value;
                    Invalidate();
                }
            }
        }

        public long Id_Tache { get; set; }

        // Détermine si l'affichage est compacté (1 ligne) ou non
        public bool Compacte
        {
            get
            {
                return _blnCompacte;
            }
            set
            {
                _blnCompacte = value;
                if (value)
                {
                    Height = MINSIZE;
                    NbLignes = 1;
                }
                else
                {
                    NbLignes = 3;
                }
                Invalidate();
            }
        }

        // Nombre de lignes (1 ou 3)
        public byte NbLignes { get; set; }

        // lignes de texte à afficher
        public string[] TexteLignes
        {
            get
            {
                return _TexteLignes;
            }
            set
            {
                _TexteLignes = value;
                Invalidate();
            }
        }

        // Couleur de fond
        public Color Couleur
        {
            get
            {
                return _Couleur;
            }
            set
            {
                _Couleur = value;
                Invalidate();
            }
        }

        // Date de début d'affichage logique
        public DateTime DateDebut { get; set; }

        // Remplissage en couleur degradé ou non
        public bool Couleurs_Degradees { get; set; }

        // Nombre d'alertes affichées
        public int Nombre_Alertes { get; set; }

        public int Height
        {
            get
            {
                return base.Height;
            }
            set
            {
                base.Height = value;
            }
        }
        public void Ajoute_Alerte(ref sAlerte p_sAlerte)
        {
            if (!_lstAlertes.Contains(p_sAlerte))
            {
                _lstAlertes.Add(p_sAlerte);
                Height += HAUTEUR_ALERTE + 6;
                Nombre_Alertes += 1;
                Invalidate();
            }
        }

        public void Supprime_Alerte(int p_IdAlerte)
        {
            // obligatoire : cette fonction peut être appelée par un thread
            if (InvokeRequired)
            {
                Invoke(new Action(() => { f_Invoke_Supprime_Alerte(p_IdAlerte); }));
                return;
            }

            f_Invoke_Supprime_Alerte(p_IdAlerte);
        }
        public void f_Invoke_Supprime_Alerte(int p_IdAlerte)
        {
            foreach (sAlerte l_sAlerte in _lstAlertes)
            {
                if (l_sAlerte.IdAlerte == p_IdAlerte)
                {
                    _lstAlertes.Remove(l_sAlerte);
                    Height -= HAUTEUR_ALERTE + 6;
                    Nombre_Alertes -= 1;
                    Invalidate();
                    return;
                }
            }

        }

        // efface toutes les alertes
        public void Clear_Alertes()
        {
            // obligatoire
            if (InvokeRequired)
            {
                Invoke(new Action(() => { f_Invoke_Clear_Alertes(); }));
                return;
            }

            f_Invoke_Clear_Alertes();
        }

        public void f_Invoke_Clear_Alertes()
        {
            try
            {
                _lstAlertes.Clear();
                Height = MINSIZE + HAUTEUR_ALERTE + 6;
                Nombre_Alertes = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private int getIdAlerte(Point p_Point)
        {
            int l_intlert = -1;
            Point p_Point2;
            p_Point2 = default;
            if (Parent is not null)
                p_Point2.Y = p_Point.Y - Parent.Top;

            foreach (sAlerte _sAlert in _lstAlertes)
            {
                if (!_sAlert.bound.IsEmpty)
                {
                    if (_sAlert.bound.Contains(p_Point))
                        l_intlert = _sAlert.IdAlerte;
                }
            }
            return l_intlert;
        }

        private void OnToolTipPopup(object sender, PopupEventArgs e)
        {
            var l_IdTache = Id_Tache;
            var l_IdAlert = getIdAlerte(PointToClient(Cursor.Position));


            var eToolTipTextEvent = new ToolTipTextEventArg(l_IdTache, l_IdAlert, _strToolTip);
            GetToolTipText?.Invoke(this, eToolTipTextEvent);

            if ((CultureInfo.CurrentCulture.CompareInfo.Compare(eToolTipTextEvent.Text ?? "", STR_DEFAUT_TIP, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
                e.Cancel = true;
            _strToolTip = eToolTipTextEvent.Text;

            _toolTip.Text = _strToolTip;

            Graphics g = CreateGraphics();
            var font = new Font("Segoe UI", 10f);
            SizeF stringSize = g.MeasureString(_strToolTip, font);

            e.ToolTipSize = stringSize.ToSize();
            font.Dispose();
            g.Dispose();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics _graphics = e.Graphics;
            MyPaint(ref _graphics);
        }
        private void MyPaint(ref Graphics _graphics)
        {

            int _intY;      // position verticale courante
            int _intMargin;

            if (Couleurs_Degradees)
            {
                var l_Brush = new LinearGradientBrush(new Rectangle(0, 0, Width - 2, Height - 2), Color.White, Couleur, LinearGradientMode.Vertical);
                _graphics.FillRoundedRectangle(l_Brush, 2, 2, Width - 4, Height - 4, 2);
                l_Brush.Dispose();
            }
            else
            {
                var l_Brush = new SolidBrush(Couleur);
                _graphics.FillRoundedRectangle(l_Brush, 2, 2, Width - 4, Height - 4, 2);
                l_Brush.Dispose();
            }

            // Remplissage de la zone selon que sa tâche est selectionnée ou non

            if (_blnSelectionner)
            {
                _graphics.DrawRoundedRectangle(Pens.Green, 1, 1, Width - 2, Height - 2, 2);
                _graphics.DrawRoundedRectangle(Pens.Green, 2, 2, Width - 4, Height - 4, 2);
            }
            else
            {
                _graphics.DrawRoundedRectangle(Pens.Gray, 1, 1, Width - 3, Height - 3, 2);
                _graphics.DrawRoundedRectangle(Pens.Black, 2, 2, Width - 4, Height - 4, 2);
            }

            // écrire les messages d'alertes

            // ----- Dessin du texte situé après l'image --------
            SizeF _szImage = _graphics.MeasureString("Arial", Font);

            _intMargin = 6;
            _intY = _intMargin + 1;

            StringFormat _Format = new StringFormat();
            _Format.Alignment = StringAlignment.Near; // alignement à g
            _Format.FormatFlags = StringFormatFlags.LineLimit; // pour couper un éventuel surplus


            // libellés des lignes courrant si  compacté
            for (int i = 1, loopTo = NbLignes - 1; i <= loopTo; i++)
            {
                if ((TexteLignes.Length >= i))
                    _graphics.DrawString(TexteLignes[i - 1], Font, getBrushPenForColor(Couleur), new RectangleF(15f, (float)_intY, (float)Width - 27, _szImage.Height), _Format);
                _intY = (int)Math.Round(Convert.ToDouble(_intY + (_szImage.Height + _intMargin)));
            }

            _bndAlertes.Clear();

            // Affiche les alertes
            _lstAlertes.Sort(new sAlerteComparer());

            foreach (sAlerte _sAlerte in _lstAlertes)
            {
                if (!_sAlerte.Acquitter)
                {
                    f_Paint_Alerte(_graphics, _sAlerte, _intY);
                    _intY += HAUTEUR_ALERTE + 6;
                }
            }

            // images des actions
            // Bouton annuler
            if (_lstAlertes.Count > 1 & !_blnReadonly)
            {
                _graphics.DrawImage(My.Resources.Images.action_annuler16, new Point(Width - 27, _intMargin));
                _bndAllAlertes = new Rectangle(Width - 27, _intMargin, 16, 16);
            }


            // Si Selectionner norifie les 4 coins

            int _intCoin = _intMargin;
            if (_blnSelectionner)
            {
                _graphics.FillRectangles(Brushes.Black, new[] { new Rectangle(1, 1, _intCoin, _intCoin), new Rectangle(Width - _intCoin, 1, _intCoin, _intCoin), new Rectangle(Width - _intCoin, Height - _intCoin, _intCoin, _intCoin), new Rectangle(1, Height - _intCoin, _intCoin, _intCoin) });
            }
        }

        private void f_Paint_Alerte(Graphics p_graphics, sAlerte p_Alerte, int p_intPos)
        {
            p_Alerte.bound = new Rectangle(3, p_intPos + 1, Width - DECALAGE_GAUCHE, HAUTEUR_ALERTE / 2 - 2);

            // Dessin fond bouton
            if (Couleurs_Degradees)
            {
                var l_Brush = new LinearGradientBrush(new Rectangle(3, p_intPos, Width - DECALAGE_GAUCHE + DECALAGE_DROITE, HAUTEUR_ALERTE), Color.White, Color.FromArgb(p_Alerte.Couleur), LinearGradientMode.Vertical);
                p_graphics.FillRoundedRectangle(l_Brush, 11, p_intPos + 1, Width - DECALAGE_DROITE - 1, HAUTEUR_ALERTE - 1, 2);
                p_graphics.DrawRoundedRectangle(Pens.Gray, 10, p_intPos, Width - DECALAGE_DROITE - 1, HAUTEUR_ALERTE - 1, 2);
                p_graphics.DrawRoundedRectangle(Pens.Black, 11, p_intPos + 1, Width - DECALAGE_DROITE - 2, HAUTEUR_ALERTE - 2, 2);
                l_Brush.Dispose();
            }
            else
            {
                var l_Brush = new SolidBrush(Color.FromArgb(p_Alerte.Couleur));
                p_graphics.FillRoundedRectangle(l_Brush, 11, p_intPos + 1, Width - DECALAGE_DROITE - 1, HAUTEUR_ALERTE - 1, 2);
                p_graphics.DrawRoundedRectangle(Pens.Gray, 10, p_intPos, Width - DECALAGE_DROITE - 1, HAUTEUR_ALERTE - 1, 2);
                p_graphics.DrawRoundedRectangle(Pens.Black, 11, p_intPos + 1, Width - DECALAGE_DROITE - 2, HAUTEUR_ALERTE - 2, 2);
                l_Brush.Dispose();
            }


            // ----- Dessin du texte situé après l'image --------
            StringFormat _Format = new StringFormat();
            _Format.Alignment = StringAlignment.Near; // alignement à g
            _Format.FormatFlags = StringFormatFlags.LineLimit; // pour couper un éventuel surplus
            SizeF _szImage = p_graphics.MeasureString("Arial", Font);

            // libellés des lignes courrant si  compacté
            p_graphics.DrawString(p_Alerte.Texte, Font, getBrushPenForColor(Color.FromArgb(p_Alerte.Couleur)), new RectangleF(13f, p_intPos + 3, Width - 35, _szImage.Height), _Format);

            // images des actions
            // Bouton annuler (croix)            
            if (!_blnReadonly)
            {
                p_graphics.DrawImage(My.Resources.Images.action_annuler16, new Point(p_Alerte.bound.Right - DECALAGE_DROITE, p_intPos + 2));
                _bndAlertes.Add(p_Alerte.IdAlerte, new Rectangle(p_Alerte.bound.Right - DECALAGE_DROITE, p_intPos + 2, 16, 16));
            }
            // Pour les alertes on n'a pas 2 lignes
            _Format.Dispose();


        }

        private Brush getBrushPenForColor(Color p_Color)
        {
            // couleur d'encre en fonction de la couleur de fond
            // les poids intensite ne sont pas equivalent selon les couleurs d'ou ce calcul
            // R pesant 299 G 587 et B 114 divise par 1000 une moyenne sur 256
            double l_Dbldominance = ((p_Color.R * 299) + (p_Color.G * 587) + (p_Color.B * 114)) / 1000d;
            // si la couleur est superieur a 128/256 c'est une couleur claire et il faut un texe noir sinon l'inverse
            return l_Dbldominance >= 128d ? Brushes.Black : Brushes.White;
        }

        private void ctlAlerte_Disposed(object sender, EventArgs e)
        {
            _toolTip.Popup -= OnToolTipPopup;
            if (_toolTip is not null)
            {
                _toolTip.TCS.Cancel();
                _toolTip.RemoveAll();
                _toolTipSet = false;

                _toolTip.Dispose();
            }
        }

        private void ctlAlerte_MouseClick(object sender, MouseEventArgs e)
        {
            // gestion des évenements
            if (e.Button == MouseButtons.Left)
            {
                if (_bndAllAlertes.Contains(e.Location))
                {
                    // tout acquitter
                    ClickAcquitterAlerte?.Invoke(this, new EventAlerte(eNumero_Alerte.Tout, true));
                }
                else
                {
                    // une seule alerte
                    foreach (var _intIdAlerte in _bndAlertes.Keys)
                    {
                        if (_bndAlertes[_intIdAlerte].Contains(e.Location))
                        {
                            ClickAcquitterAlerte?.Invoke(this, new EventAlerte((eNumero_Alerte)_intIdAlerte, true));
                            return;
                        }
                    }
                }
                // Selectionner la tâche
                ClickAlerte?.Invoke(this, EventArgs.Empty);
                Selectionner = true;
            }
            else
            {
                if (!Selectionner)
                {
                    ClickAlerte?.Invoke(this, EventArgs.Empty);
                    Selectionner = true;
                }
                RightClickAlerte?.Invoke(this, EventArgs.Empty);
            }
        }

        private void ctlAlerte_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DoubleClickAlerte?.Invoke(this, EventArgs.Empty);
        }

        ~ctlAlerte()
        {
        }

        private void ctlAlerte_MouseEnter(object sender, EventArgs e)
        {
            if (Parent is not null)
                Parent.Focus();

            var l_IdTache = Id_Tache;
            var l_IdAlert = getIdAlerte(PointToClient(Cursor.Position));


            var eToolTipTextEvent = new ToolTipTextEventArg(l_IdTache, l_IdAlert, _strToolTip);
            GetToolTipText?.Invoke(this, eToolTipTextEvent);
            _strToolTip = eToolTipTextEvent.Text;

            if (!_toolTipSet)
            {
                _toolTip.TCS = new CancellationTokenSource();
                _toolTip.SetToolTip(this, _strToolTip);
                _toolTip.ShowAlways = true;
                _toolTipSet = true;
                _toolTip.Show(_strToolTip, this, _toolTip.PT, 25000);
            }
        }

        private void ctlAlerte_MouseHover(object sender, EventArgs e)
        {
            if (Parent is not null)
                Parent.Focus();
        }

        private void ctlAlerte_MouseLeave(object sender, EventArgs e)
        {
            _toolTip.TCS.Cancel();
            _toolTip.RemoveAll();
            _toolTipSet = false;
        }

        private void ctlAlerte_MouseMove(object sender, MouseEventArgs e)
        {
        }

        public delegate void ClickAcquitterAlerteEventHandler(object sender, EventAlerte e);
        public delegate void ClickAlerteEventHandler(object sender, EventArgs e);
        public delegate void DoubleClickAlerteEventHandler(object sender, EventArgs e);
        public delegate void RightClickAlerteEventHandler(object sender, EventArgs e);
        public delegate void GetToolTipTextEventHandler(object sender, ToolTipTextEventArg e); // pour récuperer le tootip poour chaque alerte affeichée
    }

    public class ToolTipTextEventArg : EventArgs
    {
        public string Text { get; set; }
        public long Id_Tache { get; set; }
        public long Id_Alerte { get; set; }

        public ToolTipTextEventArg(long p_idTache, long p_idAlerte, string p_strText) : base()
        {
            Id_Tache = p_idTache;
            Id_Alerte = p_idAlerte;
            Text = p_strText;
        }
    }

    public class AlerteToolTip : ToolTip
    {
        private CancellationTokenSource _tcs = new CancellationTokenSource();
        public string Text { get; set; }

        private Point _Pt;
        public Point PT
        {
            get
            {
                return _Pt;
            }
        }

        public CancellationTokenSource TCS
        {
            get
            {
                return _tcs;
            }
            set
            {
                _tcs = value;
            }
        }
        public AlerteToolTip() : base()
        {
            OwnerDraw = true;
            Popup += OnPopup;
            Draw += OnDraw;
        }
        public void Dispose()
        {
            Popup -= OnPopup;
            Draw -= OnDraw;
            base.Dispose();
        }

        private void OnPopup(object sender, PopupEventArgs e)
        {
        }

        private void OnDraw(object sender, DrawToolTipEventArgs e)
        {
            var g = e.Graphics;
            var p = Cursor.Position;
            var rcBounds = e.Bounds;
            System.Windows.Forms.Screen.FromPoint(p);
            // dessin de fond
            var _linearBrush = new LinearGradientBrush(rcBounds, Color.White, Color.LightGray, 90f);
            var _fontToolTip = new Font(e.Font, FontStyle.Regular);

            var _colorBlend = new ColorBlend();
            _colorBlend.Colors = new Color[] { Color.White, Color.LightGray, Color.White };
            _colorBlend.Positions = new float[] { 0, 0.5f, 1 };
            _linearBrush.InterpolationColors = _colorBlend;

            g.FillRectangle(_linearBrush, rcBounds);

            g.DrawRectangle(new Pen(Brushes.Gray, 1), new Rectangle(rcBounds.X, rcBounds.Y, rcBounds.Width - 1, rcBounds.Height - 1));
            g.DrawString(Text, _fontToolTip, Brushes.Silver, new PointF(rcBounds.X + 6, rcBounds.Y + 3));
            g.DrawString(Text, _fontToolTip, Brushes.Black, new PointF(rcBounds.X + 5, rcBounds.Y + 2));
            _linearBrush.Dispose();
            _fontToolTip.Dispose();
            _linearBrush = null;
            _fontToolTip = null;
        }
        public void SetToolTip(Control p_Site, string pTexte)
        {
            var fontArial = new Font("Arial", 10, FontStyle.Regular);
            SizeF tailleTexte;
            Rectangle ScreenBounds;
            Rectangle ScreenWorkingArea;
            Point CursorPoint;
            tailleTexte = SizeF.Empty;
            var l_fontTxt = new Font("Segoe UI", 12, FontStyle.Regular);

            ScreenBounds = System.Windows.Forms.Screen.GetBounds(p_Site);
            ScreenWorkingArea = System.Windows.Forms.Screen.GetWorkingArea(p_Site);
            CursorPoint = Cursor.Position;

            if (p_Site.Parent is null)
                return;
            tailleTexte = (SizeF)TextRenderer.MeasureText(pTexte, l_fontTxt);
            tailleTexte.Width = (float)(tailleTexte.Width * 0.86);
            int l_X = p_Site.Parent.PointToScreen(new Point(p_Site.Right, p_Site.Top)).X;
            int l_Y = p_Site.Parent.PointToScreen(new Point(p_Site.Right, p_Site.Top)).Y;

            if (ScreenWorkingArea.Left == 0 && l_X > ScreenWorkingArea.Right - tailleTexte.Width) // screen principal 1er ecran
            {
                l_X = (int)Math.Round(Convert.ToDouble(p_Site.Left - tailleTexte.Width - 10f));
            }
            else if (ScreenWorkingArea.Left == 0 && l_X < ScreenWorkingArea.Right - tailleTexte.Width)
            {
                l_X = p_Site.Right;
            }
            else if (ScreenWorkingArea.Left < 0 && l_X > ScreenWorkingArea.Right - tailleTexte.Width) // screen secondaire 2eme ecran 
            {
                l_X = (int)Math.Round(Convert.ToDouble(p_Site.Left - tailleTexte.Width - 10f));
            }
            else
            {
                l_X = p_Site.Right;
            }
            l_X = p_Site.Parent.PointToScreen(new Point(l_X, 0)).X;


            l_fontTxt.Dispose();
            fontArial.Dispose();
            _Pt = p_Site.PointToClient(new Point(l_X, l_Y));
        }

        private void myShow(string text, Control site, Point pt)
        {
            Thread.Sleep(InitialDelay);
            Show(text, site, pt);
        }

        private void HandleTask(Task delayTask, string text, Control site, Point pt)
        {
            delayTask.ContinueWith(p => Show(text, site, pt), TaskContinuationOptions.OnlyOnRanToCompletion);
        }

        private static Task Delay(int delayTime, CancellationToken token)
        {
            TaskCompletionSource<object> tcs = new TaskCompletionSource<object>();

            if (delayTime < 0)
            {
                throw new ArgumentOutOfRangeException("Delay time cannot be under 0");
            }

            System.Threading.Timer timer = null;

            timer = new System.Threading.Timer(p =>
            {
                timer.Dispose();
                tcs.TrySetResult(null);
            }, null, delayTime, Timeout.Infinite);

            token.Register(() =>
            {
                timer.Dispose();
                tcs.TrySetCanceled();
            });

            return tcs.Task;
        }
    }

    public class sAlerte
    {
        public eNumero_Alerte Numero_Alerte { get; set; }              // numero du type d'alerte
        public string Texte { get; set; }                      // ecrit en premiere ligne dans la boite reference de l'alerte
        public int Couleur { get; set; }                       // couleur de fond de l'alerte
        public bool Acquitter { get; set; }                    // true=acquittée (non affichée)
        public Rectangle bound { get; set; }                   // rectangle servant à la suppersion de l'alerte
        public int IdAlerte { get; set; }
    }

    public class sAlerteComparer : Comparer<sAlerte>
    {
        public override int Compare(sAlerte x, sAlerte y)
        {
            if ((x is null))
                return -1;

            if ((y is null))
                return 1;

            if (x.Numero_Alerte == y.Numero_Alerte)
            {
                return 0;
            }
            else if ((int)x.Numero_Alerte < (int)y.Numero_Alerte)
            {
                return 1;
            }
            else
            {
                return -1;
            }
        }
    }


}
