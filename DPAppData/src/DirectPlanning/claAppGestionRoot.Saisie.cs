using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalreVo.Kernel;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>
    /// Saisie d'un enregistrement par une classe de gestion : chargé par son code (Charger) ou créé
    /// (Ajouter, Dupliquer), contrôlé (Valider) puis écrit dans la table (Enregistrer) ou remis dans
    /// son état de départ (Annuler). Les messages passent par les évènements Message et Message_Court
    /// quand Active_Evenement_Message est vrai ; le dernier reste lisible dans Dernier_Message.
    /// </summary>
    public abstract partial class claAppGestionRoot
    {
        public delegate void MessageEventHandler(string p_strMessage, string p_strTitre, MessageBoxButtons p_Boutons, MessageBoxOptions p_Options, MessageBoxDefaultButton p_BouttonDefaut, MessageBoxIcon p_Icon, AppGestionArg p_Args);
        public delegate void Message_CourtEventHandler(string p_strMessage, string p_strTitre, MessageBoxButtons p_Boutons, MessageBoxIcon p_Icon, AppGestionArg p_Args);

        public event MessageEventHandler Message;
        public event Message_CourtEventHandler Message_Court;

        /// <summary>Identifiant des textes de DPAppData pour ClaLocalisation (MainType les enregistre sous 1).</summary>
        protected const int ID_RES = 1;

        /// <summary>Colonne du code de l'enregistrement : la première de la clé de sa table.</summary>
        protected virtual string NomChampCode => Table.PrimaryKey[0].ColumnName;

        /// <summary>Colonne du libellé, obligatoire à la validation ; null quand il n'y en a pas.</summary>
        protected virtual string NomChampLibelle => null;

        /// <summary>Colonne de la couleur (ARGB) ; null quand l'enregistrement n'en a pas.</summary>
        protected virtual string NomChampCouleur => null;

        /// <summary>Nom de l'élément dans les messages (« l'unité d'œuvre »...) ; par défaut, sa table.</summary>
        protected virtual string NomElement => Table.TableName;

        /// <summary>Vrai pour un enregistrement créé par Ajouter ou Dupliquer et pas encore écrit dans sa table.</summary>
        public bool EstNouveau => _Enregistrement != null && _Enregistrement.RowState == DataRowState.Detached;

        /// <summary>Vrai quand une valeur de l'enregistrement diffère de celle du chargement.</summary>
        public virtual bool EstModifie
        {
            get
            {
                if (_Enregistrement == null || _ValeursInitiales == null)
                    return false;
                object[] w_Valeurs = _Enregistrement.ItemArray;
                return !w_Valeurs.SequenceEqual(_ValeursInitiales);
            }
        }

        public bool Active_Evenement_Message { get; set; } = true;

        public string Dernier_Message { get; protected set; } = string.Empty;

        /// <summary>Charge l'enregistrement de code p_Code (ou de clé p_Code, object[]) ; faux (et message) quand il n'existe pas.</summary>
        public virtual bool Charger(object p_Code)
        {
            Decharger();
            if (p_Code != null && Charger_Cle(p_Code as object[] ?? new[] { p_Code }))
                return true;
            Signaler(Texte("%1 « %2 » n'existe pas.", NomElement, Convert.ToString(p_Code)), MessageBoxIcon.Exclamation);
            return false;
        }

        /// <summary>Prépare un nouvel enregistrement de code p_strCode, hors de la table jusqu'à Enregistrer.</summary>
        public virtual bool Ajouter(string p_strCode)
        {
            Decharger();
            DataRow w_Row = Table.NewRow();
            if (!string.IsNullOrEmpty(p_strCode))
                w_Row[NomChampCode] = p_strCode;
            if (NomChampCouleur != null)
                w_Row[NomChampCouleur] = Get_Couleur_Suivante().ToArgb();
            Initialiser_Nouveau(w_Row);
            f_Positionner(w_Row);
            return true;
        }

        /// <summary>
        /// Colonne du numéro de la donnée dont l'enregistrement est une valeur, quand sa clé est
        /// (numéro, code) ; null sinon.
        /// </summary>
        protected virtual string NomChampNumero => null;

        private int _NumNouveau;

        /// <summary>Nouvelle valeur de code p_Code de la donnée numéro p_Numero.</summary>
        public bool Ajouter(int p_Numero, string p_Code)
        {
            _NumNouveau = p_Numero;
            return Ajouter(p_Code);
        }

        /// <summary>Nouvelle valeur copiée de la valeur p_Code de la donnée numéro p_Numero.</summary>
        public bool Dupliquer(int p_Numero, string p_Code)
        {
            _NumNouveau = p_Numero;
            return Dupliquer(new object[] { p_Numero, p_Code });
        }

        /// <summary>Valeurs propres à un nouvel enregistrement : le numéro de sa donnée (Ajouter(numéro, code)).</summary>
        protected virtual void Initialiser_Nouveau(DataRow p_Row)
        {
            if (NomChampNumero != null)
                p_Row[NomChampNumero] = Convert.ChangeType(_NumNouveau, Table.Columns[NomChampNumero].DataType);
        }

        /// <summary>Prépare un nouvel enregistrement copié de celui de code p_Code (ou de clé p_Code, object[]), son code vidé.</summary>
        public virtual bool Dupliquer(object p_Code)
        {
            Decharger();
            if (p_Code == null || !Charger_Cle(p_Code as object[] ?? new[] { p_Code }))
            {
                Signaler(Texte("%1 « %2 » n'existe pas.", NomElement, Convert.ToString(p_Code)), MessageBoxIcon.Exclamation);
                return false;
            }
            DataRow w_Source = Enregistrement;
            Code_Dupliquer = Convert.ToString(w_Source[NomChampCode]);
            DataRow w_Row = Table.NewRow();
            w_Row.ItemArray = w_Source.ItemArray;
            w_Row[NomChampCode] = string.Empty;
            if (NomChampCouleur != null)
                w_Row[NomChampCouleur] = Get_Couleur_Suivante().ToArgb();
            Initialiser_Nouveau(w_Row);
            f_Positionner(w_Row);
            return true;
        }

        /// <summary>
        /// Contrôle l'enregistrement : code saisi et unique (p_NumChamp = 1), libellé saisi (p_NumChamp = 2).
        /// Faux avec le message dans Dernier_Message quand un contrôle échoue.
        /// </summary>
        public virtual bool Valider(ref int p_NumChamp)
        {
            if (_Enregistrement == null)
                return true;
            string w_strCode = Convert.ToString(_Enregistrement[NomChampCode]).Trim();
            if (w_strCode.Length == 0)
            {
                p_NumChamp = 1;
                return Refuser(Texte("Le code de %1 doit être saisi.", NomElement));
            }
            DataRow w_Existant = Trouver_Code(w_strCode);
            if (w_Existant != null && !ReferenceEquals(w_Existant, _Enregistrement))
            {
                p_NumChamp = 1;
                return Refuser(Texte("Le code « %1 » existe déjà.", w_strCode));
            }
            return Valider_Libelle(ref p_NumChamp);
        }

        /// <summary>L'enregistrement de la table qui porte le code p_strCode (dans la donnée de l'enregistrement), null sans lui.</summary>
        protected virtual DataRow Trouver_Code(string p_strCode)
        {
            if (NomChampNumero != null)
                return Table.Rows.Find(new[] { _Enregistrement[NomChampNumero], p_strCode });
            return Table.Rows.Find(p_strCode);
        }

        /// <summary>Libellé saisi quand l'enregistrement en a un (sinon p_NumChamp = 2).</summary>
        protected bool Valider_Libelle(ref int p_NumChamp)
        {
            if (NomChampLibelle != null && Convert.ToString(_Enregistrement[NomChampLibelle]).Trim().Length == 0)
            {
                p_NumChamp = 2;
                return Refuser(Texte("Le libellé de %1 doit être saisi.", NomElement));
            }
            return true;
        }

        /// <summary>Ecrit l'enregistrement dans sa table ; les valeurs écrites deviennent l'état de départ.</summary>
        public virtual bool Enregistrer()
        {
            if (!EstCharger || !f_Modifiable())
                return false;
            if (EstNouveau)
                Table.Rows.Add(_Enregistrement);
            _ValeursInitiales = _Enregistrement.ItemArray;
            return true;
        }

        /// <summary>Remet l'enregistrement chargé dans son état de départ ; un nouvel enregistrement est oublié.</summary>
        public virtual void Annuler()
        {
            if (_Enregistrement == null)
                return;
            if (EstNouveau)
                Decharger();
            else if (EstModifie)
                _Enregistrement.ItemArray = _ValeursInitiales;
        }

        /// <summary>Supprime l'enregistrement chargé de sa table.</summary>
        public virtual bool Supprimer()
        {
            if (!EstCharger || !f_Modifiable())
                return false;
            if (!EstNouveau)
                _Enregistrement.Delete();
            Decharger();
            return true;
        }

        /// <summary>Couleur de la palette la plus éloignée de celles déjà prises dans la table.</summary>
        public virtual Color Get_Couleur_Suivante()
        {
            claPaletteDP w_Palette = new claPaletteDP();
            if (NomChampCouleur != null)
                foreach (DataRow w_Row in Table.Rows)
                    if (w_Row.RowState != DataRowState.Deleted && !ReferenceEquals(w_Row, _Enregistrement))
                        w_Palette.SelectColor(Convert.ToInt32(w_Row[NomChampCouleur]));
            return w_Palette.GetCouleurEloignee().Color;
        }

        /// <summary>Plus grande valeur de la colonne p_strColonne dans la table, 0 pour une table vide.</summary>
        protected int Maximum(string p_strColonne)
        {
            object w_Max = Table.Compute("MAX(" + p_strColonne + ")", string.Empty);
            return w_Max is DBNull ? 0 : Convert.ToInt32(w_Max);
        }

        /// <summary>Texte de la couche (jeu ID_RES), sans code propre : le texte par défaut et ses paramètres ; « de le » d'un élément nommé au masculin s'y contracte en « du ».</summary>
        protected string Texte(string p_strDefaut, params string[] p_Args)
        {
            return _oBag.Local.GetText(ID_RES, null, p_strDefaut, p_Args).Replace(" de le ", " du ");
        }

        private object[] _ValeursInitiales;

        protected void f_Positionner(DataRow p_Row)
        {
            _Enregistrement = p_Row;
            _ValeursInitiales = p_Row.ItemArray;
        }

        protected bool f_Modifiable()
        {
            if (Lecture_Seule)
                return Refuser(Texte("%1 est en lecture seule.", NomElement));
            return true;
        }

        /// <summary>Garde le message d'un refus, l'affiche quand les messages sont actifs, et rend faux.</summary>
        protected bool Refuser(string p_strMessage)
        {
            Signaler(p_strMessage, MessageBoxIcon.Exclamation);
            return false;
        }

        /// <summary>Garde p_strMessage comme Dernier_Message et le passe à Message_Court quand les messages sont actifs.</summary>
        protected DialogResult Signaler(string p_strMessage, MessageBoxIcon p_Icon, MessageBoxButtons p_Boutons = MessageBoxButtons.OK)
        {
            Dernier_Message = p_strMessage;
            AppGestionArg w_Args = new AppGestionArg();
            if (Active_Evenement_Message)
                Message_Court?.Invoke(p_strMessage, NomElement, p_Boutons, p_Icon, w_Args);
            return w_Args.Retour;
        }
    }
}
