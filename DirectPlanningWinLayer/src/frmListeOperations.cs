using System.Data;
using System.Linq;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Liste des opérations (ACTIVITE de dsActivite), ou de celles d'une machine (Filtre_Machine) ;
    /// chacune s'ouvre dans frmDetailOperation, qui rend compatible avec la machine une opération
    /// créée depuis elle.
    /// </summary>
    public class frmListeOperations : frmAdvListeRoot
    {
        public frmListeOperations(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
            _dsSource = _oPlanning.dsActivite;
            _strMapping = _oPlanning.dsActivite.ACTIVITE.TableName;
            _NomColonneCode = "COD_ACTIVITE";
            _strTri = "COD_ACTIVITE";
            _ColumnIdx_Couleur = 2;
            _strNomClairTable = _oLocal.GetText(Asy.Id_Res, "_#1328", "Opérations");
            ClientSize = new System.Drawing.Size(634, 612);
        }

        /// <summary>Machine dont seules les opérations compatibles sont listées ; vide : toutes.</summary>
        public string Filtre_Machine { get; set; } = string.Empty;

        /// <summary>Vrai quand une opération a été créée, modifiée ou supprimée : le planning est à redessiner.</summary>
        public bool Actualise_Planning { get; private set; }

        public bool Formulaire_Configurer()
        {
            return Formulaire_Configurer(eModeSaisie.Modification);
        }

        public override bool Formulaire_Configurer(eModeSaisie p_Mode)
        {
            return Formulaire_Configurer(p_Mode, string.Empty);
        }

        /// <summary>Liste dans le mode p_Mode, placée sur l'opération p_Code quand elle est donnée.</summary>
        public bool Formulaire_Configurer(eModeSaisie p_Mode, string p_Code)
        {
            _strFiltrePermanent = string.IsNullOrWhiteSpace(Filtre_Machine) ? string.Empty : f_Filtre_Machine();
            if (!Formulaire_Initialiser() || !base.Formulaire_Configurer(p_Mode))
                return false;
            if (!string.IsNullOrEmpty(p_Code))
                Formulaire_Raffraichir_Liste(p_Code);
            return true;
        }

        /// <summary>Filtre des opérations liées à la machine par une de leurs familles de ressources (1=2 sans aucune).</summary>
        private string f_Filtre_Machine()
        {
            var w_Codes = _oPlanning.dsActiviteRessource.ACTIVITE_RESSOURCE.Select("COD_RESSOURCE = " + SqlTools.PrepareString(Filtre_Machine, true))
                .Select(r => _oPlanning.dsActivite_Famille_Ressource.ACTIVITE_FAMILLE_RESSOURCE.Rows.Find(r["ID_ACTIVITE_FAMILLE_RESSOURCE"]))
                .Where(f => f != null).Select(f => SqlTools.PrepareString((string)f["COD_ACTIVITE"], true)).Distinct().ToList();
            return w_Codes.Count == 0 ? "1=2" : "COD_ACTIVITE IN (" + string.Join(",", w_Codes) + ")";
        }

        protected override bool Formulaire_Generer_ListeChamp()
        {
            if (!base.Formulaire_Generer_ListeChamp())
                return false;
            Montrer_Colonne("COD_ACTIVITE", _oLocal.GetText(Asy.Id_Res, "_#1743", "Code opération"), 100, 0);
            Montrer_Colonne("LIB_ACTIVITE", _oLocal.GetText(Asy.Id_Res, "_#1744", "Libellé opération"), 0, 1);
            Montrer_Colonne("COULEUR", _oLocal.GetText(Asy.Id_Res, "_#1560", "Couleur"), 50, 2);
            _tabListeColonnes.Find("COULEUR").blnValeurVisible = false;
            return true;
        }

        protected override void Action_Nouveau()
        {
            f_Ouvrir(eModeSaisie.Ajout, null);
        }

        protected override void Action_Modifier(bool p_Dupliquer, object p_Code)
        {
            f_Ouvrir(p_Dupliquer ? eModeSaisie.Duplication : _blnModeConsultation ? eModeSaisie.Consultation : eModeSaisie.Modification, p_Code);
        }

        protected override void Action_Supprimer(object p_Code)
        {
            base.Action_Supprimer(p_Code);
            Actualise_Planning |= _blnSuppression;
        }

        /// <summary>Fiche de l'opération ; créée depuis une machine, elle en prend l'unité d'œuvre et lui devient compatible.</summary>
        private void f_Ouvrir(eModeSaisie p_Mode, object p_Code)
        {
            using (var w_frm = new frmDetailOperation(_oBag, _oPlanning, this, new CalreVo.Kernel.claPaletteDP()))
            {
                claAppGestionRessource w_oRessource = null;
                if (!string.IsNullOrWhiteSpace(Filtre_Machine) && claAppGestionRessource.Factory(_oPlanning, Filtre_Machine, ref w_oRessource, true))
                {
                    w_frm.Ressource = w_oRessource;
                    w_frm.Unite_Oeuvre = w_oRessource.Enregistrement.COD_UNITE_OEUVRE;
                }
                if (w_frm.Formulaire_Configurer(p_Mode, p_Code) && w_frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    Actualise_Planning = true;
            }
        }
    }
}
