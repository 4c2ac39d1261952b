using System.Windows.Forms;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Socle des pages d'une configuration (frmAdvConfigRoot) : la page est initialisée et traduite
    /// (Controle_Initialiser, Controle_Localiser), charge ses valeurs (Controle_Charger), les contrôle
    /// (Controle_Valider) et les écrit (Controle_Sauvegarder) ; Controle_Annuler recharge les valeurs.
    /// </summary>
    public class ctlConfigBase : UserControl
    {
        private readonly claBag _oBag;
        private ClaAppPlanning _oPlanning;
        protected string _strCode_Localisation = string.Empty;
        protected string _strTitre = string.Empty;
        protected frmAdvConfigRoot _frmFormConteneur;

        public delegate void ConfirmationEventHandler(EventConfigConfirmation e);

        /// <summary>La page demande une confirmation à sa fenêtre, qui met Cancel à true pour refuser.</summary>
        public event ConfirmationEventHandler Confirmation;

        public ctlConfigBase()
        {
        }

        public ctlConfigBase(claBag p_oBag)
        {
            _oBag = p_oBag;
        }

        public claBag Bag
        {
            get { return _oBag; }
        }

        /// <summary>Titre de la page, traduit par Controle_Localiser.</summary>
        public string Titre
        {
            get { return _strTitre; }
        }

        /// <summary>Page montrée en consultation : rien n'y est modifiable.</summary>
        public bool ReadOnly { get; set; }

        /// <summary>Vrai quand un changement de la page demande de purger l'historique du planning.</summary>
        public virtual bool SuppressionImportante => false;

        protected void f_Confirmation(EventConfigConfirmation e)
        {
            Confirmation?.Invoke(e);
        }

        /// <summary>Fenêtre de configuration qui montre la page.</summary>
        public frmAdvConfigRoot Formulaire_Conteneur
        {
            get { return _frmFormConteneur; }
            set { _frmFormConteneur = value; }
        }

        /// <summary>Prépare la page ; les pages filles y posent leur titre et leurs listes, puis la page est traduite.</summary>
        public virtual void Controle_Initialiser()
        {
            Controle_Localiser();
        }

        /// <summary>Titre traduit d'après son code.</summary>
        protected virtual void Controle_Localiser()
        {
            if (_oBag != null && _strCode_Localisation.Length > 0)
                _strTitre = _oBag.Local.GetText(Asy.Id_Res, _strCode_Localisation, _strTitre);
        }

        /// <summary>Valeurs de la page d'après le planning p_oPlanning (que la page garde).</summary>
        public virtual bool Controle_Charger(ClaAppPlanning p_oPlanning)
        {
            _oPlanning = p_oPlanning;
            return true;
        }

        /// <summary>Chaque zone de la page valide sa saisie.</summary>
        public virtual bool Controle_Valider(ClaAppPlanning p_oPlanning)
        {
            return ValidateChildren();
        }

        /// <summary>Les valeurs de la page sont écrites ; le planning p_oPlanning devient celui de la page.</summary>
        public virtual bool Controle_Sauvegarder(ClaAppPlanning p_oPlanning)
        {
            _oPlanning = p_oPlanning;
            return true;
        }

        /// <summary>La saisie est oubliée : la page recharge ses valeurs.</summary>
        public virtual bool Controle_Annuler()
        {
            return Controle_Charger(_oPlanning);
        }

        /// <summary>La page relit ses valeurs.</summary>
        public virtual bool Controle_Actualiser()
        {
            return Controle_Charger(_oPlanning);
        }
    }
}
