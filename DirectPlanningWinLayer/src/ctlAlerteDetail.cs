/*
 * Draws an alert as a rounded, coloured panel with up to three text lines, a frame that shows
 * selection and, when editable, an acknowledge or reactivate icon at its right edge, and reports
 * mouse actions through its events. Each paint records the icon's area in _rctBouton, and both the
 * click handler and the tooltip popup use that rectangle to tell an icon click or hover from one
 * on the body. Compacte switches height and line count together, and the tooltip text is fetched
 * from GetToolTipText subscribers each time it is about to show.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CalreVo.Tools;

namespace DirectPlanning.WinLayer;

public partial class ctlAlerteDetail
{
  public event ClickAlerteEventHandler ClickAlerte;
  public delegate void ClickAlerteEventHandler(object sender, EventArgs e);
  public event DoubleClickAlerteEventHandler? DoubleClickAlerte;
  public delegate void DoubleClickAlerteEventHandler(object sender, EventArgs e);
  public event RightClickAlerteEventHandler? RightClickAlerte;
  public delegate void RightClickAlerteEventHandler(object sender, EventArgs e);
  public event GetToolTipTextEventHandler? GetToolTipText;
  public delegate void GetToolTipTextEventHandler(object sender, ToolTipTextEventArg e);

  public event AcquitterAlerteEventHandler? AcquitterAlerte;
  public delegate void AcquitterAlerteEventHandler(object sender, EventArgs e);
  public event ReactiverAlerteEventHandler? ReactiverAlerte;
  public delegate void ReactiverAlerteEventHandler(object sender, EventArgs e);

  /// <summary>
  /// Panel heights in pixels for compact (one line) and expanded (three lines) display, kept in
  /// step with NbLignes by Compacte.
  /// </summary>
  const int MINSIZE = 25;
  const int MAXSIZE = 70;
  private bool _blnCompacte;
  private bool _blnSelectionner = false;
  private Color _Couleur;
  private Rectangle _rctBouton = Rectangle.Empty;  // Permet de connaître la position du bouton de validation de l'alerte
  private AlerteToolTip _toolTip = null;
  private string _strToolTip = "_";
  /// <summary>
  /// Marker text for an empty tooltip: if subscribers leave the text equal to it, ignoring case,
  /// kana type and width, the popup is cancelled.
  /// </summary>
  const string STR_DEFAUT_TIP = "_";
  public ctlAlerteDetail() : base()
  {

    // This call is required by the designer.
    InitializeComponent();

    // The control starts expanded, so the height and line count are set to match Compacte being
    // false.
    _blnCompacte = false;
    Height = MAXSIZE;
    NbLignes = 3;
    TexteLignes = (string[])Array.CreateInstance(typeof(string), 3);
    TexteLignes[0] = "riri";
    TexteLignes[0] = "fifi";
    TexteLignes[0] = "loulou";

    // The tooltip is registered with the marker text so that its Popup event fires; the real text
    // is worked out in OnToolTipPopup.
    _toolTip = new AlerteToolTip();
    _strToolTip = STR_DEFAUT_TIP;
    _toolTip.SetToolTip(this, _strToolTip);
    Classe_Alerte = 1.ToString();
    Prise_En_Compte = false;
    Date_Prise_En_Compte = claGlobalInfo.XGANTT_DATE_NULLE;
    Modifiable = false;
    _toolTip.Popup += OnToolTipPopup;
    Disposed += ctlAlerte_Disposed;
    MouseClick += ctlAlerte_MouseClick;
    MouseDoubleClick += ctlAlerte_MouseDoubleClick;
  }

  /// <summary>
  /// Libération des ressources
  /// </summary>
  public new void Dispose()
  {
    // Detaches the mouse and tooltip handlers before releasing the tooltip, so no popup or click
    // reaches a disposed control.
    MouseClick -= ctlAlerte_MouseClick;
    MouseDoubleClick -= ctlAlerte_MouseDoubleClick;
    if (_toolTip is not null)
    {
      _toolTip.Popup -= OnToolTipPopup;
      _toolTip.RemoveAll();
      _toolTip.Dispose();
      _toolTip = null;
    }

    base.Dispose();
  }

  public bool Selectionner
  {
    get
    {
      return _blnSelectionner;
    }

    set
    {
      // Modification du flag d'affichage, et redessin de l'alerte
      if (_blnSelectionner != value)
      {
        // Redraws only when the value actually changes.
        _blnSelectionner = value;
        Invalidate();
      }
    }
  }

  public long Id_Alerte
  {
    get;
    set;
  }

  public long Id_Tache
  {
    get;
    set;
  }

  public bool Compacte
  {
    get
    {
      return _blnCompacte;
    }

    set
    {
      // Setting true gives a 25 pixel panel with one text line; false gives 70 pixels and three
      // lines, followed by a redraw.
      _blnCompacte = value;
      if (value)
      {
        Height = MINSIZE;
        NbLignes = 1;
      }
      else
      {
        Height = MAXSIZE;
        NbLignes = 3;
      }

      Invalidate();
    }
  }

  /// <summary>
  /// Number of text rows laid out by MyPaint; rows beyond the length of TexteLignes leave their
  /// slot empty.
  /// </summary>
  public byte NbLignes
  {
    get;
    set;
  }

  public string[] TexteLignes
  {
    get;
    set;
  }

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

  public DateTime DateDebut
  {
    get;
    set;
  }

  public bool Couleurs_Degradees
  {
    get;
    set;
  }

  public bool AfficheDetail
  {
    get;
    set;
  }

  public string Classe_Alerte
  {
    get;
    set;
  }

  public bool Prise_En_Compte
  {
    get;
    set;
  }

  public bool Permanent
  {
    get;
    set;
  }

  public DateTime Date_Prise_En_Compte
  {
    get;
    set;
  }

  public claBag? Bag
  {
    get;
    set;
  }

  public bool Modifiable
  {
    get;
    set;
  }

  /// <summary>
  /// Picks the tooltip text from the cursor position: over the icon it explains acknowledging or
  /// reactivating, elsewhere it asks GetToolTipText subscribers, then sizes the popup to fit the
  /// text.
  /// </summary>
  private void OnToolTipPopup(object sender, PopupEventArgs e)
  {
    _strToolTip = STR_DEFAUT_TIP;
    // Handlers receive the task id and the marker text and may replace Text; with no subscriber
    // the marker stays and the popup is cancelled.
    ToolTipTextEventArg oArg = new(Id_Tache, 0L, _strToolTip);
    // Si on n'est pas dans le bouton
    if (!_rctBouton.Contains(PointToClient(MousePosition)))
    {
      GetToolTipText?.Invoke(this, oArg);
      // Le tooltip par defaut ne convient pas
      if (CultureInfo.CurrentCulture.CompareInfo.Compare(oArg.Text ?? "", STR_DEFAUT_TIP, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
        e.Cancel = true; // Pas d'affichage
      _strToolTip = oArg.Text;
      _toolTip.Text = _strToolTip;
    }
    else
    {
      // On a le curseur au dessus du bouton
      if (Prise_En_Compte) // forcément on va réactiver
      {
        // Prise_En_Compte true means the icon reactivates the alert, matching the action chosen in
        // ctlAlerte_MouseClick.
        _strToolTip = Bag?.Local.GetText(Asy.Id_Res, "_#3444", "Réactiver cette alerte : replacer cette alerte sur le visuel du planning.") ?? "Réactiver cette alerte : replacer cette alerte sur le visuel du planning.";
        _toolTip.Text = _strToolTip;
      }
      else
      {
        // Pas encore prise en compte, on passe à l'état supérieur
        _strToolTip = Bag?.Local.GetText(Asy.Id_Res, "_#3445", "Acquitter cette alerte : supprimer cette alerte du visuel de la tâche sur le planning.") ?? "Acquitter cette alerte : supprimer cette alerte du visuel de la tâche sur le planning.";
        _toolTip.Text = _strToolTip;
      }
    }

    // Dimensionnement de la fenêtre
    Graphics g = CreateGraphics();
    // The popup size is measured with a 10 point Segoe UI font, independent of the control's Font.
    using (Font oFont = new("Segoe UI", 10.0f))
    {
      SizeF oSize = g.MeasureString(_strToolTip, oFont);
      e.ToolTipSize = oSize.ToSize();
    }

    g.Dispose();
  }

  protected override void OnPaint(PaintEventArgs e)
  {
    base.OnPaint(e);
    Graphics g = e.Graphics;
    // MyPaint takes the graphics by reference so it can create its own when called without one.
    MyPaint(ref g);
  }

  private void MyPaint(ref Graphics _graphics)
  {
    int yPos = 0, heightrow = 0;
    // The right 24 pixels are kept for the icon, which is drawn at iWidth + 2 and vertically
    // centred.
    int iWidth = Width - 24;
    // Settings the graphics object
    bool blnCreee = _graphics is null;
    // blnCreee records whether the graphics were created here, so only those are disposed at the
    // end.
    _graphics ??= CreateGraphics();
    // Fond du rectangle, si la couleur spécifiée n' est pas clair on prend du clair
    if (Couleurs_Degradees)
    {
      // Vertical gradient from white at the top to Couleur at the bottom.
      var oBrush = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(0, 0, Width - 2, Height - 2), Color.White, Couleur, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
      _graphics.FillRoundedRectangle(oBrush, 0f, 0f, Width - 2, Height - 2, 2f);
      oBrush.Dispose();
    }
    else
    {
      var oBrush = new SolidBrush(Couleur);
      _graphics.FillRoundedRectangle(oBrush, 0f, 0f, Width - 2, Height - 2, 2f);
      oBrush.Dispose();
    }

    // Cadre
    if (_blnSelectionner)
    {
      // Selected alerts get a double green frame; otherwise a gray outer and black inner frame.
      _graphics.DrawRoundedRectangle(Pens.Green, 1f, 1f, Width - 2, Height - 2, 2f);
      _graphics.DrawRoundedRectangle(Pens.Green, 2f, 2f, Width - 4, Height - 4, 2f);
    }
    else
    {
      _graphics.DrawRoundedRectangle(Pens.Gray, 1f, 1f, Width - 3, Height - 3, 2f);
      _graphics.DrawRoundedRectangle(Pens.Black, 2f, 2f, Width - 4, Height - 4, 2f);
    }

    // Affichage du bouton
    if (Modifiable)
    {
      if (Prise_En_Compte)
        _graphics.DrawImage(My.Resources.Images.action_valider16, new Point(iWidth + 2, (int)Math.Round((Height - My.Resources.Images.action_valider16.Height) / 2d)));
      else
        _graphics.DrawImage(My.Resources.Images.action_annuler16, new Point(iWidth + 2, (int)Math.Round((Height - My.Resources.Images.action_annuler16.Height) / 2d)));
    }

    // The icon area is computed on every paint, even when the icon is hidden; the click handler
    // also checks Modifiable before treating it as an icon click.
    _rctBouton = new Rectangle(iWidth + 2, (int)Math.Round((Height - My.Resources.Images.action_annuler16.Height) / 2d), My.Resources.Images.action_annuler16.Width, My.Resources.Images.action_annuler16.Height);
    // Affichage du contenu
    var oFontSize = _graphics.MeasureString("Arial", Font);
    // Spreads the leftover height evenly over NbLignes + 1 gaps. With Height 70, a font line of 15
    // and three lines, (70 - 45) / 4 rounds to 6, so rows start at 7, 28 and 49.
    yPos = (int)Math.Round((Height - oFontSize.Height * NbLignes) / (double)(1 + NbLignes));
    heightrow = yPos + 1;
    int i = 1, loopTo = NbLignes;
    for (; i <= loopTo; i++)
    {
      if (TexteLignes.Length >= i)
        _graphics.DrawString(TexteLignes[i - 1], Font, Brushes.Black, new RectangleF(15f, heightrow, (float)(Width * 0.6d - 16d), oFontSize.Height));

      // Pass to the next row
      heightrow = (int)Math.Round(heightrow + (oFontSize.Height + yPos));
    }

    // Si affiche détail et affiche compacte
    if (AfficheDetail && Compacte && Bag is not null)
    {
      // In compact mode the alert class is written on the first row, starting at 60% of the width.
      heightrow = yPos + 1;
      _graphics.DrawString(Classe_Alerte, Font, Brushes.Black, new RectangleF((float)(Width * 0.6d), heightrow, 100f, heightrow + oFontSize.Height));

      // Date de prise en compte
      if (Prise_En_Compte && !Date_Prise_En_Compte.Equals(claGlobalInfo.XGANTT_DATE_NULLE))
      {
        // Permanent selects the wording for a definitive acknowledgement; both texts fill in the
        // date and the time of acknowledgement.
        if (Permanent)
        {
          _graphics.DrawString(Bag.Local.GetText(Asy.Id_Res, "_#3446", "Acquittée définitivement : le %1 à %2", Date_Prise_En_Compte.ToString("d"), Date_Prise_En_Compte.ToString("t")), Font, Brushes.Black, new RectangleF((float)(Width - 260), heightrow, 250f, heightrow + oFontSize.Height));
        }
        else
        {
          _graphics.DrawString(Bag.Local.GetText(Asy.Id_Res, "_#3447", "Acquittée : le %1 à %2", Date_Prise_En_Compte.ToString("d"), Date_Prise_En_Compte.ToString("t")), Font, Brushes.Black, new RectangleF((float)(Width - 260), heightrow, 250f, heightrow + oFontSize.Height));
        }
      }
    }
    // Affichage de l'indication status de l'alerte
    if (_blnSelectionner)
    {
      // Selection is also marked by a small light blue dot, vertically centred near the left edge.
      _graphics.FillEllipse(Brushes.LightBlue, new Rectangle(4, (int)Math.Round(Height / 2d - 4d), 8, 8));
      _graphics.DrawEllipse(Pens.Black, new Rectangle(4, (int)Math.Round(Height / 2d - 4d), 8, 8));
    }

    if (blnCreee)
      _graphics.Dispose();
  }

  private void ctlAlerte_MouseClick(object sender, MouseEventArgs e)
  {
    // A left click on the icon of an editable alert reactivates or acknowledges it; anywhere else
    // it raises ClickAlerte and then selects the control.
    if (e.Button == MouseButtons.Left)
    {
      if (Modifiable && _rctBouton.Contains(e.Location))
      {
        if (Prise_En_Compte)
        {
          ReactiverAlerte?.Invoke(this, EventArgs.Empty);
        }
        else
        {
          AcquitterAlerte?.Invoke(this, EventArgs.Empty);
        }
      }
      else
      {
        ClickAlerte?.Invoke(this, EventArgs.Empty);
        Selectionner = true;
      }
    }
    else
    {
      // Reached by any click other than a left click.
      RightClickAlerte?.Invoke(this, EventArgs.Empty);
    }
  }

  private void ctlAlerte_MouseDoubleClick(object sender, MouseEventArgs e)
  {
    // A double click also produces mouse clicks, so the click events fire alongside this one.
    DoubleClickAlerte?.Invoke(this, EventArgs.Empty);
  }

  private void ctlAlerte_Disposed(object sender, EventArgs e)
  {
    // Also runs after Dispose, which has already cleared _toolTip, so the tooltip is released only
    // once.
    if (_toolTip is not null)
    {
      _toolTip.Popup -= OnToolTipPopup;
      _toolTip.Dispose();
      _toolTip = null;
    }
  }
}
