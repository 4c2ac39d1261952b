using System;
using System.Drawing;
using System.Windows.Forms;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Configuration d'une zone paramétrable dans les écrans de configuration : le nom de la zone
    /// (Text) et son type (TypeDeZone), rangés ensuite dans le registre ou la configuration de l'élément.
    /// </summary>
    public class ctlZoneParametrable : UserControl
    {
        /// <summary>Ce que le changement de type d'une zone demande aux valeurs déjà saisies.</summary>
        public enum eActionTransformation
        {
            L_NE_PAS_HARMONISER = 0,
            L_RAZ_COMPLETE = 1,
            L_RAZ_LIMITE = 2,
            L_REMPLIR_REFERENCE = 3,
        }

        public delegate void Controle_Donnees_ZoneParametrableEventHandler(ref object sender, int p_Numero_Zone, ref EventConfigConfirmation e);

        /// <summary>Demande au conteneur si la zone est encore vide de valeurs (Cancel à true : vide).</summary>
        public event Controle_Donnees_ZoneParametrableEventHandler Controle_Donnees_ZoneParametrable;

        private readonly Label lbl_NomZone = new Label();
        private readonly TextBox txt_NomZone = new TextBox();
        private readonly Label lbl_TypeDeZone = new Label();
        private readonly ComboBox cbo_TypeDeZone = new ComboBox();
        private int _intTextWidth = 347;
        private int _intComboWidth = 310;
        private claBag _oBag;

        public ctlZoneParametrable()
        {
            lbl_NomZone.AutoSize = false;
            lbl_NomZone.TextAlign = ContentAlignment.MiddleLeft;
            lbl_TypeDeZone.AutoSize = false;
            lbl_TypeDeZone.TextAlign = ContentAlignment.MiddleLeft;
            cbo_TypeDeZone.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (eNumTypeZone w_eType in Enum.GetValues(typeof(eNumTypeZone)))
                cbo_TypeDeZone.Items.Add(w_eType);
            cbo_TypeDeZone.SelectedIndex = 0;
            Controls.AddRange(new Control[] { lbl_NomZone, txt_NomZone, lbl_TypeDeZone, cbo_TypeDeZone });
            f_Disposer();
        }

        public short Numero_Donnee { get; set; }

        public int Numero_Zone { get; set; }

        public ClaAppPlanning Planning { get; set; }

        public eTypeElementSource Element_Attache { get; set; }

        private string _strValeurInitiale = string.Empty;

        /// <summary>Nom de la zone lu à l'ouverture de l'écran ; il devient aussi le nom affiché.</summary>
        public string Valeur_Initiale
        {
            get { return _strValeurInitiale; }
            set
            {
                _strValeurInitiale = value ?? string.Empty;
                Text = _strValeurInitiale;
            }
        }

        /// <summary>Type de la zone lu à l'ouverture de l'écran (fixé au premier TypeDeZone donné après Controle_Initialiser).</summary>
        public eNumTypeZone TypeParam_Initial { get; private set; }

        private bool _blnTypeInitialFixe;

        public override string Text
        {
            get { return txt_NomZone.Text; }
            set { txt_NomZone.Text = value ?? string.Empty; }
        }

        public eNumTypeZone TypeDeZone
        {
            get { return (eNumTypeZone)cbo_TypeDeZone.SelectedItem; }
            set
            {
                cbo_TypeDeZone.SelectedItem = claDataZoneParametrable.GetTypeZone((long)value);
                if (!_blnTypeInitialFixe)
                {
                    TypeParam_Initial = TypeDeZone;
                    _blnTypeInitialFixe = true;
                }
            }
        }

        public string LabelNomZone
        {
            get { return lbl_NomZone.Text; }
            set { lbl_NomZone.Text = value; }
        }

        public string LabelTypeDeZone
        {
            get { return lbl_TypeDeZone.Text; }
            set { lbl_TypeDeZone.Text = value; }
        }

        public int Maxlength
        {
            get { return txt_NomZone.MaxLength; }
            set { txt_NomZone.MaxLength = value; }
        }

        public bool ReadOnly
        {
            get { return txt_NomZone.ReadOnly; }
            set
            {
                txt_NomZone.ReadOnly = value;
                cbo_TypeDeZone.Enabled = !value;
            }
        }

        /// <summary>Largeur du nom (libellé et saisie).</summary>
        public int TextWidth
        {
            get { return _intTextWidth; }
            set { _intTextWidth = value; f_Disposer(); }
        }

        public int TextBoxWidth
        {
            get { return txt_NomZone.Width; }
            set { txt_NomZone.Width = value; f_Disposer(); }
        }

        /// <summary>Largeur du type (libellé et liste).</summary>
        public int ComboWidth
        {
            get { return _intComboWidth; }
            set { _intComboWidth = value; f_Disposer(); }
        }

        public int ComboBoxWidth
        {
            get { return cbo_TypeDeZone.Width; }
            set { cbo_TypeDeZone.Width = value; f_Disposer(); }
        }

        /// <summary>Donne à la zone le bag et le planning ; le type lu ensuite devient le type initial.</summary>
        public void Controle_Initialiser(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            _oBag = p_oBag;
            Planning = p_oPlanning;
            _blnTypeInitialFixe = false;
        }

        /// <summary>Vide le nom de la zone et remet son type au premier de la liste.</summary>
        public void Clear()
        {
            txt_NomZone.Text = string.Empty;
            cbo_TypeDeZone.SelectedIndex = 0;
        }

        /// <summary>
        /// Valide la saisie : le nom est débarrassé de ses blancs ; si le type a changé et que la zone
        /// porte déjà des valeurs (le conteneur ne répond pas Cancel), l'utilisateur confirme, sinon le type initial revient.
        /// </summary>
        public bool Valider()
        {
            Text = Text.Trim();
            if (TypeDeZone == TypeParam_Initial || Controle_Donnees_ZoneParametrable == null)
                return true;
            var w_oEvent = new EventConfigConfirmation { Objet = this, TypeConfirmation = eTypeConfirmation.tcZoneParametrable };
            object w_oSender = this;
            Controle_Donnees_ZoneParametrable(ref w_oSender, Numero_Zone, ref w_oEvent);
            // Cancel à true : aucune valeur saisie dans la zone, le type change sans question.
            if (w_oEvent.Cancel)
                return true;
            string w_strMessage = _oBag == null
                ? string.Format("La zone {0} contient des données : changer son type ?", LabelNomZone)
                : _oBag.Local.GetText(Asy.Id_Res, "_#2856", "La zone %1 contient des données : changer son type ?", LabelNomZone);
            if (MessageBox.Show(this, w_strMessage, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                return true;
            cbo_TypeDeZone.SelectedItem = TypeParam_Initial;
            return false;
        }

        /// <summary>
        /// Ce que le passage du type p_TypeZoneAncien au type courant demande aux valeurs saisies :
        /// rien si le type ne change pas ou devient du texte libre ; la table de référence à remplir si la
        /// zone devient une liste de données de référence ; une remise à blanc limitée d'une liste à une
        /// autre ; sinon une remise à blanc complète (les anciennes valeurs ne se lisent plus dans le nouveau type).
        /// </summary>
        public eActionTransformation TransformationZoneParametrable(long p_TypeZoneAncien)
        {
            eNumTypeZone w_eAncien = claDataZoneParametrable.GetTypeZone(p_TypeZoneAncien);
            eNumTypeZone w_eNouveau = TypeDeZone;
            if (w_eAncien == w_eNouveau || w_eNouveau == eNumTypeZone.Ent)
                return eActionTransformation.L_NE_PAS_HARMONISER;
            if (f_Est_Liste(w_eNouveau))
                return f_Est_Liste(w_eAncien) ? eActionTransformation.L_RAZ_LIMITE : eActionTransformation.L_REMPLIR_REFERENCE;
            return eActionTransformation.L_RAZ_COMPLETE;
        }

        private static bool f_Est_Liste(eNumTypeZone p_eType)
        {
            return p_eType == eNumTypeZone.LISTE_DONNEE_REF || p_eType == eNumTypeZone.TYPE_ZONE_DONNEE_REFERENCE
                || p_eType == eNumTypeZone.CHOIX_LISTE_SIMPLE || p_eType == eNumTypeZone.TZ_LIST;
        }

        private void f_Disposer()
        {
            int w_intHauteur = txt_NomZone.Height;
            lbl_NomZone.SetBounds(0, 0, Math.Max(0, _intTextWidth - txt_NomZone.Width), w_intHauteur);
            txt_NomZone.Location = new Point(lbl_NomZone.Right, 0);
            lbl_TypeDeZone.SetBounds(txt_NomZone.Right + 4, 0, Math.Max(0, _intComboWidth - cbo_TypeDeZone.Width), w_intHauteur);
            cbo_TypeDeZone.Location = new Point(lbl_TypeDeZone.Right, 0);
        }
    }
}
