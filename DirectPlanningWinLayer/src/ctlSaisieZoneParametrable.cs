/*
 * Keeps one typed value for a configurable zone and shows it in a single input box, whose kind
 * depends on the zone's type. Setting Type or Planning rebuilds that box through f_Creer_Saisie,
 * which always ends by calling f_Positionner and then f_Afficher. Setting Label, PositionGauche or
 * LectureSeule only calls f_Positionner. _oValeur is the value that is shared between the box and
 * callers: the Valeur setter and f_Afficher push it into the box, while the Valeur getter and
 * validation pull it back through f_Lire_Saisie. Actualise fills the value from the zone's
 * programmed function through the planning compiler, or else from the DONNEE_PARAM_n column of the
 * loaded element.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CalreVo.Controls;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Saisie de la valeur d'une zone paramétrable (DONNEE_PARAM_n) d'une tâche, d'une entité ou d'une
    /// ressource : son libellé à gauche, puis la boîte que son type demande (date, entier, code d'une
    /// donnée de référence, couleur ou texte).
    /// </summary>
    public class ctlSaisieZoneParametrable : UserControl
    {
        public delegate void Changement_CodePickerEventHandler(object sender, EventArgs e);
        public delegate void Affiche_Information_ParametreEventHandler(object sender, EventArgs e);

        /// <summary>Valeur changée par un choix (code, date, couleur) plutôt que par la frappe.</summary>
        public event Changement_CodePickerEventHandler Changement_CodePicker;

        /// <summary>Demande d'afficher la donnée de référence du code choisi (bouton gauche du picker).</summary>
        public event Affiche_Information_ParametreEventHandler Affiche_Information_Parametre;

        /// <summary>Saisie validée dans la boîte de la zone.</summary>
        public event EventHandler Control_Validated;

        private claBag _oBag;
        private ClaAppPlanning _oPlanning;
        /// <summary>
        /// Holds the full configured value, which also encodes a function or reference-data number;
        /// box choices use the base type from TypeZone, while value conversions use this full
        /// value.
        /// </summary>
        private eNumTypeZone _eType = eNumTypeZone.DEFAUT;
        private Control _ctlSaisie;
        private string _strLabel = string.Empty;
        private int _intPositionGauche = 150;
        private bool _blnLectureSeule;
        /// <summary>
        /// Only matches the box after a sync, either a read of Valeur or a validation, so code
        /// reading this field directly can see an older value.
        /// </summary>
        private object _oValeur = string.Empty;

        public ctlSaisieZoneParametrable()
        {
            // f_Creer_Saisie assigns _ctlSaisie on every branch, so the box is never null once
            // construction ends.
            Height = 21;
            f_Creer_Saisie();
        }

        /// <summary>
        /// The box was already built by this() before bag and planning were set, so a picker gets
        /// its Source and Picker form only when the box is rebuilt, for example by setting Type or
        /// Planning.
        /// </summary>
        public ctlSaisieZoneParametrable(claBag p_oBag, ref ClaAppPlanning p_oPlanning) : this()
        {
            _oBag = p_oBag;
            _oPlanning = p_oPlanning;
        }

        public claBag bag
        {
            get { return _oBag; }
            set { _oBag = value; }
        }

        public ClaAppPlanning Planning
        {
            get { return _oPlanning; }
            set
            {
                _oPlanning = value;
                // Rebuilding here lets a list picker take dsDonneesReference from the new
                // planning.
                f_Creer_Saisie();
            }
        }

        /// <summary>Type de la zone tel que la configuration le range (type et numéro de fonction ou de donnée de référence).</summary>
        public eNumTypeZone Type
        {
            get { return _eType; }
            set
            {
                _eType = value;
                // NumeroDonnee must be set before f_Creer_Saisie, because the picker's permanent
                // filter is built from it at creation time and is not refreshed later.
                NumeroDonnee = claDataZoneParametrable.GetNumDonnee((long)value);
                // The previous value is replaced by the type's default, so a value has to be set
                // again after changing Type.
                _oValeur = claDataZoneParametrable.ValeurDefaut((long)value);
                f_Creer_Saisie();
            }
        }

        /// <summary>
        /// Gives the base type read from the full configured value; every choice of box kind and of
        /// display uses it.
        /// </summary>
        private eNumTypeZone TypeZone => claDataZoneParametrable.GetTypeZone((long)_eType);

        public int Numero_Zone { get; set; }

        /// <summary>Numéro de la donnée de référence d'une zone liste, repris du type à chaque Type donné.</summary>
        public int NumeroDonnee { get; set; }

        public string PaysTelephone { get; set; } = string.Empty;

        /// <summary>Message montré quand la valeur dépasse la longueur de la colonne DONNEE_PARAM_n de l'élément.</summary>
        public string Texte_Longueur_Champ { get; set; } = string.Empty;

        public eContexteExecution ContexteExecution { get; set; }

        /// <summary>Tâche, entité ou ressource dont la zone est saisie.</summary>
        public object ElementContexte { get; set; }

        public object ElementContextePrecedent { get; set; }

        public string Label
        {
            get { return _strLabel; }
            set
            {
                // A null label is stored as an empty string, so the boxes never receive null as
                // label text.
                _strLabel = value ?? string.Empty;
                f_Positionner();
            }
        }

        /// <summary>Abscisse de la boîte de saisie ; le libellé occupe la place à sa gauche.</summary>
        public int PositionGauche
        {
            get { return _intPositionGauche; }
            set
            {
                _intPositionGauche = value;
                f_Positionner();
            }
        }

        public bool LectureSeule
        {
            get { return _blnLectureSeule; }
            set
            {
                _blnLectureSeule = value;
                // Read-only is applied inside f_Positionner, together with the label and the left
                // position.
                f_Positionner();
            }
        }

        /// <summary>Valeur typée de la zone : DateTime, int, code de la donnée de référence, couleur ARGB ou texte.</summary>
        public object Valeur
        {
            get
            {
                // Reading the value first copies the box content, so text typed but not yet
                // validated is included; a colour box is skipped and its value stays as last
                // chosen.
                f_Lire_Saisie();
                return _oValeur;
            }
            set
            {
                // A string is converted through claDataZoneParametrable.Valeur using the full
                // type, while any other object, such as an int ARGB, is stored as given.
                _oValeur = value is string w_str ? claDataZoneParametrable.Valeur((long)_eType, w_str) : value;
                f_Afficher();
            }
        }

        /// <summary>Vrai quand la valeur saisie diffère du texte rangé p_strDonnee.</summary>
        public bool ControleChangementDonnee(string p_strDonnee)
        {
            // Both sides are brought to text through Texte, the stored string first being turned
            // into a typed value, so the comparison is made on the same representation.
            return claDataZoneParametrable.Texte(Valeur) != claDataZoneParametrable.Texte(claDataZoneParametrable.Valeur((long)_eType, p_strDonnee));
        }

        /// <summary>
        /// Réaffiche la valeur : celle que la fonction programmée de la zone calcule pour l'élément du
        /// contexte (et, pour une tâche, sa précédente), sinon celle rangée dans l'élément.
        /// </summary>
        public void Actualise()
        {
            var w_oType = new claTypeParamComplexe((long)_eType);
            // The function path applies only to non-list zones that have a function number, an
            // available compiler and a context element.
            if (w_oType.NumFonction > 0 && !EstListe(w_oType.TypeZone) && _oPlanning?.Compilateur != null && ElementContexte != null)
            {
                object w_Defaut = claDataZoneParametrable.ValeurDefaut((long)_eType);
                // A task gets three arguments (task, previous task, default); any other element
                // gets two (element, default).
                object[] w_Args = ElementContexte is claAppGestionTache ? new[] { ElementContexte, ElementContextePrecedent, w_Defaut } : new[] { ElementContexte, w_Defaut };
                object w_Valeur = _oPlanning.Compilateur.ExecuteMethode(w_oType.NumFonction, w_Args);
                // An execution error or a null result falls back to the type's default value.
                Valeur = _oPlanning.Compilateur.LastExecutionInError || w_Valeur == null ? w_Defaut : w_Valeur;
            }
            else if (ElementContexte is claAppGestionRoot w_oElement && w_oElement.EstCharger && w_oElement.Enregistrement.Table.Columns.Contains(f_Colonne()))
            {
                object w_Donnee = w_oElement.Enregistrement[f_Colonne()];
                // DBNull becomes an empty string, which the Valeur setter then converts according
                // to the type.
                Valeur = w_Donnee == DBNull.Value ? string.Empty : (string)w_Donnee;
            }
            // Passing true also repaints the child box.
            Invalidate(true);
        }

        public override string ToString()
        {
            return claDataZoneParametrable.Texte(Valeur);
        }

        /// <summary>
        /// For example, Numero_Zone 3 gives "DONNEE_PARAM_3".
        /// </summary>
        private string f_Colonne() => "DONNEE_PARAM_" + Numero_Zone;

        /// <summary>
        /// Each of these types is edited with the code and label picker over DONNEE_REF.
        /// </summary>
        private static bool EstListe(eNumTypeZone p_eType)
        {
            switch (p_eType)
            {
                case eNumTypeZone.LISTE_DONNEE_REF:
                case eNumTypeZone.TYPE_ZONE_DONNEE_REFERENCE:
                case eNumTypeZone.CHOIX_LISTE_SIMPLE:
                case eNumTypeZone.TZ_LIST:
                case eNumTypeZone.TY_PICK_USER:
                case eNumTypeZone.METHODECALCUL:
                case eNumTypeZone.PickerCodeLibEntite:
                    return true;
                default:
                    return false;
            }
        }

        private static bool EstCouleur(eNumTypeZone p_eType) => p_eType == eNumTypeZone.PERSO_COULEUR || p_eType == eNumTypeZone.Param_Couleur_ARGB;

        private static bool EstDate(eNumTypeZone p_eType) => p_eType == eNumTypeZone.etzDatePicker || p_eType == eNumTypeZone.etzNullableDatePicker;

        /// <summary>Crée la boîte que le type de la zone demande, à la place de la précédente.</summary>
        private void f_Creer_Saisie()
        {
            // The old box is disposed along with its handlers, while _oValeur is kept and shown
            // again in the new box at the end.
            if (_ctlSaisie != null)
            {
                Controls.Remove(_ctlSaisie);
                _ctlSaisie.Dispose();
            }

            eNumTypeZone w_eType = TypeZone;
            if (EstDate(w_eType))
            {
                var w_dte = new VSDateTimeBox { BoxDataType = eDateTimeBoxDataType.Date };
                w_dte.Validated += f_Saisie_Validated;
                _ctlSaisie = w_dte;
            }
            else if (EstListe(w_eType))
            {
                // Lists only the reference rows whose NUM_DONNEE_REF equals NumeroDonnee; the
                // chooser form is created only when a bag is present.
                var w_Picker = new VsCodeLibellePicker
                {
                    Source = _oPlanning?.dsDonneesReference,
                    Table = "DONNEE_REF",
                    Colonne_Code = "COD_DONNEE_REF",
                    Colonne_Libelle = "LIB_DONNEE_REF",
                    Filtre_Permanent = "NUM_DONNEE_REF = " + NumeroDonnee,
                    LbtnVisible = true,
                    RbtnVisible = true,
                    Picker = _oBag == null ? null : new frmPickerCodeLib(_oBag),
                };
                // Picker events are raised again with this control as sender, so listeners never
                // see the inner picker.
                w_Picker.Changement_Code += (s, e) => Changement_CodePicker?.Invoke(this, EventArgs.Empty);
                w_Picker.Affiche_Code += (s, e) => Affiche_Information_Parametre?.Invoke(this, EventArgs.Empty);
                w_Picker.Validated += f_Saisie_Validated;
                _ctlSaisie = w_Picker;
            }
            else
            {
                var w_txt = new VSTextBox();
                if (w_eType == eNumTypeZone.ThousandSeparatedInteger)
                {
                    w_txt.BoxDataType = eTextBoxDataType.Integer;
                    w_txt.ThousandsVisible = true;
                }
                else if (EstCouleur(w_eType))
                {
                    w_txt.RbtnVisible = true;
                    w_txt.RightButtonClick += f_Choisir_Couleur;
                }
                // The length check is attached to every text box, including integer and colour
                // boxes.
                w_txt.ValidatingValue += f_Controler_Longueur;
                w_txt.Validated += f_Saisie_Validated;
                _ctlSaisie = w_txt;
            }

            // The box is added before positioning and display, because both of those steps switch
            // on _ctlSaisie.
            Controls.Add(_ctlSaisie);
            f_Positionner();
            f_Afficher();
        }

        private void f_Positionner()
        {
            if (_ctlSaisie == null)
                return;
            // En haut et non remplie : la boîte prend la hauteur qu'elle se donne en se dessinant (remplie, elle se redisposait sans fin).
            _ctlSaisie.Dock = DockStyle.Top;
            switch (_ctlSaisie)
            {
                case VSTextBox w_txt:
                    w_txt.LabelText = _strLabel;
                    w_txt.BoxLeft = _intPositionGauche;
                    // A colour box is always read-only, so its value changes only through the
                    // colour dialog, and that dialog's button is disabled when the zone itself is
                    // read-only.
                    w_txt.ReadOnly = _blnLectureSeule || EstCouleur(TypeZone);
                    w_txt.RbtnEnabled = !_blnLectureSeule;
                    break;
                case VSDateTimeBox w_dte:
                    w_dte.LabelText = _strLabel;
                    w_dte.BoxLeft = _intPositionGauche;
                    w_dte.ReadOnly = _blnLectureSeule;
                    break;
                case VsCodeLibellePicker w_Picker:
                    w_Picker.LabelText = _strLabel;
                    w_Picker.Label_Texte = _strLabel;
                    w_Picker.BoxLeft = _intPositionGauche;
                    w_Picker.ReadOnly = _blnLectureSeule;
                    break;
            }
        }

        /// <summary>Montre _oValeur dans la boîte.</summary>
        private void f_Afficher()
        {
            switch (_ctlSaisie)
            {
                case VSDateTimeBox w_dte:
                    // A value that is not a DateTime, such as null, is shown as DateTime.MinValue,
                    // which f_Lire_Saisie reads back as null for a nullable date.
                    w_dte.BoxDate = _oValeur is DateTime w_Date ? w_Date : DateTime.MinValue;
                    break;
                case VsCodeLibellePicker w_Picker:
                    w_Picker.SetCode(claDataZoneParametrable.Texte(_oValeur));
                    break;
                case VSTextBox w_txt when EstCouleur(TypeZone):
                    string w_strCouleur = claDataZoneParametrable.Texte(_oValeur);
                    // For example, "-16777216" parses to an opaque black background; text that is
                    // not numeric gives white, and the box text is cleared so only the colour
                    // shows.
                    w_txt.BoxRoBackColor = int.TryParse(w_strCouleur, out int w_Argb) ? Color.FromArgb(w_Argb) : Color.White;
                    w_txt.BoxText = string.Empty;
                    break;
                case VSTextBox w_txt when TypeZone == eNumTypeZone.ThousandSeparatedInteger:
                    // A value that is not an int is shown as 0.
                    w_txt.Value = _oValeur is int w_int ? w_int : 0;
                    break;
                case VSTextBox w_txt:
                    w_txt.BoxText = claDataZoneParametrable.Texte(_oValeur);
                    break;
            }
        }

        /// <summary>Range dans _oValeur ce que la boîte montre.</summary>
        private void f_Lire_Saisie()
        {
            switch (_ctlSaisie)
            {
                case VSDateTimeBox w_dte:
                    DateTime w_Date = w_dte.BoxDate;
                    // DateTime.MinValue stands for an empty date: a nullable date picker turns it
                    // into null, while a plain date picker keeps MinValue.
                    _oValeur = w_Date == DateTime.MinValue && TypeZone == eNumTypeZone.etzNullableDatePicker ? null : w_Date;
                    break;
                case VsCodeLibellePicker w_Picker:
                    _oValeur = w_Picker.GetCode();
                    break;
                case VSTextBox w_txt when EstCouleur(TypeZone):
                    // The colour value is changed only by f_Choisir_Couleur, never from the box
                    // text.
                    break;
                case VSTextBox w_txt when TypeZone == eNumTypeZone.ThousandSeparatedInteger:
                    _oValeur = w_txt.GetIntegerValue();
                    break;
                case VSTextBox w_txt:
                    _oValeur = w_txt.BoxText;
                    break;
            }
        }

        private void f_Saisie_Validated(object sender, EventArgs e)
        {
            // The value is synced before Control_Validated is raised, so handlers see the
            // validated input in _oValeur.
            f_Lire_Saisie();
            Control_Validated?.Invoke(this, e);
        }

        /// <summary>Refuse un texte plus long que la colonne DONNEE_PARAM_n de l'élément, avec Texte_Longueur_Champ.</summary>
        private void f_Controler_Longueur(object sender, VSCancelEventArgs e)
        {
            // Without a loaded element there is no column to measure, so any length is accepted.
            if (!(ElementContexte is claAppGestionRoot w_oElement) || !w_oElement.EstCharger)
                return;
            DataColumn w_Colonne = w_oElement.Enregistrement.Table.Columns[f_Colonne()];
            // A MaxLength of -1 means the column has no limit. For example, with MaxLength 50, a
            // 51-character text cancels validation.
            if (w_Colonne != null && w_Colonne.MaxLength > 0 && ((VSTextBox)sender).BoxText.Length > w_Colonne.MaxLength)
            {
                e.Cancel = true;
                // Each "%/" in the message is shown as a line break.
                MessageBox.Show(this, Texte_Longueur_Champ.Replace("%/", Environment.NewLine), _strLabel, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void f_Choisir_Couleur(object sender, EventArgs e)
        {
            var w_frm = new frmColorPicker { StartPosition = FormStartPosition.CenterScreen, ShowInTaskbar = false };
            w_frm.Formulaire_Configurer(new claPaletteDP(), ((VSTextBox)sender).BoxRoBackColor);
            if (w_frm.ShowDialog(this) == DialogResult.OK)
            {
                // The chosen colour is stored directly as an int ARGB, bypassing the string
                // conversion in the Valeur setter.
                _oValeur = w_frm.CouleurChoisie.ToArgb();
                f_Afficher();
                Changement_CodePicker?.Invoke(this, EventArgs.Empty);
            }
            // The dialog is disposed once it closes, whether or not a colour was chosen.
            w_frm.Dispose();
        }
    }
}
