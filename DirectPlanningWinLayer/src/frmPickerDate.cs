/*
 * Shows a three-month calendar for picking a date between MinDate and MaxDate and closes with OK
 * on the first date selected after loading. The caller sets MinDate and MaxDate before showing the
 * form and reads DateChoisie afterwards. Load uses _oLocal, which only the ClaLocalisation
 * constructor sets. Hovering over a day moves the selection, and each change updates DateChoisie
 * and the window title.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer;

public class frmPickerDate : Form
{
    private System.ComponentModel.IContainer components;
    internal MonthCalendar Dat_Saisie;
    internal Button btn_Annuler;

    private DateTime _MinDate;
    private DateTime _MaxDate;
    private DateTime _DateChoisie;
    private bool _Formulaire_Charge;
    private ClaLocalisation _oLocal;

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
            base.Dispose(disposing);
        }
    }

    private void InitializeComponent()
    {
        Dat_Saisie = new MonthCalendar();
        btn_Annuler = new Button();
        SuspendLayout();
        // 
        // Dat_Saisie
        // 
        Dat_Saisie.CalendarDimensions = new Size(3, 1);
        Dat_Saisie.Location = new Point(6, 6);
        Dat_Saisie.Name = "Dat_Saisie";
        Dat_Saisie.ShowWeekNumbers = true;
        Dat_Saisie.TabIndex = 0;
        Dat_Saisie.DateChanged += Dat_Saisie_DateChanged;
        Dat_Saisie.DateSelected += Dat_Saisie_DateSelected;
        Dat_Saisie.MouseMove += Dat_Saisie_MouseMove;
        // 
        // btn_Annuler
        // 
        btn_Annuler.Location = new Point(524, 173);
        btn_Annuler.Name = "btn_Annuler";
        btn_Annuler.Size = new Size(75, 23);
        btn_Annuler.TabIndex = 1;
        btn_Annuler.Text = "Annuler";
        btn_Annuler.UseVisualStyleBackColor = true;
        btn_Annuler.Click += btn_Annuler_Click;
        // 
        // frmPickerDate
        // 
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(606, 204);
        Controls.Add(btn_Annuler);
        Controls.Add(Dat_Saisie);
        FormBorderStyle = FormBorderStyle.SizableToolWindow;
        KeyPreview = true;
        Name = "frmPickerDate";
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = "frmPickerDate";
        Activated += frmPickerDate_Activated;
        Load += frmPickerDate_Load;
        ResumeLayout(false);
    }

    public DateTime MinDate
    {
        set
        {
            _MinDate = value;
        }
        get
        {
            return _MinDate;
        }
    }

    public DateTime MaxDate
    {
        set
        {
            _MaxDate = value;
        }
        get
        {
            return _MaxDate;
        }
    }

    /// <summary>
    /// Any value set before loading is replaced in Load; read it after the dialog returns OK.
    /// </summary>
    public DateTime DateChoisie
    {
        set
        {
            _DateChoisie = value;
        }
        get
        {
            return _DateChoisie;
        }
    }

    public frmPickerDate()
    {
        InitializeComponent();
    }

    public frmPickerDate(ref ClaLocalisation p_oLocal)
    {
        InitializeComponent();
        _oLocal = p_oLocal;
    }

    private void frmPickerDate_Activated(object sender, EventArgs e)
    {
        // Keeps the window inside the primary screen's working area: a working width of 1920 with
        // Left 1500 and Width 622 moves Left to 1298.
        if (Left + Width > Screen.PrimaryScreen.WorkingArea.Width)
            Left = Screen.PrimaryScreen.WorkingArea.Width - Width;

        if (Top + Height > Screen.PrimaryScreen.WorkingArea.Height)
            Top = Screen.PrimaryScreen.WorkingArea.Height - Height;

    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Escape)
        {
            // Escape only hides the form and sets no DialogResult.
            Hide();
        }
    }
    
    /// <summary>
    /// Starts at today clamped into the range: with MinDate on 10 January and today on 5 January,
    /// DateChoisie becomes 10 January. The selection is first set one month earlier, not before
    /// MinDate, and then to DateChoisie.
    /// </summary>
    private void frmPickerDate_Load(object eventSender, EventArgs eventArgs)
    {
        Width = Dat_Saisie.Width + 24;
        Height = Dat_Saisie.Height + 80;
        if (_MaxDate < DateTime.Today)
            _DateChoisie = _MaxDate;
        else if (_MinDate > DateTime.Today)
            _DateChoisie = _MinDate;
        else
            _DateChoisie = DateTime.Today;

        DateTime toDate = _DateChoisie.AddMonths(-1);
        if (toDate < _MinDate)
            toDate = _MinDate;
        Dat_Saisie.MinDate = _MinDate;
        Dat_Saisie.MaxDate = _MaxDate;

        Dat_Saisie.SelectionStart = toDate;
        Dat_Saisie.SelectionEnd = toDate;
        Dat_Saisie.SelectionStart = _DateChoisie;
        Dat_Saisie.SelectionEnd = _DateChoisie;

        Text = _oLocal.GetText(Asy.Id_Res, "_#0004", "Aller au : %1", _DateChoisie.ToShortDateString());

        // Set last so that date events raised while the selection is set above are ignored.
        _Formulaire_Charge = true;
    }

    private void btn_Annuler_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
    }

    private void Dat_Saisie_DateChanged(object sender, DateRangeEventArgs e)
    {
        if (_Formulaire_Charge)
        {
            _DateChoisie = e.Start;
            // Collapses any range to the single start day.
            Dat_Saisie.SelectionEnd = e.Start;

            Text = _oLocal.GetText(Asy.Id_Res, "_#0004", "Aller au : %1", e.Start.ToShortDateString());
        }
    }

    private void Dat_Saisie_DateSelected(object sender, DateRangeEventArgs e)
    {
        if (_Formulaire_Charge)
        {
            DialogResult = DialogResult.OK;
        }
    }

    private void Dat_Saisie_MouseMove(object sender, MouseEventArgs e)
    {
        try
        {
            if (Dat_Saisie.HitTest(e.X, e.Y).HitArea == MonthCalendar.HitArea.Date)
            {
                // This raises DateChanged, so hovering alone changes DateChoisie and the title;
                // any exception from the hit test is ignored.
                Dat_Saisie.SelectionStart = Dat_Saisie.HitTest(e.X, e.Y).Time;
            }
        }
        catch
        {
        }
    }
}
