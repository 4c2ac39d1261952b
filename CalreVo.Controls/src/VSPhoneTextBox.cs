using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace CalreVo.Controls
{

    public class VSPhoneTextBox : VSTextBox
    {
        // Gestion des numeros de telephone
        // --------------------------------
        //      Le champ BoxText correspond au numero reel de 
        //      telephone avec l'indicatif du pays :
        //
        //      Pour la France --> +33  X  XX  XX  XX  XX
        //      Pour le  RU    --> +44 XX  XX XX XX XX
        //
        //      Parametres de la boite de texte :
        //      ---------------------------------
        //      border_style    : Border
        //      buttons ("Side","Below","None"): 
        //                        RButton pour choisir le pays
        //      

        // variables de masque
        // ------------------------------
        private int _nb_digits_min;
        private int _nb_digits_max;
        // IO tables
        // --------- 
        private DataTable _dt_Pays;
        private bool _table_Pays_Chargee;
        //
        // variables d'InternalCode
        // ------------------------
        private string _Cod_Pays_Defaut = "FR";
        private string _Cod_Pays = "";
        private string _Indicatif = "";
        private string _Masque = "";
        private Form _frm_Popup = new Form();       // Fenetre de selection du pays
        //
        private bool _f_Afficher_Valeur_s_formattage_en_cours;
        
        private static string _Txt_Indicatifs = "Indicatifs";

        internal override TextBox TextBox1
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return base.TextBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Handlers are detached from the old inner box before attaching, so none is
                // registered twice.
                if ((base.TextBox1 != null))
                {
                    base.TextBox1.Enter -= TextBox1_Enter;
                    base.TextBox1.KeyPress -= TextBox1_KeyPress;
                    base.TextBox1.TextChanged -= TextBox1_TextChanged;
                }

                base.TextBox1 = value;
                if ((base.TextBox1 != null))
                {
                    base.TextBox1.Enter += TextBox1_Enter;
                    base.TextBox1.KeyPress += TextBox1_KeyPress;
                    base.TextBox1.TextChanged += TextBox1_TextChanged;
                }
            }
        }

        #region Constructeurs

        public VSPhoneTextBox()
        {
            // gestion des champs téléphone
            RbtnEnabled = false;
            MaxLength = 25;
            RightButtonClick += VSPhoneTextBox_rightButtonClick;
        }

        ~VSPhoneTextBox()
        {
        }

        #endregion

        #region Propriétés

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static string Txt_Indicatifs
        {
            get
            {
                return _Txt_Indicatifs;
            }

            set
            {
                _Txt_Indicatifs = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataTable CountryTable
        {
            get
            {
                return _dt_Pays;
            }

            // Setting the table also enables or disables the country button. A null table makes
            // the box accept text without formatting.
            set
            {
                _dt_Pays = value;
                if ((value == null))
                {
                    // la phonetextbox sera sélectionable mais sans liste de pays
                    _table_Pays_Chargee = false;
                    RbtnEnabled = false;
                }
                else
                {
                    // la phonetextbox sera sélectionable avec la liste des pays
                    _table_Pays_Chargee = true;
                    RbtnEnabled = true;
                }
            }
        }

        /// <summary>
        /// Code pays par défaut
        /// </summary>
        /// <returns>Code pays par défaut</returns>
        [Category("Box"), DefaultValue("FR"), Description("Code pays par défaut si le champ est vide.")]
        public string DefaultCountryCode
        {
            get
            {
                return _Cod_Pays_Defaut;
            }

            set
            {
                // A null or empty value falls back to "FR". The country is reloaded immediately,
                // which does nothing until a table is set.
                if (string.IsNullOrEmpty(value))
                {
                    _Cod_Pays_Defaut = "FR";
                }
                else
                {
                    _Cod_Pays_Defaut = value;
                }

                f_Charger_Pays_ParCode(_Cod_Pays_Defaut);
            }
        }

        #endregion

        #region Procedures & Fonctions privées

        private void f_Afficher_PopUp_Liste()
        {
            if (!_table_Pays_Chargee)
                return;

            Form frm_Popup;
            ListBox Liste;
            int Liste_Item;
            DataView view = new DataView(_dt_Pays);
            view.Sort = "lib_pays";

            Liste = new ListBox();
            Liste.Dock = DockStyle.Fill;
            Liste.BorderStyle = BorderStyle.None;
            Liste.BackColor = Color.LightYellow;
            // Pre-selects the first row whose code matches the current one, and only when the box
            // already holds text.
            foreach (DataRowView r in view) {
                Liste_Item = Liste.Items.Add(r.Row["lib_pays"].ToString() + " (" + r.Row["indicatif"].ToString() + ")");
                // pre positionner le résultat sur le pays courant
                if (Liste.SelectedIndex == -1 && !string.IsNullOrEmpty(_BoxText) && !string.IsNullOrEmpty(_Indicatif) && r.Row["indicatif"].ToString() == _Indicatif) {
                    Liste.SelectedIndex = Liste_Item;
                }
            }

            Liste.DoubleClick += Liste_DoubleClick;
            _frm_Popup = new Form();
            frm_Popup = _frm_Popup;
            frm_Popup.Text = _Txt_Indicatifs;
            frm_Popup.ShowInTaskbar = false;
            frm_Popup.StartPosition = FormStartPosition.Manual;
            frm_Popup.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            // KeyPreview lets the form see Escape, Return and Space pressed in the list, and
            // Liste_KeyDown is attached to the form.
            frm_Popup.KeyPreview = true;
            frm_Popup.BackColor = Color.LightYellow;
            frm_Popup.Controls.Add(Liste);
            frm_Popup.ClientSize = new Size(199, 155);
            // Fixes the size of the tool window; Size here includes the border computed from
            // ClientSize.
            frm_Popup.MaximumSize = frm_Popup.Size;
            frm_Popup.Location = Get_RightPopUp_Location(frm_Popup.Size);
            _frm_Popup.KeyDown += Liste_KeyDown;

            // si selection d'un pays
            if (frm_Popup.ShowDialog() == DialogResult.OK && Liste.SelectedIndex > -1) {
                // Loading the country before inserting the code is required, since
                // f_Inserer_Indicatif reads the _Indicatif field.
                f_Charger_Pays_ParCode(view[Liste.SelectedIndex].Row["cod_pays"].ToString());
                f_Inserer_Indicatif();
                // le textbox n'a pas le focus
                if (_BoxText.Length > 0)
                    Validate();
                TextBox1.Focus();
                TextBox1.SelectionStart = TextBox1.Text.Length;
                TextBox1.SelectionLength = 0;
            }

            Liste.Dispose();
            frm_Popup.Dispose();
        }

        // souris
        private void Liste_DoubleClick(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, and ShowDialog returns that value.
            _frm_Popup.DialogResult = DialogResult.OK;
        }

        // clavier
        private void Liste_KeyDown(object sender, KeyEventArgs e)
        {
            // ESC
            if (e.KeyCode == Keys.Escape) {
                _frm_Popup.DialogResult = DialogResult.Cancel;
            } else if (e.KeyCode == Keys.Return | e.KeyCode == Keys.Space) {
                _frm_Popup.DialogResult = DialogResult.OK;
            }
        }

        private void f_Raz_Pays()
        {
            // Zero bounds mean "no length check" in f_Afficher_Valeur.
            _Cod_Pays = "";
            _Indicatif = "";
            _Masque = "";
            _nb_digits_min = 0;
            _nb_digits_max = 0;
        }

        private void f_Charger_Pays_ParCode(string p_cod_pays)
        {
            DataRow r;

            // elements intialisés
            f_Raz_Pays();

            if (!_table_Pays_Chargee || string.IsNullOrEmpty(p_cod_pays))
                return;

            // recherche
            r = _dt_Pays.Rows.Find(p_cod_pays);
            if (r != null) {
                _Cod_Pays = p_cod_pays;
                _Indicatif = r["indicatif"].ToString();
                _Masque = r["masque"].ToString();
                _nb_digits_min = (int)r["nb_digits_min"];
                _nb_digits_max = (int)r["nb_digits_max"];
            }
        }

        /// <summary>
        /// Rows are scanned in table order. The first matching row that has a mask stops the scan;
        /// otherwise the last matching row's values remain. Fields are reset first, so no match
        /// leaves no country loaded.
        /// </summary>
        private bool f_Charger_Pays_ParIndicatif(string p_indicatif)
        {
            bool _resultat = false;

            // elements intialisés
            f_Raz_Pays();

            if (!_table_Pays_Chargee || string.IsNullOrEmpty(p_indicatif))
                return false;

            // recherche
            foreach (DataRow r in _dt_Pays.Rows) {
                // si le code pays correspond trouvé ! 
                if (r["indicatif"].ToString() == p_indicatif) {
                    _Cod_Pays = r["cod_pays"].ToString();
                    _Indicatif = r["indicatif"].ToString();
                    _Masque = r["masque"].ToString();
                    _nb_digits_min = (int)r["nb_digits_min"];
                    _nb_digits_max = (int)r["nb_digits_max"];
                    _resultat = true;
                    if (!string.IsNullOrEmpty(_Masque)) {
                        // avec un masque !!!
                        break;
                    }
                }
            }

            return _resultat;
        }

        /// <summary>
        /// Splits raw text into dialling code, number and extension. It returns false when the text
        /// is empty, is only "+" or "00", or has no leading '+' and does not start with the current
        /// country's code. Side effect: each f_Charger_Pays_ParIndicatif call resets and reloads
        /// the current country fields, so after a failed lookup the country is left cleared.
        /// </summary>
        private bool f_Separer_Indicatif_Numero(string p_Texte, ref string p_Indicatif, ref string p_Numero, ref string p_Poste)
        {
            string _Numero_Travail = "";
            int s;
            int iNbDigits;

            // init p_Retour
            p_Indicatif = "";
            p_Numero = "";
            p_Poste = "";

            // supprimer espaces superflux
            p_Texte = p_Texte.Trim();
            if (string.IsNullOrEmpty(p_Texte))
                return false;

            // separation du poste telephonique
            s = p_Texte.LastIndexOf('/');
            // A trailing '/' means no extension, so it is just removed. Otherwise only the digits
            // after the last '/' form the extension.
            if (s == p_Texte.Length - 1) {
                // il ne doit pas avoir meme de poste si la chaine termine par '/'
                p_Texte = p_Texte.Substring(0, s).Trim();
            } else if (s > -1) {
                for (int i = s + 1, loopTo = p_Texte.Length - 1; i <= loopTo; i++) {
                    // recuperation du poste
                    if (char.IsDigit(p_Texte[i]))
                        p_Poste = p_Poste + p_Texte[i].ToString();
                }
                p_Texte = p_Texte.Substring(0, s).Trim();
            }

            // un numero de tel ne doit pas etre que + ou que 00
            if (p_Texte == "+" || p_Texte == "00")
                return false;

            // separation de l'indicatif et du numero
            // remplacement des '(' accollé en "+"
            if (p_Texte.StartsWith("(") && !p_Texte.StartsWith("(0)") && p_Texte.Length > 1) {
                p_Texte = "+" + p_Texte.Substring(1);
            }
            // les 2 premiers '00' sont des '+'
            if (p_Texte.StartsWith("00") && p_Texte.Length > 3) {
                if (char.IsDigit(p_Texte[2])) {
                    // le 3ème caractere doit etre un chiffre [0..9]
                    p_Texte = "+" + p_Texte.Substring(2);
                } else {
                    // le 4ème caractere doit etre un chiffre [0..9]
                    p_Texte = "+" + p_Texte.Substring(3);
                }
            }

            iNbDigits = 0;
            _Numero_Travail = "";
            // Keeps digits and '+'. A separator after more than three digits is copied as typed.
            // The first separator seen with three digits or fewer becomes the single space that
            // later splits code from number, and the rest of the text is appended unchanged.
            // Example: "+33 6 12" gives "+33 6 12"; "+33-6-12" gives "+33 6-12".
            for (int i = 0, loopTo1 = p_Texte.Length - 1; i <= loopTo1; i++) {
                if (char.IsDigit(p_Texte[i])) {
                    _Numero_Travail += p_Texte[i].ToString();
                    iNbDigits += 1;
                } else if (p_Texte[i].ToString() == "+") {
                    _Numero_Travail += p_Texte[i].ToString();
                } else if (i > 0) {
                    if (iNbDigits > 3) {
                        // un numero de tel doit au moins avoir 3 chiffres
                        _Numero_Travail += p_Texte[i].ToString();
                    } else {
                        // sinon on ajoute un espace de sep
                        _Numero_Travail += " ";
                        // et on ajoute la suite de la chaine
                        if (i + 1 >= p_Texte.Length)
                            break;
                        _Numero_Travail += p_Texte.Substring(i + 1);
                        break;
                    }
                }
            }

            if (_Numero_Travail.StartsWith("+")) {
                // sauter le '+'
                _Numero_Travail = _Numero_Travail.Substring(1).TrimStart();
            } else {
                // pas de + devant le numero !!!

                // si l'indicatif est le meme que le pays courant ...
                if (_Indicatif.Length > 0 && _Numero_Travail.StartsWith(_Indicatif)) {
                    // indicatif = 33, Numero = 6602030405
                    p_Indicatif = _Indicatif;
                    // Without '+', the text is accepted only when it starts with the current code.
                    // The result is still false, so the caller falls back to the default country.
                    p_Numero = _Numero_Travail.Substring(_Indicatif.Length);
                    return true;
                } else {
                    // indicatif = ""
                    p_Indicatif = "";
                    p_Numero = _Numero_Travail;
                }
                return false;
            }

            // separer le pays et le numero de tel
            s = _Numero_Travail.IndexOf(" ");
            if (s > -1) {
                p_Indicatif = _Numero_Travail.Substring(0, s);
                p_Numero = _Numero_Travail.Substring(s).TrimStart();
                // s'il existe ...
                if (!f_Charger_Pays_ParIndicatif(p_Indicatif)) {
                    // cas particulier
                    // 1er chiffre = indicatif du pays
                    if (p_Indicatif.Length > 1 && f_Charger_Pays_ParIndicatif(p_Indicatif.Substring(0, 1))) {
                        // correction
                        p_Numero = p_Indicatif.Substring(1) + p_Numero;
                        p_Indicatif = p_Indicatif.Substring(0, 1);
                    }
                    // 2 premiers chiffres = indicatif pays
                    else if (p_Indicatif.Length > 2 && f_Charger_Pays_ParIndicatif(p_Indicatif.Substring(0, 2))) {
                        // correction
                        p_Numero = p_Indicatif.Substring(2) + p_Numero;
                        p_Indicatif = p_Indicatif.Substring(0, 2);
                    }
                    // 3 premiers chiffres = indicatif pays
                    else if (p_Indicatif.Length > 3 && f_Charger_Pays_ParIndicatif(p_Indicatif.Substring(0, 3))) {
                        // correction
                        p_Numero = p_Indicatif.Substring(3) + p_Numero;
                        p_Indicatif = p_Indicatif.Substring(0, 3);
                    } else {
                        // ininitalisation
                        p_Indicatif = "";
                        p_Numero = _Numero_Travail;
                    }
                }
            }

            // identifier le pays avec l indicatif si ce n'est pas 
            // juste le numero de tel !
            else if (_Numero_Travail.Length < 5) {
                p_Indicatif = _Numero_Travail;
                p_Numero = "";
            } else if (f_Charger_Pays_ParIndicatif(_Numero_Travail.Substring(0, 1))) {
                p_Indicatif = _Numero_Travail.Substring(0, 1);
                p_Numero = _Numero_Travail.Substring(1);
            } else if (f_Charger_Pays_ParIndicatif(_Numero_Travail.Substring(0, 2))) {
                p_Indicatif = _Numero_Travail.Substring(0, 2);
                p_Numero = _Numero_Travail.Substring(2);
            } else if (f_Charger_Pays_ParIndicatif(_Numero_Travail.Substring(0, 3))) {
                p_Indicatif = _Numero_Travail.Substring(0, 3);
                p_Numero = _Numero_Travail.Substring(3);
            } else {
                // ininitalisation
                p_Indicatif = "";
                p_Numero = _Numero_Travail;
            }

            return true;
        }

        private void f_Inserer_Indicatif()
        {
            string _Indicatif_Travail = "";
            string _Numero_Travail = "";
            string _Poste_Travail = "";
            string _Texte = "";
            if (_BoxText == null)
                return;

            // Champ renseigné
            if (_Indicatif.Length > 0 && _Indicatif != "0") {
                string _Cod_Pays_Choisi = _Cod_Pays;
                f_Separer_Indicatif_Numero(_BoxText, ref _Indicatif_Travail, ref _Numero_Travail, ref _Poste_Travail);
                // le decoupage recharge le pays du texte : remettre le pays choisi
                f_Charger_Pays_ParCode(_Cod_Pays_Choisi);
                // The text is rewritten only when its code differs from the selected country's.
                // The old code is replaced and the number and extension are kept.
                if ((_Indicatif_Travail ?? "") != (_Indicatif ?? "")) {
                    _Texte = "+" + _Indicatif + " " + _Numero_Travail;
                    // Here the cut comes before the extension is appended, so the result can
                    // exceed MaxLength by the extension's length.
                    if (_Texte.Length > MaxLength)
                        _Texte = _Texte.Remove(MaxLength);
                    if (_Poste_Travail.Length > 0)
                        _Texte = _Texte + "/" + _Poste_Travail;
                    TextBox1.Text = _Texte;
                }
            }
        }
        #endregion

        #region Override
        // rafraichissement de l affichage
        protected override void f_Afficher_Valeur()
        {
            string _Texte = "";
            string _Indicatif = "";
            string _Numero = "";
            string _Poste = "";
            string _NumeroComplet = "";
            // Re-entry guard. Assigning BoxText below may lead back here, and this flag stops the
            // nested call. Every return path must clear it again, and an exception would leave it
            // set, which blocks all later formatting.
            if (_f_Afficher_Valeur_s_formattage_en_cours)
                return;

            _f_Afficher_Valeur_s_formattage_en_cours = true;
            // An empty value clears the display and resets the colour without looking up a
            // country.
            if (string.IsNullOrEmpty(_BoxText)) {
                TextBox1.Text = "";
                BoxForeColor = Color.Black;
                _f_Afficher_Valeur_s_formattage_en_cours = false;
                return;
            }

            // si la table des pays n'est pas chargée — accepter tel quel
            if (!_table_Pays_Chargee) {
                TextBox1.Text = _BoxText;
                BoxForeColor = Color.Black;
                _f_Afficher_Valeur_s_formattage_en_cours = false;
                return;
            }

            // separer l indicatif du numero
            if (!f_Separer_Indicatif_Numero(_BoxText, ref _Indicatif, ref _Numero, ref _Poste)) {
                // telephone invalide
                if ((_Cod_Pays ?? "") != (_Cod_Pays_Defaut ?? ""))
                    f_Charger_Pays_ParCode(_Cod_Pays_Defaut);
                // The local _Indicatif hides the field, so this._Indicatif is needed to read the
                // default country's code loaded just above.
                _Indicatif = this._Indicatif;
            }
            // maj indicatif pour le bon pays si il a bougé.
            else if (_Indicatif.Length > 0) {
                if ((_Indicatif ?? "") != (this._Indicatif ?? ""))
                    // que l indicatif
                    f_Charger_Pays_ParIndicatif(_Indicatif);
            }

            // si pas de numero
            if (string.IsNullOrEmpty(_Numero)) {
                TextBox1.Text = "";
                BoxText = "";
                BoxForeColor = Color.Black;
                _f_Afficher_Valeur_s_formattage_en_cours = false;
                return;
            }

            // si pas de masque affichage par defaut
            if (string.IsNullOrEmpty(_Masque)) {
                if (!string.IsNullOrEmpty(_Indicatif))
                    _Texte = "+" + _Indicatif + " ";
                bool parenthese = false;
                for (int i = 0, loopTo = _Numero.Length - 1; i <= loopTo; i++) {
                    if (Char.IsDigit(_Numero[i]) || _Numero[i].ToString() == " " || _Numero[i].ToString() == "-") {
                        _Texte = _Texte + _Numero[i].ToString();
                    } else if (_Numero[i].ToString() == "(" & i == 0) {
                        _Texte = _Texte + _Numero[i].ToString();
                        parenthese = true;
                    } else if (_Numero[i].ToString() == ")" & parenthese) {
                        _Texte = _Texte + _Numero[i].ToString();
                        parenthese = false;
                    }
                }

                if (_Poste.Length > 0)
                    _Texte = _Texte + "/" + _Poste;
                TextBox1.Text = _Texte;
                BoxForeColor = Color.Black;
                _f_Afficher_Valeur_s_formattage_en_cours = false;
                return;
            }

            // si un masque existe on formatte le n° de tel avec le masque
            if (!string.IsNullOrEmpty(_Indicatif))
                _Texte = "+" + _Indicatif + " ";

            // 1ere mise en forme du numero avec ce qu'il reste des chiffres
            for (int i = 0, loopTo1 = _Numero.Length - 1; i <= loopTo1; i++) {
                if (Char.IsDigit(_Numero[i])) {
                    _NumeroComplet = _NumeroComplet + _Numero[i].ToString();
                }
            }

            // masque "(0)" : le 0 de tete est affiche entre parentheses
            if (_Masque.Trim() == "(0)") {
                if (_Numero.StartsWith("(0)")) {
                    _Numero = _Numero.Substring(3).Trim();
                } else if (_Numero.StartsWith("0")) {
                    _Numero = _Numero.Substring(1).Trim();
                }

                _Texte += "(0)";
                for (int i = 0, loopTo2 = _Numero.Length - 1; i <= loopTo2; i++) {
                    if (Char.IsDigit(_Numero[i]) || _Numero[i].ToString() == " " || _Numero[i].ToString() == "-") {
                        _Texte = _Texte + _Numero[i].ToString();
                    }
                }
            }
            // traitement avec masque quelconque
            // retailler si le format est inferieur au masque
            else {
                int o = -1;
                int l = _NumeroComplet.Length;
                int p;
                {
                    int loopTo3 = _Masque.Length - 1;
                    p = 0;
                    for (; p <= loopTo3; p++) {
                        // '#' takes the next digit of the number. A digit in the mask is written
                        // as is and consumes the next number digit only if it matches. Any other
                        // character is copied. Example: mask "# ## ## ## ##" with 612345678 gives
                        // "6 12 34 56 78". With fewer digits, the mask's remaining literal
                        // characters are still written.
                        if (_Masque[p].ToString() == "#") {
                            // Si il reste des chiffres dans le numero - autrement passer à la suite
                            if (o < l - 1) {
                                o = o + 1;
                                _Texte = _Texte + _NumeroComplet[o].ToString();
                            }
                        } else if (char.IsDigit(_Masque[p])) {
                            if (o < l - 1 && _NumeroComplet[o + 1] == _Masque[p])
                                o = o + 1;
                            _Texte = _Texte + _Masque[p].ToString();
                        } else {
                            _Texte = _Texte + _Masque[p].ToString();
                        }
                    }
                }

                // Digits beyond the mask are not dropped; they are appended after one space.
                if (o < l - 1)
                    // il reste des chiffres à traiter " d'ou l'espace
                    _Texte = _Texte + " " + _NumeroComplet.Substring(o + 1);
            }

            // affichage du poste aussi
            if (_Poste.Length > 0)
                _Texte = _Texte + "/" + _Poste;

            // si le n° de tel n'est pas conforme au pays .... en rouge
            if ((_nb_digits_min == 0 || _NumeroComplet.Length >= _nb_digits_min) && (_nb_digits_max == 0 || _NumeroComplet.Length <= _nb_digits_max)) {
                BoxForeColor = Color.Black;
            } else {
                BoxForeColor = Color.Red;
            }

            // limitation de la longeur.
            if (_Texte.Length > MaxLength)
                _Texte = _Texte.Remove(MaxLength);

            TextBox1.Text = _Texte;
            BoxText = _Texte;
            _f_Afficher_Valeur_s_formattage_en_cours = false;
        }
        #endregion

        /// <summary>
        /// Charger la table Liste des pays. Renvoi "null" si erreur.
        /// </summary>
        /// <param name="p_Path">Chemin d'accès au fichier XML de la liste des pays</param>
        /// <returns>Returns the loaded data table
        /// </returns>
        public static DataTable LoadCountryTable(string p_Path)
        {
            DataTable result;
            DataTable dtPays;

            // definition de la table pour liste des pays

            dtPays = new DataTable("dtListePays");
            dtPays.Columns.Add("cod_pays", typeof(string));
            dtPays.Columns.Add("lib_pays", typeof(string));
            dtPays.Columns.Add("indicatif", typeof(string));
            dtPays.Columns.Add("masque", typeof(string));
            dtPays.Columns.Add("nb_digits_min", typeof(int));
            dtPays.Columns.Add("nb_digits_max", typeof(int));
            // The primary key on cod_pays is what makes Rows.Find work and rejects duplicate
            // country codes while reading.
            dtPays.PrimaryKey = new DataColumn[] { dtPays.Columns[0] };

            // Returns null when the file is missing or ReadXml throws, for example on a malformed
            // file or a duplicate key. Callers must check for this.
            if (File.Exists(p_Path)) {
                try {
                    dtPays.ReadXml(p_Path);
                    result = dtPays;
                } catch {
                    result = null;
                }
            } else // Liste des pays non trouvée !
            {
                return null;
            }

            return result;
        }

        #region Methodes publiques
        /// <summary>
        /// Permet de formatter le contenu de la VSPhoneTextBox
        /// </summary>
        public void Format()
        {
            f_Afficher_Valeur();
        }

        // Insere l'indicatif du pays a l'entree si le champ est vide.
        protected override void TextBox1_Enter(object sender, EventArgs e)
        {
            // Toujours mettre l'indicatif si contenu n'est pas rensigné !
            if (_table_Pays_Chargee && _BoxText != null && _BoxText.Trim().Length == 0) {
                f_Inserer_Indicatif();
                TextBox1.SelectionStart = TextBox1.Text.Length;
                TextBox1.SelectionLength = 0;
            }
            base.TextBox1_Enter(sender, e);
        }

        // autorise seulement la saisie des chiffres et separateurs
        protected override void TextBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Filters keystrokes only. Pasted text can still contain other characters, which the
            // parser drops or treats as separators.
            if (!(Char.IsDigit(e.KeyChar) || e.KeyChar == ' ' | e.KeyChar == '(' | e.KeyChar == ')' | e.KeyChar == '+' | e.KeyChar == '.' | e.KeyChar == '-' | e.KeyChar == '/' | Char.IsControl(e.KeyChar))) {
                e.Handled = true;
            } else {
                base.TextBox1_KeyPress(sender, e);
            }
        }

        /// <summary>
        /// Left empty on purpose so that no parsing or formatting happens on each keystroke.
        /// Formatting runs through f_Afficher_Valeur or Format instead.
        /// </summary>
        protected override void TextBox1_TextChanged(object sender, EventArgs e)
        {
            // pour eviter de tout parser a chaque frappe!
        }

        #endregion

        private void VSPhoneTextBox_rightButtonClick(object sender, System.EventArgs e)
        {
            // The current text is validated first, so the pre-selection in the popup reflects what
            // was typed.
            Validate();
            f_Afficher_PopUp_Liste();
        }
    }
}
