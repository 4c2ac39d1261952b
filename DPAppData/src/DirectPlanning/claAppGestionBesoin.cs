using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>
    /// Gestion d'un besoin en ressources secondaires (table BESOIN) et des ressources secondaires qui le
    /// satisfont, dans leur ordre (table Besoin_Ressource_Secondaire). Les ressources ajoutées, retirées
    /// ou déplacées vont tout de suite dans la table ; Annuler les remet comme au chargement.
    /// </summary>
    public class claAppGestionBesoin : claAppGestionRoot
    {
        /// <summary>Les couples (ressource, rang) du besoin au chargement ou au dernier Enregistrer.</summary>
        private List<Tuple<int, int>> _lstRessourcesInitiales = new List<Tuple<int, int>>();

        public claAppGestionBesoin(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        protected override DataTable Table => _oPlanning.dsRessourceSecondaire.BESOIN;
        protected override string NomChampLibelle => "LIB_BESOIN";
        protected override string NomChampCouleur => "COULEUR";
        protected override string NomElement => Texte("le besoin");

        private dsRessourceSecondaire.Besoin_Ressource_SecondaireDataTable TableRessources => _oPlanning.dsRessourceSecondaire.Besoin_Ressource_Secondaire;

        public int Identifiant => Lire_Champ<int>("ID_BESOIN");
        public string Libelle { get => Lire_Champ<string>("LIB_BESOIN") ?? string.Empty; set => Enregistrement["LIB_BESOIN"] = value; }
        public Color Couleur { get => Color.FromArgb(Lire_Champ<int>("COULEUR")); set => Enregistrement["COULEUR"] = value.ToArgb(); }
        public short Ordre => Lire_Champ<short>("ORDRE_BESOIN");

        /// <summary>
        /// Charge le besoin d'identifiant donné dans p_Besoin, créé si besoin ; avec p_blnRecharger, les
        /// modifications en cours de l'objet sont d'abord abandonnées.
        /// </summary>
        public static bool Factory(ClaAppPlanning p_oPlanning, int p_IdBesoin, ref claAppGestionBesoin p_Besoin, bool p_blnRecharger = false)
        {
            if (p_Besoin == null)
                p_Besoin = new claAppGestionBesoin(p_oPlanning.Bag, p_oPlanning);
            else if (p_blnRecharger)
                p_Besoin.Annuler();
            return p_Besoin.Charger((object)p_IdBesoin);
        }

        /// <summary>Les besoins du planning, chacun chargé, dans leur ordre.</summary>
        public static List<claAppGestionBesoin> getListeBesoins(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            var w_lstBesoins = new List<claAppGestionBesoin>();
            foreach (DataRow w_Row in p_oPlanning.dsRessourceSecondaire.BESOIN.Select(string.Empty, "ORDRE_BESOIN", DataViewRowState.CurrentRows))
            {
                var w_Besoin = new claAppGestionBesoin(p_oBag, p_oPlanning);
                w_Besoin.Charger(w_Row["ID_BESOIN"]);
                w_lstBesoins.Add(w_Besoin);
            }
            return w_lstBesoins;
        }

        public override bool Charger(object p_Code)
        {
            bool w_blnCharge = base.Charger(p_Code);
            _lstRessourcesInitiales = f_Ressources();
            return w_blnCharge;
        }

        /// <summary>Prépare un nouveau besoin, sans ressource ; son identifiant est donné ici.</summary>
        public bool Ajouter()
        {
            if (!base.Ajouter(null))
                return false;
            _lstRessourcesInitiales = f_Ressources();
            return true;
        }

        /// <summary>Un nouveau besoin prend l'identifiant suivant et se place après les autres.</summary>
        protected override void Initialiser_Nouveau(DataRow p_Row)
        {
            p_Row["ID_BESOIN"] = Maximum("ID_BESOIN") + 1;
            p_Row["ORDRE_BESOIN"] = (short)(Maximum("ORDRE_BESOIN") + 1);
        }

        /// <summary>L'identifiant est donné à la création : seul le libellé est contrôlé.</summary>
        public override bool Valider(ref int p_NumChamp)
        {
            return !EstCharger || Valider_Libelle(ref p_NumChamp);
        }

        public override bool EstModifie => base.EstModifie || (EstCharger && !f_Ressources().SequenceEqual(_lstRessourcesInitiales));

        /// <summary>Ecrit le besoin avec son nombre de ressources ; ses ressources deviennent l'état de départ.</summary>
        public override bool Enregistrer()
        {
            if (!EstCharger)
                return false;
            Enregistrement["SUP_NB_RS_AFFECTES"] = f_Lignes_Ressources().Count();
            if (!base.Enregistrer())
                return false;
            _lstRessourcesInitiales = f_Ressources();
            return true;
        }

        /// <summary>Remet les ressources du besoin comme au chargement, puis le besoin lui-même.</summary>
        public override void Annuler()
        {
            if (EstCharger)
            {
                foreach (DataRow w_Row in f_Lignes_Ressources().ToList())
                    w_Row.Delete();
                foreach (Tuple<int, int> w_Ressource in _lstRessourcesInitiales)
                    TableRessources.Rows.Add(Identifiant, w_Ressource.Item1, w_Ressource.Item2);
            }
            base.Annuler();
        }

        /// <summary>Un besoin qu'une tâche porte n'est pas supprimé ; sinon ses ressources partent avec lui.</summary>
        public override bool Supprimer()
        {
            if (EstAffecterMachine())
                return Refuser(Texte("%1 est utilisé par des tâches : il ne peut pas être supprimé.", Libelle));
            if (!f_Modifiable())
                return false;
            foreach (DataRow w_Row in f_Lignes_Ressources().ToList())
                w_Row.Delete();
            return base.Supprimer();
        }

        /// <summary>Vrai quand une tâche (sur sa machine) porte ce besoin.</summary>
        public bool EstAffecterMachine()
        {
            return EstCharger && !EstNouveau
                && _oPlanning.dsTache.TACHE_BESOIN.Select("ID_BESOIN = " + Identifiant, string.Empty, DataViewRowState.CurrentRows).Length > 0;
        }

        /// <summary>Donne au besoin d'identifiant p_IdBesoin la couleur de la palette la plus éloignée de celles des autres.</summary>
        public bool Action_Gestion_Couleur(int p_IdBesoin, eTypeActionCouleur p_TypeAction)
        {
            if (!Charger((object)p_IdBesoin))
                return false;
            Couleur = Get_Couleur_Suivante();
            return Enregistrer();
        }

        #region Ressources secondaires du besoin

        /// <summary>Les ressources secondaires qui satisfont le besoin, dans leur ordre.</summary>
        public List<claAppGestionBesoinRessourceSecondaire> Liste_Ressources_Associees()
        {
            var w_lstRessources = new List<claAppGestionBesoinRessourceSecondaire>();
            if (!EstCharger)
                return w_lstRessources;
            foreach (DataRow w_Row in f_Lignes_Ressources().OrderBy(r => (int)r["ORDRE"]))
            {
                var w_Ressource = new claAppGestionBesoinRessourceSecondaire(_oBag, _oPlanning) { Active_Evenement_Message = false, Lecture_Seule = Lecture_Seule };
                w_Ressource.Charger(Identifiant, (int)w_Row["ID_RS"]);
                w_lstRessources.Add(w_Ressource);
            }
            return w_lstRessources;
        }

        /// <summary>
        /// Les ressources secondaires qui pourraient satisfaire le besoin, dans leur ordre : chacune comme
        /// un couple pas encore écrit.
        /// </summary>
        public List<claAppGestionBesoinRessourceSecondaire> Liste_Ressources_Disponibles()
        {
            var w_lstRessources = new List<claAppGestionBesoinRessourceSecondaire>();
            if (!EstCharger)
                return w_lstRessources;
            var w_Associees = new HashSet<int>(f_Lignes_Ressources().Select(r => (int)r["ID_RS"]));
            foreach (DataRow w_Row in _oPlanning.dsRessourceSecondaire.Ressource_Secondaire.Select(string.Empty, "ORDRE_RS", DataViewRowState.CurrentRows))
            {
                if (w_Associees.Contains((int)w_Row["ID_RS"]))
                    continue;
                var w_Ressource = new claAppGestionBesoinRessourceSecondaire(_oBag, _oPlanning) { Active_Evenement_Message = false };
                w_Ressource.Ajouter(Identifiant, (int)w_Row["ID_RS"]);
                w_lstRessources.Add(w_Ressource);
            }
            return w_lstRessources;
        }

        /// <summary>La ressource p_IdRS satisfait aussi le besoin, après les autres ressources.</summary>
        public bool Ajoute_Ressource_Secondaire(int p_IdRS)
        {
            if (!EstCharger || !f_Modifiable() || f_Ligne_Ressource(p_IdRS) != null)
                return false;
            TableRessources.Rows.Add(Identifiant, p_IdRS, f_Rang_Maximum() + 1);
            return true;
        }

        /// <summary>La ressource p_IdRS satisfait aussi le besoin, juste après la ressource p_IdApres (en tête sans elle).</summary>
        public bool Insere_Ressource_Secondaire(int p_IdRS, int p_IdApres)
        {
            if (!EstCharger || !f_Modifiable() || f_Ligne_Ressource(p_IdRS) != null)
                return false;
            DataRow w_Apres = f_Ligne_Ressource(p_IdApres);
            int w_intRang = w_Apres == null ? 1 : (int)w_Apres["ORDRE"] + 1;
            foreach (DataRow w_Row in TableRessources.Select("ORDRE >= " + w_intRang, string.Empty, DataViewRowState.CurrentRows))
                w_Row["ORDRE"] = (int)w_Row["ORDRE"] + 1;
            TableRessources.Rows.Add(Identifiant, p_IdRS, w_intRang);
            return true;
        }

        /// <summary>La ressource p_IdRS ne satisfait plus le besoin.</summary>
        public bool Retire_Ressource_Secondaire(int p_IdRS)
        {
            DataRow w_Row = f_Ligne_Ressource(p_IdRS);
            if (!EstCharger || w_Row == null || !f_Modifiable())
                return false;
            w_Row.Delete();
            return true;
        }

        /// <summary>Echange le rang de la ressource p_IdRS avec celui de la suivante (p_blnDescendre) ou de la précédente du besoin.</summary>
        public bool ChangeOrdreRessource(bool p_blnDescendre, int p_IdRS)
        {
            DataRow w_Row = f_Ligne_Ressource(p_IdRS);
            if (!EstCharger || w_Row == null || !f_Modifiable())
                return false;
            int w_intRang = (int)w_Row["ORDRE"];
            DataRow w_Voisine = p_blnDescendre
                ? f_Lignes_Ressources().Where(r => (int)r["ORDRE"] > w_intRang).OrderBy(r => (int)r["ORDRE"]).FirstOrDefault()
                : f_Lignes_Ressources().Where(r => (int)r["ORDRE"] < w_intRang).OrderByDescending(r => (int)r["ORDRE"]).FirstOrDefault();
            if (w_Voisine == null)
                return false;
            w_Row["ORDRE"] = w_Voisine["ORDRE"];
            w_Voisine["ORDRE"] = w_intRang;
            return true;
        }

        private IEnumerable<DataRow> f_Lignes_Ressources()
        {
            return TableRessources.Select("ID_BESOIN = " + Identifiant, string.Empty, DataViewRowState.CurrentRows);
        }

        private DataRow f_Ligne_Ressource(int p_IdRS)
        {
            return f_Lignes_Ressources().FirstOrDefault(r => (int)r["ID_RS"] == p_IdRS);
        }

        private int f_Rang_Maximum()
        {
            object w_Max = TableRessources.Compute("MAX(ORDRE)", string.Empty);
            return w_Max is DBNull ? 0 : Convert.ToInt32(w_Max);
        }

        private List<Tuple<int, int>> f_Ressources()
        {
            if (!EstCharger)
                return new List<Tuple<int, int>>();
            return f_Lignes_Ressources().Select(r => Tuple.Create((int)r["ID_RS"], (int)r["ORDRE"])).OrderBy(t => t.Item1).ToList();
        }

        #endregion
    }
}
