/*
 * A WinForms user control that shows one subdivision: a coloured title bar with an editable
 * percentage box, a two-column header and a vertical, scrolling list of row controls, one per
 * line. Callers add rows with AjouteLigne, then read and write each row's quantity and duration by
 * row number, and the row controls' events are filtered here and raised again with this control as
 * sender. The _blnChangementEnCours flag is shared by the setters and the percentage code so that
 * values pushed from code do not raise ModifiePourcentage. Detruit unhooks the handlers that
 * f_initialise_Ligne attaches to each row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Implements IVueCtlSubdivision. Rows live both as data in _dicLignes and as
    /// ctlSubdivision_Element_Ligne controls in flp_Lignes, and every lookup by row number scans
    /// the controls, not the dictionary.
    /// </summary>
    [DesignerGenerated()]
    public class ctlSubdivision_VueSubdivision : UserControl, IVueCtlSubdivision
    {
        // UserControl overrides dispose to clean up the component list.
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
                // Runs in finally so the base control is released even if disposing the component
                // container throws.
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer? components;
        private ctlSubdivision_Element_Titre ctlTitre;
        private System.Windows.Forms.FlowLayoutPanel flp_Lignes;
        internal System.Windows.Forms.Panel pnlTop;
        internal CalreVo.Controls.VSUniteTextBox txt_Pourcent;
        private System.Windows.Forms.Label lbl_Titre;

        /// <summary>
        /// Kept apart from lbl_Titre.Text because Controle_Localiser rewrites the label without
        /// touching this field, so the Titre getter can differ from what is on screen.
        /// </summary>
        private string _strTitre;

        private int _intNumSubdivision;

        /// <summary>
        /// Line data keyed by row number. AjouteLigne uses Add, so a duplicate number throws before
        /// any row control is created.
        /// </summary>
        private Dictionary<int, claLigneSubdivision> _dicLignes;

        /// <summary>
        /// The titled constructor sets White here without touching the label, so the label keeps
        /// its designer colour until the Couleur setter is used.
        /// </summary>
        private Color _clrCouleur;

        private decimal _decPourcent;

        /// <summary>
        /// Baseline set only from outside. f_ChangementPourcentage raises ModifiePourcentage only
        /// when the current percentage differs from it.
        /// </summary>
        private decimal _decPourcentPrec;

        /// <summary>
        /// Guard flag. A method sets it only if it was clear and clears it only in that case, so
        /// nested calls leave it to the outermost caller.
        /// </summary>
        private bool _blnChangementEnCours;

        private ToolTip _tooltip;

        /// <summary>
        /// Copied into each row only when the row is created, so changing ModeDuree later does not
        /// affect existing rows.
        /// </summary>
        private bool _blnModeDuree;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            flp_Lignes = new System.Windows.Forms.FlowLayoutPanel();
            flp_Lignes.MouseWheel += new MouseEventHandler(ctlSubdivision_VueSubdivision_MouseWheel);
            flp_Lignes.Scroll += new ScrollEventHandler(flp_Lignes_Scroll);
            pnlTop = new System.Windows.Forms.Panel();
            txt_Pourcent = new CalreVo.Controls.VSUniteTextBox();
            txt_Pourcent.Validated += new EventHandler(txt_Pourcent_Validated);
            lbl_Titre = new System.Windows.Forms.Label();
            ctlTitre = new ctlSubdivision_Element_Titre();
            pnlTop.SuspendLayout();
            SuspendLayout();
            // 
            // flp_Lignes
            // 
            flp_Lignes.Dock = DockStyle.Fill;
            flp_Lignes.FlowDirection = FlowDirection.TopDown;
            flp_Lignes.Location = new Point(0, 45);
            flp_Lignes.Margin = new Padding(0);
            flp_Lignes.Name = "flp_Lignes";
            flp_Lignes.Size = new Size(357, 135);
            flp_Lignes.TabIndex = 2;
            // 
            // pnlTop
            // 
            pnlTop.Controls.Add(txt_Pourcent);
            pnlTop.Controls.Add(lbl_Titre);
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Location = new Point(0, 0);
            pnlTop.Name = "pnlTop";
            pnlTop.Size = new Size(357, 23);
            pnlTop.TabIndex = 3;
            // 
            // txt_Pourcent
            // 
            txt_Pourcent.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txt_Pourcent.Autoscaling = true;
            txt_Pourcent.BoxDataType = CalreVo.Controls.eUniteBoxDataType.Decimal;
            txt_Pourcent.BoxHeight = 22;
            txt_Pourcent.BoxText = "99,99";
            txt_Pourcent.BoxVisible = true;
            txt_Pourcent.BoxWidth = 33;
            txt_Pourcent.DecimalDigits = 1;
            txt_Pourcent.LabelFont = new Font("Microsoft Sans Serif", 8.25f);
            txt_Pourcent.LabelUnderLine = false;
            txt_Pourcent.LabelUnite = "%";
            txt_Pourcent.Location = new Point(301, 2);
            txt_Pourcent.Name = "txt_Pourcent";
            txt_Pourcent.Size = new Size(50, 20);
            txt_Pourcent.StripDecimalDigits = true;
            txt_Pourcent.TabIndex = 3;
            txt_Pourcent.TextAlign = HorizontalAlignment.Right;
            txt_Pourcent.Valeur = new decimal(new int[] { 9999, 0, 0, 131072 });
            txt_Pourcent.ZeroValue = CalreVo.Controls.eTextBoxZero.ZeroYesHide;
            // 
            // lbl_Titre
            // 
            lbl_Titre.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lbl_Titre.BackColor = Color.LemonChiffon;
            lbl_Titre.BorderStyle = BorderStyle.FixedSingle;
            lbl_Titre.Location = new Point(0, 1);
            lbl_Titre.Name = "lbl_Titre";
            lbl_Titre.Size = new Size(301, 22);
            lbl_Titre.TabIndex = 2;
            lbl_Titre.Text = "Label1";
            lbl_Titre.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ctlTitre
            // 
            ctlTitre.Dock = DockStyle.Top;
            ctlTitre.Location = new Point(0, 23);
            ctlTitre.Name = "ctlTitre";
            ctlTitre.NbColonnes = 2;
            ctlTitre.ScrollPadding = 0;
            ctlTitre.Size = new Size(357, 22);
            ctlTitre.TabIndex = 0;
            // 
            // ctlSubdivision_VueSubdivision
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(flp_Lignes);
            Controls.Add(ctlTitre);
            Controls.Add(pnlTop);
            Margin = new Padding(0);
            Name = "ctlSubdivision_VueSubdivision";
            Size = new Size(357, 180);
            pnlTop.ResumeLayout(false);
            Resize += new EventHandler(ctlSubdivision_VueSubdivision_Resize);
            LostFocus += new EventHandler(ctlSubdivision_VueSubdivision_LostFocus);
            ResumeLayout(false);
        }

        public string Titre
        {
            get
            {
                return _strTitre;
            }

            set
            {
                _strTitre = value;
                // Shows the new title at once, replacing any text Controle_Localiser put there.
                lbl_Titre.Text = value;
            }
        }

        public int NumeroSubdivision
        {
            get
            {
                return _intNumSubdivision;
            }

            set
            {
                _intNumSubdivision = value;
            }
        }

        public Dictionary<int, claLigneSubdivision> Lignes
        {
            get
            {
                return _dicLignes;
            }

            set
            {
                _dicLignes = value;
            }
        }

        public Color Couleur
        {
            get
            {
                return _clrCouleur;
            }

            set
            {
                _clrCouleur = value;
                // Colours only the title label, not the rows.
                lbl_Titre.BackColor = _clrCouleur;
            }
        }

        public decimal Pourcent
        {
            get
            {
                return _decPourcent;
            }

            set
            {
                // Stored first, so a nested assignment while the flag is set keeps the value but
                // does not refresh the text box.
                _decPourcent = value;
                if (_blnChangementEnCours)
                    return;

                // Setting the flag before the call makes f_ChangementPourcentage update the text
                // box and return before raising ModifiePourcentage, so assigning Pourcent from
                // code never raises that event.
                _blnChangementEnCours = true;
                f_ChangementPourcentage(_decPourcent);
                _blnChangementEnCours = false;
                txt_Pourcent.SetToolTip(_decPourcent.ToString());
            }
        }

        public decimal Pourcent_Precedent
        {
            get
            {
                return _decPourcentPrec;
            }

            set
            {
                _decPourcentPrec = value;
            }
        }

        public bool ModeDuree
        {
            get
            {
                return _blnModeDuree;
            }

            set
            {
                _blnModeDuree = value;
            }
        }

        /// <summary>
        /// Leaves title, number and colour unset; the scroll setup is done only by the titled
        /// constructor.
        /// </summary>
        public ctlSubdivision_VueSubdivision()
        {

            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Add any initialization after the InitializeComponent() call
            _dicLignes = new Dictionary<int, claLigneSubdivision>();
            _decPourcent = 0m;
            _tooltip = new ToolTip();
        }

        public ctlSubdivision_VueSubdivision(string p_strTitre, int p_intNumero) : this()
        {
            // Flag held during setup so the Titre assignment and layout changes run as code-driven
            // changes.
            _blnChangementEnCours = true;
            Titre = p_strTitre;
            _intNumSubdivision = p_intNumero;
            _clrCouleur = Color.White;
            flp_Lignes.AutoScroll = true;
            flp_Lignes.WrapContents = false;
            flp_Lignes.FlowDirection = FlowDirection.TopDown;
            // Rows are kept to the panel width, so only vertical scrolling is wanted.
            flp_Lignes.HorizontalScroll.Visible = false;
            flp_Lignes.SetAutoScrollMargin(50, 50);
            int scrolBarWidth = SystemInformation.VerticalScrollBarWidth;
            // Right padding equal to the system scroll bar width keeps row content clear of the
            // vertical bar when it appears.
            flp_Lignes.Padding = new Padding(0, 0, scrolBarWidth, 0);
            _blnChangementEnCours = false;
        }

        ~ctlSubdivision_VueSubdivision()
        {
        }

        /// <summary>
        /// Replaces the title with the localized subdivision label carrying _intNumSubdivision,
        /// then sets the two header columns: quantity left-aligned at 90 wide and duration
        /// right-aligned at 125 wide. Redessine applies the widths and refits the rows.
        /// </summary>
        public void Controle_Localiser(claBag p_oBag)
        {
            lbl_Titre.Text = p_oBag.Local.GetText(Asy.Id_Res, "_#0948", "Subdivision %1", _intNumSubdivision.ToString());
            ctlTitre.Titres[1].Titre = p_oBag.Local.GetText(Asy.Id_Res, "_#3353", "Quantité");
            ctlTitre.Titres[1].CalageDroite = false;
            ctlTitre.Titres[1].Largeur = 90;
            ctlTitre.Titres[1].AutoSize = false;
            ctlTitre.Titres[2].Titre = p_oBag.Local.GetText(Asy.Id_Res, "_#4134", "Durée passage");
            ctlTitre.Titres[2].CalageDroite = true;
            ctlTitre.Titres[2].Largeur = 125;
            ctlTitre.Titres[2].AutoSize = false;
            Redessine();
        }

        /// <summary>
        /// The typed foreach casts every child of flp_Lignes, which holds only rows added by
        /// f_initialise_Ligne. The rows stay in the panel and _dicLignes is not cleared.
        /// </summary>
        public void Detruit()
        {
            foreach (ctlSubdivision_Element_Ligne local_Ligne in flp_Lignes.Controls)
            {
                local_Ligne.ModifieQuantite -= new ctlSubdivision_Element_Ligne.ModifieQuantiteEventHandler(f_ChangementQuantite);
                local_Ligne.ModifieDuree -= new ctlSubdivision_Element_Ligne.ModifieDureeEventHandler(f_ChangementDuree);
                local_Ligne.Notification -= new ctlSubdivision_Element_Ligne.NotificationEventHandler(f_Notification);
                local_Ligne.Click -= new ctlSubdivision_Element_Ligne.ClickEventHandler(f_ClickLigne);
            }
        }

        public void Redessine()
        {
            ctlTitre.Redessine();
            // Header first, then row widths, because f_Resize sets the header's ScrollPadding from
            // the scroll bar state.
            f_Resize();
        }

        public bool AjouteLigne(int p_intNumLigne, claLigneSubdivision p_Ligne)
        {
            // Despite its name, this variable records whether this call took the guard flag, so
            // only then is the flag cleared. The method's result is always true.
            bool returnValue = false;
            if (!_blnChangementEnCours)
            {
                returnValue = true;
                _blnChangementEnCours = true;
            }

            // Added to the dictionary before the control is built. A duplicate key throws here and
            // leaves the flag set if this call took it.
            _dicLignes.Add(p_intNumLigne, p_Ligne);
            f_initialise_Ligne(p_intNumLigne, p_Ligne);
            if (returnValue)
                _blnChangementEnCours = false;
            return true;
        }

        public void ActiveLigne(int p_intNumLigne, bool p_blnActive)
        {
            bool returnValue = false;
            if (!_blnChangementEnCours)
            {
                returnValue = true;
                _blnChangementEnCours = true;
            }

            foreach (ctlSubdivision_Element_Ligne local_Ligne in flp_Lignes.Controls)
            {
                if (local_Ligne.Numero_Ligne == p_intNumLigne)
                {
                    // Rows are created with content hidden, and this is the way to reveal or hide
                    // a row's content. Only the first row with the number is changed.
                    local_Ligne.Contenu_Visible = p_blnActive;
                    break;
                }
            }

            if (returnValue)
                _blnChangementEnCours = false;
        }

        /// <summary>
        /// Linear scan of the row controls by Numero_Ligne. It returns -1 when no row matches, a
        /// value f_ChangementQuantite then treats as different from any reported quantity.
        /// </summary>
        public long GetQuantite(int p_intNumLigne)
        {
            foreach (ctlSubdivision_Element_Ligne local_Ligne in flp_Lignes.Controls)
            {
                if (local_Ligne.Numero_Ligne == p_intNumLigne)
                {
                    return local_Ligne.Quantite;
                }
            }

            return -1L;
        }

        public long GetQuantitePrecedente(int p_intNumLigne)
        {
            foreach (ctlSubdivision_Element_Ligne local_Ligne in flp_Lignes.Controls)
            {
                if (local_Ligne.Numero_Ligne == p_intNumLigne)
                {
                    return local_Ligne.Quantite_Precedente;
                }
            }

            return -1L;
        }

        /// <summary>
        /// The duration getters return int -1 when not found, while the quantity getters return
        /// long -1.
        /// </summary>
        public int GetDureePrecedente(int p_intNumLigne)
        {
            foreach (ctlSubdivision_Element_Ligne local_Ligne in flp_Lignes.Controls)
            {
                if (local_Ligne.Numero_Ligne == p_intNumLigne)
                {
                    return local_Ligne.Duree_Precedente;
                }
            }

            return -1;
        }

        public long GetQuantiteRealisee(int p_intNumLigne)
        {
            foreach (ctlSubdivision_Element_Ligne local_Ligne in flp_Lignes.Controls)
            {
                if (local_Ligne.Numero_Ligne == p_intNumLigne)
                {
                    return local_Ligne.Quantite_Realisee;
                }
            }

            return -1L;
        }

        public int GetDureeRealisee(int p_intNumLigne)
        {
            foreach (ctlSubdivision_Element_Ligne local_Ligne in flp_Lignes.Controls)
            {
                if (local_Ligne.Numero_Ligne == p_intNumLigne)
                {
                    return local_Ligne.Duree_Realisee;
                }
            }

            return -1;
        }

        public int GetDuree(int p_intNumLigne)
        {
            foreach (ctlSubdivision_Element_Ligne local_Ligne in flp_Lignes.Controls)
            {
                if (local_Ligne.Numero_Ligne == p_intNumLigne)
                {
                    return local_Ligne.Duree;
                }
            }

            return -1;
        }

        /// <summary>
        /// Unlike the setters below, this does not take the guard flag.
        /// </summary>
        public void SaisiePossible(int p_intNumLigne, bool p_blnSaisie)
        {
            foreach (ctlSubdivision_Element_Ligne local_Ligne in flp_Lignes.Controls)
            {
                if (local_Ligne.Numero_Ligne == p_intNumLigne)
                {
                    local_Ligne.SaisiePossible = p_blnSaisie;
                    break;
                }
            }
        }

        public void SetQuantite(int p_intNumLigne, long p_intQuantite)
        {
            bool returnValue = false;
            if (!_blnChangementEnCours)
            {
                returnValue = true;
                _blnChangementEnCours = true;
            }

            foreach (ctlSubdivision_Element_Ligne local_Ligne in flp_Lignes.Controls)
            {
                if (local_Ligne.Numero_Ligne == p_intNumLigne)
                {
                    // Clamped to at least 1, so 0 or -5 writes 1. An unknown row number changes
                    // nothing.
                    local_Ligne.Quantite = Math.Max(1L, p_intQuantite);
                    break;
                }
            }

            if (returnValue)
                _blnChangementEnCours = false;
        }

        public void SetQuantiteMax(int p_intNumLigne, long p_intQuantite)
        {
            bool returnValue = false;
            if (!_blnChangementEnCours)
            {
                returnValue = true;
                _blnChangementEnCours = true;
            }

            foreach (ctlSubdivision_Element_Ligne local_Ligne in flp_Lignes.Controls)
            {
                if (local_Ligne.Numero_Ligne == p_intNumLigne)
                {
                    // The same clamp to a minimum of 1 applies to the upper bound.
                    local_Ligne.QuantiteMax = Math.Max(1L, p_intQuantite);
                    break;
                }
            }

            if (returnValue)
                _blnChangementEnCours = false;
        }

        public void SetDuree(int p_intNumLigne, int p_intDuree)
        {
            bool returnValue = false;
            if (!_blnChangementEnCours)
            {
                returnValue = true;
                _blnChangementEnCours = true;
            }

            foreach (ctlSubdivision_Element_Ligne local_Ligne in flp_Lignes.Controls)
            {
                if (local_Ligne.Numero_Ligne == p_intNumLigne)
                {
                    // Int clamp: a duration of 0 or less is written as 1.
                    local_Ligne.Duree = Math.Max(1, p_intDuree);
                    break;
                }
            }

            if (returnValue)
                _blnChangementEnCours = false;
        }

        public void SetDureeMax(int p_intNumLigne, int p_intDuree)
        {
            bool returnValue = false;
            if (!_blnChangementEnCours)
            {
                returnValue = true;
                _blnChangementEnCours = true;
            }

            foreach (ctlSubdivision_Element_Ligne local_Ligne in flp_Lignes.Controls)
            {
                if (local_Ligne.Numero_Ligne == p_intNumLigne)
                {
                    local_Ligne.DureeMax = Math.Max(1, p_intDuree);
                    break;
                }
            }

            if (returnValue)
                _blnChangementEnCours = false;
        }

        private void f_initialise_Ligne(int p_numLigne, claLigneSubdivision p_Ligne)
        {
            // Duree and DureeMax both start at the line's duration, and Quantite and QuantiteMax
            // at its quantity, so each row opens at its own maximum. A fixed marker is appended to
            // the machine text when Planifier is false.
            var newLigne = new ctlSubdivision_Element_Ligne(this)
            {
                Numero_Ligne = p_numLigne,
                Duree = p_Ligne.Duree,
                DureeMax = p_Ligne.Duree,
                Machine = p_Ligne.Machine + (p_Ligne.Planifier ? "" : " {*]"),
                Quantite = p_Ligne.Quantite,
                QuantiteMax = p_Ligne.Quantite,
                Quantite_Realisee = p_Ligne.QuantiteRealisee,
                MachineVisible = false,
                Contenu_Visible = false,
                ModeDuree = _blnModeDuree
            };
            // No flow break, so with WrapContents off in the titled constructor rows stack in one
            // column.
            flp_Lignes.SetFlowBreak(newLigne, false);
            flp_Lignes.Controls.Add(newLigne);
            newLigne.Visible = true;
            // Temporary width. The next f_Resize sets width minus 23 or minus 8, depending on the
            // scroll bar.
            newLigne.Width = flp_Lignes.Width - 20;
            newLigne.ActivationPossible = false;
            // The four handlers attached here are the ones Detruit removes.
            newLigne.ModifieQuantite += new ctlSubdivision_Element_Ligne.ModifieQuantiteEventHandler(f_ChangementQuantite);
            newLigne.ModifieDuree += new ctlSubdivision_Element_Ligne.ModifieDureeEventHandler(f_ChangementDuree);
            newLigne.Notification += new ctlSubdivision_Element_Ligne.NotificationEventHandler(f_Notification);
            newLigne.Click += new ctlSubdivision_Element_Ligne.ClickEventHandler(f_ClickLigne);
            newLigne.Height = 20;
        }

        /// <summary>
        /// Carries flp_Lignes' vertical scroll value, which Scroll_Vue accepts back as its delta.
        /// </summary>
        public event SubMouseWheelEventHandler SubMouseWheel;

        public delegate void SubMouseWheelEventHandler(ctlSubdivision_VueSubdivision sender, int Position);

        public event ModifieQuantiteEventHandler ModifieQuantite;

        public delegate void ModifieQuantiteEventHandler(ctlSubdivision_VueSubdivision sender, int NumLigne, long Quantite);

        public event ModifiePourcentageEventHandler ModifiePourcentage;

        public delegate void ModifiePourcentageEventHandler(ctlSubdivision_VueSubdivision sender, decimal Pourcentage);

        public event ClickLigneEventHandler ClickLigne;

        public delegate void ClickLigneEventHandler(ctlSubdivision_VueSubdivision sender, int NumLigne);

        public event ModifieDureeEventHandler ModifieDuree;

        /// <summary>
        /// Duration travels as long here, though GetDuree and SetDuree use int.
        /// </summary>
        public delegate void ModifieDureeEventHandler(ctlSubdivision_VueSubdivision sender, int NumLigne, long Duree);

        public event NotificationEventHandler Notification;

        public delegate void NotificationEventHandler(ctlSubdivision_VueSubdivision sender, string p_strNotification);

        private void f_ClickLigne(ctlSubdivision_Element_Ligne sender, int p_NumLigne)
        {
            ClickLigne?.Invoke(this, p_NumLigne);
        }

        private void f_ChangementQuantite(ctlSubdivision_Element_Ligne sender, int p_NumLigne, long p_intQuantite)
        {
            // Raised only when the reported quantity differs from what the row currently holds,
            // e.g. a row at 40 reporting 40 raises nothing.
            if (GetQuantite(p_NumLigne) != p_intQuantite)
            {
                ModifieQuantite?.Invoke(this, p_NumLigne, p_intQuantite);
            }
        }

        private void f_ChangementDuree(ctlSubdivision_Element_Ligne sender, int p_NumLigne, long p_intDuree)
        {
            // Same filter as for quantity. An unknown row number reads -1 and so always passes.
            if (GetDuree(p_NumLigne) != p_intDuree)
            {
                ModifieDuree?.Invoke(this, p_NumLigne, p_intDuree);
            }
        }

        private void f_Notification(ctlSubdivision_Element_Ligne sender, string p_strNotification)
        {
            Notification?.Invoke(this, p_strNotification);
        }

        /// <summary>
        /// Shared by the Pourcent setter and the text box validation, and only the latter runs with
        /// the flag clear.
        /// </summary>
        private void f_ChangementPourcentage(decimal p_decPourcent)
        {
            // Zero input is never stored, so typing 0 resets the box to the current percentage.
            if (p_decPourcent != 0m)
            {
                // Stored only when the whole parts differ. With a current value of 12.4, input
                // 12.9 gives Round 12 against Floor 12 and is dropped, while 13.2 gives 12 against
                // 13 and is kept. decimal.Round rounds halves to even, so 12.5 rounds to 12.
                if (decimal.Round(_decPourcent) != Math.Floor(p_decPourcent))
                {
                    _decPourcent = p_decPourcent;
                }
            }

            // Written back in every case, so a rejected entry is replaced by the kept value.
            txt_Pourcent.Valeur = _decPourcent;
            txt_Pourcent.SetToolTip(_decPourcent.ToString());
            if (_blnChangementEnCours)
                return;

            // Raised only from the validation path and only when the value differs from
            // Pourcent_Precedent.
            if (_decPourcent != _decPourcentPrec)
            {
                ModifiePourcentage?.Invoke(this, _decPourcent);
            }
        }

        public void Scroll_Vue(int p_intDelta)
        {
            flp_Lignes.AutoScrollPosition = new Point(0, -p_intDelta);
            // The delta is clamped to the bar's range before it is written, e.g. 500 with Maximum
            // 300 writes 300, and PerformLayout then re-lays the rows at the new position.
            flp_Lignes.VerticalScroll.Value = Math.Min(Math.Max(p_intDelta, flp_Lignes.VerticalScroll.Minimum), flp_Lignes.VerticalScroll.Maximum);
            flp_Lignes.PerformLayout();
        }

        private void f_Resize()
        {
            // Header padding follows the scroll bar so header columns stay over the row columns.
            ctlTitre.ScrollPadding = flp_Lignes.VerticalScroll.Visible ? 13 : 0;
            foreach (ctlSubdivision_Element_Ligne local_Ligne in flp_Lignes.Controls)
            {
                // With a panel 357 wide and the bar visible, rows get 334. Without the bar they
                // get 349.
                local_Ligne.Width = flp_Lignes.Width - (flp_Lignes.VerticalScroll.Visible ? 23 : 8);
            }
        }

        private void ctlSubdivision_VueSubdivision_MouseWheel(object sender, MouseEventArgs e)
        {
            // Hooked to flp_Lignes' wheel event in InitializeComponent. It reports the panel's
            // scroll value with this control as sender.
            SubMouseWheel?.Invoke(this, flp_Lignes.VerticalScroll.Value);
        }

        private void ctlSubdivision_VueSubdivision_Resize(object sender, EventArgs e)
        {
            f_Resize();
        }

        private void flp_Lignes_Scroll(object sender, ScrollEventArgs e)
        {
        }

        public void setTitre(int p_intNumTitre, string p_strTexte)
        {
            // Column text is set through the header control, and numbering follows
            // ctlTitre.Titres.
            ctlTitre.Texte_Colonne(p_intNumTitre, p_strTexte);
        }

        public claTitre getTitre(int p_intNumTitre)
        {
            return ctlTitre.Titres[p_intNumTitre];
        }

        /// <summary>
        /// Returns 13 or 0, as last set by f_Resize.
        /// </summary>
        public int ScrollPadding()
        {
            return ctlTitre.ScrollPadding;
        }

        private void txt_Pourcent_Validated(object sender, EventArgs e)
        {
            // Code-driven changes made while the flag is held are ignored, so only user edits
            // proceed.
            if (_blnChangementEnCours)
                return;
            f_ChangementPourcentage((decimal)txt_Pourcent.Valeur);
        }

        public void SelectionLigne(int p_intNumLigne)
        {
            // Marks every row with the number as selected and clears all others, so an unknown
            // number deselects every row.
            foreach (ctlSubdivision_Element_Ligne c in flp_Lignes.Controls)
            {
                if (c.Numero_Ligne == p_intNumLigne)
                {
                    c.Selection = true;
                }
                else
                {
                    c.Selection = false;
                }
            }
        }

        private void ctlSubdivision_VueSubdivision_LostFocus(object sender, EventArgs e)
        {
            // Forces validation of child controls when this control loses focus, so a percentage
            // typed but not yet validated still goes through txt_Pourcent_Validated.
            this.ValidateChildren();
        }
    }
}
