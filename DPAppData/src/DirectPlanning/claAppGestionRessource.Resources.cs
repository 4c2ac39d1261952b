using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using CalreVo.Kernel;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>
    /// Saisie d'une ressource : ses codes (section, unités d'œuvre, opération par défaut), ses valeurs
    /// par défaut de cadence et de réglage, ses zones paramétrables, et les libellés lus dans les tables
    /// de référence du planning.
    /// </summary>
    public partial class claAppGestionRessource
    {
        protected override string NomChampCode => "COD_RESSOURCE";
        protected override string NomChampLibelle => "LIB_RESSOURCE";
        protected override string NomChampCouleur => "COULEUR";
        protected override string NomElement => Texte("la ressource");

        public string Code_Ressource => Enregistrement.COD_RESSOURCE;
        public string Libelle => Enregistrement.LIB_RESSOURCE;
        /// <summary>Nom de la ressource dans les messages : son libellé.</summary>
        public string Nom() => Libelle;
        /// <summary>Rang de la ressource ; 0 pour la ressource absente d'une tâche qui n'en a pas, que le Gantt range sous « # ».</summary>
        public short Ordre => EstCharger ? Enregistrement.ORDRE : (short)0;
        public Color Couleur => Color.FromArgb(Enregistrement.COULEUR);
        public string Code_Section => Enregistrement.COD_GROUPE_RESSOURCE;
        public string Code_Calendrier => Enregistrement.COD_CALENDRIER;
        public string Code_Unite_Oeuvre_A_Produire { get => Lire_Champ<string>("COD_UNITE_OEUVRE"); set => f_Ecrire("COD_UNITE_OEUVRE", value); }
        public string Code_Unite_Oeuvre_Cadence { get => Lire_Champ<string>("COD_UNITE_OEUVRE_CAD"); set => f_Ecrire("COD_UNITE_OEUVRE_CAD", value); }
        public string Code_Unite_Oeuvre_Operatoire { get => Lire_Champ<string>("COD_UNITE_OEUVRE_OPE"); set => f_Ecrire("COD_UNITE_OEUVRE_OPE", value); }
        public string Code_Activite_Defaut { get => Lire_Champ<string>("COD_ACTIVITE_DEFAUT"); set => f_Ecrire("COD_ACTIVITE_DEFAUT", value); }
        public int Cadence_Moyenne_Defaut { get => Lire_Champ<int>("CADENCE_MOYENNE"); set => f_Ecrire("CADENCE_MOYENNE", value); }
        public double Reglage_Defaut { get => Lire_Champ<double>("DUREE_REGLAGE"); set => f_Ecrire("DUREE_REGLAGE", value); }
        public decimal Pourcentage_Gache_Variable { get => (decimal)Lire_Champ<double>("POURC_GACHE_VARIABLE"); set => f_Ecrire("POURC_GACHE_VARIABLE", (double)value); }
        public bool Calcul_Automatique { get => Lire_Champ<bool>("FLAG_CALCUL_AUTOMATIQUE"); set => f_Ecrire("FLAG_CALCUL_AUTOMATIQUE", value); }
        public bool Active_Formule_Contrainte_Expert { get => Lire_Champ<bool>("FLAG_MODE_EXPERT_CONTRAINTE_ACTIF"); set => f_Ecrire("FLAG_MODE_EXPERT_CONTRAINTE_ACTIF", value); }
        public int ID_Formule_Contrainte_Expert { get => Lire_Champ<int>("ID_METHODE_CALCUL_EXPERT_CONTRAINTE"); set => f_Ecrire("ID_METHODE_CALCUL_EXPERT_CONTRAINTE", value); }

        public string Libelle_Section => f_Libelle(_oPlanning.dsGroupeRessource.GROUPE_RESSOURCE, Code_Section, "LIB_GROUPE_RESSOURCE");
        public string Libelle_Activite_Defaut => f_Libelle(_oPlanning.dsActivite.ACTIVITE, Code_Activite_Defaut, "LIB_ACTIVITE");
        public string Libelle_Unite_Oeuvre_Production => f_Libelle(_oPlanning.dsUniteOeuvre.UNITE_OEUVRE, Code_Unite_Oeuvre_A_Produire, "LIB_UNITE_OEUVRE");
        public string Libelle_Unite_Oeuvre_Cadence => f_Libelle(_oPlanning.dsUniteOeuvre.UNITE_OEUVRE, Code_Unite_Oeuvre_Cadence, "LIB_UNITE_OEUVRE");
        public string Libelle_Unite_Oeuvre_Operatoire => f_Libelle(_oPlanning.dsUniteOeuvre.UNITE_OEUVRE, Code_Unite_Oeuvre_Operatoire, "LIB_UNITE_OEUVRE");

        /// <summary>Valeur de la zone paramétrable n° p_Numero (1 à 10).</summary>
        public string get_Donnee_Param(int p_Numero) => Enregistrement.get_DONNEE_PARAM(p_Numero);

        public void set_Donnee_Param(int p_Numero, object p_Valeur) => Enregistrement.set_DONNEE_PARAM(p_Numero, p_Valeur == null ? null : Convert.ToString(p_Valeur));

        /// <summary>Une nouvelle ressource se place après les autres.</summary>
        /// <summary>Les éléments techniques du planning que la ressource porte, dans l'ordre de leur numéro.</summary>
        public List<dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUERow> Elements_Techniques_Actifs()
        {
            return f_Elements_Techniques().Where(r => Test_Element_Technique_Actif(r.NUM_ELEMENT_TECHNIQUE)).ToList();
        }

        /// <summary>Les éléments techniques du planning que la ressource ne porte pas, dans l'ordre de leur numéro.</summary>
        public List<dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUERow> Elements_Techniques_Inactifs()
        {
            return f_Elements_Techniques().Where(r => !Test_Element_Technique_Actif(r.NUM_ELEMENT_TECHNIQUE)).ToList();
        }

        private IEnumerable<dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUERow> f_Elements_Techniques()
        {
            return _oPlanning.dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUE.Where(r => r.RowState != DataRowState.Deleted).OrderBy(r => r.NUM_ELEMENT_TECHNIQUE);
        }

        /// <summary>Les tâches de la ressource, planifiées ou (p_blnAPlanifier) à planifier, dans l'ordre de leur début.</summary>
        public DataView getListeTaches(bool p_blnAPlanifier)
        {
            var w_Table = _oPlanning.dsTache.TACHE;
            return new DataView(w_Table, w_Table.COD_RESSOURCEColumn.ColumnName + " = " + SqlTools.PrepareString(Code_Ressource, true)
                + " AND " + w_Table.FLAG_TACHE_A_PLANIFIERColumn.ColumnName + " = " + p_blnAPlanifier,
                w_Table.DATE_DEBUT_TACHEColumn.ColumnName + ", " + w_Table.ID_TACHEColumn.ColumnName, DataViewRowState.CurrentRows);
        }

        /// <summary>
        /// La tâche respecte les contraintes techniques de la ressource : sans formule de contraintes
        /// active, toujours ; sinon selon la formule, qui rend aussi le message (et p_blnBloquant vaut
        /// alors l'incompatibilité). Une formule en erreur laisse la tâche compatible, avec un
        /// message qui le dit.
        /// </summary>
        public bool Est_Tache_Compatible(claAppGestionTache p_Tache, ref string p_strMessage, ref bool p_blnBloquant)
        {
            if (!EstCharger || !Active_Formule_Contrainte_Expert || ID_Formule_Contrainte_Expert <= 0 || _oPlanning.Compilateur == null)
                return true;
            object[] w_Arguments = { p_Tache, true, string.Empty };
            _oPlanning.Compilateur.ExecuteMethode(ID_Formule_Contrainte_Expert, w_Arguments);
            if (_oPlanning.Compilateur.LastExecutionInError)
            {
                p_strMessage = Texte("La formule des contraintes techniques de %1 est en erreur.", Nom());
                return true;
            }
            bool w_blnCompatible = w_Arguments[1] is bool w_bln && w_bln;
            p_strMessage = Convert.ToString(w_Arguments[2]);
            p_blnBloquant = !w_blnCompatible;
            return w_blnCompatible;
        }

        #region Besoins, informations process et éléments techniques de la machine

        /// <summary>Les besoins associés à la machine, chacun chargé, par identifiant de besoin (relus à chaque lecture).</summary>
        public Dictionary<int, claAppGestionRessourceBesoin> Ressource_Besoin
        {
            get
            {
                var w_dicBesoins = new Dictionary<int, claAppGestionRessourceBesoin>();
                foreach (dsRessource0.RESSOURCE_BESOINRow w_Row in f_Lignes_Besoins())
                {
                    var w_Besoin = new claAppGestionRessourceBesoin(_oBag, _oPlanning) { Lecture_Seule = Lecture_Seule };
                    if (w_Besoin.Charger(w_Row.COD_RESSOURCE, w_Row.ID_BESOIN))
                        w_dicBesoins[w_Row.ID_BESOIN] = w_Besoin;
                }
                return w_dicBesoins;
            }
        }

        /// <summary>Les besoins du planning associés à la machine, dans leur rang sur la machine.</summary>
        public List<claAppGestionBesoin> Liste_Besoins_Associes()
        {
            List<int> w_lstIds = f_Lignes_Besoins().OrderBy(r => r.ORDRE).Select(r => r.ID_BESOIN).ToList();
            return claAppGestionBesoin.getListeBesoins(_oBag, _oPlanning).Where(b => w_lstIds.Contains(b.Identifiant)).OrderBy(b => w_lstIds.IndexOf(b.Identifiant)).ToList();
        }

        /// <summary>Les besoins du planning que la machine n'a pas, dans l'ordre des besoins.</summary>
        public List<claAppGestionBesoin> Liste_Besoins_Disponible()
        {
            List<int> w_lstIds = f_Lignes_Besoins().Select(r => r.ID_BESOIN).ToList();
            return claAppGestionBesoin.getListeBesoins(_oBag, _oPlanning).Where(b => !w_lstIds.Contains(b.Identifiant)).ToList();
        }

        /// <summary>Echange le rang du besoin p_IdBesoin de la machine avec celui du suivant (p_blnDescendre) ou du précédent ; faux sans voisin.</summary>
        public bool Change_Ordre_Besoin(int p_IdBesoin, bool p_blnDescendre)
        {
            List<dsRessource0.RESSOURCE_BESOINRow> w_lstLignes = f_Lignes_Besoins().OrderBy(r => r.ORDRE).ToList();
            int w_intIndex = w_lstLignes.FindIndex(r => r.ID_BESOIN == p_IdBesoin);
            int w_intVoisin = p_blnDescendre ? w_intIndex + 1 : w_intIndex - 1;
            if (w_intIndex < 0 || w_intVoisin < 0 || w_intVoisin >= w_lstLignes.Count || !f_Modifiable())
                return false;
            int w_intRang = w_lstLignes[w_intIndex].ORDRE;
            w_lstLignes[w_intIndex].ORDRE = w_lstLignes[w_intVoisin].ORDRE;
            w_lstLignes[w_intVoisin].ORDRE = w_intRang;
            return true;
        }

        private IEnumerable<dsRessource0.RESSOURCE_BESOINRow> f_Lignes_Besoins()
        {
            string w_strCode = EstCharger ? Code_Ressource : null;
            return _oPlanning.dsRessource.RESSOURCE_BESOIN.Where(r => r.RowState != DataRowState.Deleted && w_strCode != null && r.COD_RESSOURCE == w_strCode).ToList();
        }

        /// <summary>Montre (p_blnActive) ou cache l'information process N°p_NumInfoProcess sur les tâches de la machine.</summary>
        public void Maj_Info_Process(short p_NumInfoProcess, bool p_blnActive)
        {
            if (!EstCharger || !f_Modifiable())
                return;
            var w_Table = _oPlanning.dsRessource.RESSOURCE_INFO_PROCESS;
            DataRow w_Row = w_Table.Rows.Find(new object[] { Code_Ressource, p_NumInfoProcess });
            if (p_blnActive && w_Row == null)
                w_Table.Rows.Add(Code_Ressource, p_NumInfoProcess);
            else if (!p_blnActive && w_Row != null)
                w_Row.Delete();
        }

        /// <summary>
        /// La machine porte (p_blnActif) ou ne porte plus l'élément technique N°p_NumElement. Refusé
        /// (faux, message) quand la cadence ou le réglage d'une opération sur la machine en dépend.
        /// </summary>
        public bool Controle_Element_Technique_Change(int p_NumElement, bool p_blnActif)
        {
            if (!EstCharger || !f_Modifiable())
                return false;
            var w_Table = _oPlanning.dsRessource.RESSOURCE_ELEMENT_TECHNIQUE;
            List<DataRow> w_Lignes = Enregistrement.GetRESSOURCE_ELEMENT_TECHNIQUERows().Where(r => r.NUM_ELEMENT_TECHNIQUE == p_NumElement).Cast<DataRow>().ToList();
            if (p_blnActif)
            {
                if (w_Lignes.Count == 0)
                    w_Table.Rows.Add(Code_Ressource, (short)p_NumElement, string.Empty);
                return true;
            }
            dsActiviteRessource0.ACTIVITE_RESSOURCERow w_Lien = _oPlanning.dsActiviteRessource.ACTIVITE_RESSOURCE
                .FirstOrDefault(r => r.RowState != DataRowState.Deleted && r.COD_RESSOURCE == Code_Ressource
                    && new[] { r.NUM_ELEMENT_TECHNIQUE_PASSAGE_1, r.NUM_ELEMENT_TECHNIQUE_PASSAGE_2, r.NUM_ELEMENT_TECHNIQUE_REGLAGE_1, r.NUM_ELEMENT_TECHNIQUE_REGLAGE_2 }.Contains((short)p_NumElement));
            if (w_Lien != null)
            {
                string w_strActivite = _oPlanning.dsActivite_Famille_Ressource.ACTIVITE_FAMILLE_RESSOURCE.FindByID_ACTIVITE_FAMILLE_RESSOURCE(w_Lien.ID_ACTIVITE_FAMILLE_RESSOURCE)?.COD_ACTIVITE;
                return Refuser(Texte("La cadence ou le réglage de l'opération « %1 » sur %2 dépend de cet élément technique.", w_strActivite ?? string.Empty, Nom()));
            }
            w_Lignes.ForEach(r => r.Delete());
            return true;
        }

        #endregion

        protected override void Initialiser_Nouveau(DataRow p_Row)
        {
            p_Row["ORDRE"] = (short)(Maximum("ORDRE") + 1);
        }

        /// <summary>Code et libellé saisis, puis une section du planning (p_NumChamp = 3).</summary>
        public override bool Valider(ref int p_NumChamp)
        {
            if (!base.Valider(ref p_NumChamp))
                return false;
            if (EstCharger && _oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.FindByCOD_GROUPE_RESSOURCE(Code_Section ?? string.Empty) == null)
            {
                p_NumChamp = 3;
                return Refuser(Texte("La section de %1 doit être choisie parmi celles du planning.", NomElement));
            }
            return true;
        }

        private void f_Ecrire(string p_strColonne, object p_Valeur)
        {
            Enregistrement[p_strColonne] = p_Valeur ?? DBNull.Value;
        }

        private static string f_Libelle(DataTable p_Table, string p_strCode, string p_strColonne)
        {
            DataRow w_Row = string.IsNullOrEmpty(p_strCode) ? null : p_Table.Rows.Find(p_strCode);
            return w_Row == null ? string.Empty : Convert.ToString(w_Row[p_strColonne]);
        }
    }
}
