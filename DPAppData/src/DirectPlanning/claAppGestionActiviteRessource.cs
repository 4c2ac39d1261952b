using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>
    /// Machine compatible d'une opération (table ACTIVITE_RESSOURCE) : la ressource, rangée dans une
    /// famille de l'opération, avec la façon d'y obtenir la cadence (TYPE_IMPOSITION_CADENCE) et la durée
    /// de réglage (TYPE_IMPOSITION_DUREE_REGLAGE).
    /// </summary>
    public class claAppGestionActiviteRessource : claAppGestionRoot
    {
        /// <summary>Modes de cadence : celle de la machine, imposée, par plages de quantités, par un ou deux éléments techniques.</summary>
        internal const short CADENCE_MACHINE = 0, CADENCE_IMPOSEE = 1, CADENCE_PLAGES = 2, CADENCE_UN_ELEMENT = 3, CADENCE_DEUX_ELEMENTS = 4;

        /// <summary>Type des sources d'éléments (TYPE_DATA_PASSAGE_n) : les éléments techniques du planning.</summary>
        private const string SOURCE_ELEMENT_TECHNIQUE = "ELEMENT_TECHNIQUE";

        private claAppGestionActiviteRessourceCadence _oActiviteCadence;
        private claAppGestionActiviteRessourceReglage _oActiviteReglage;
        private DataSet _dsSources;

        public claAppGestionActiviteRessource(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        public new dsActiviteRessource0.ACTIVITE_RESSOURCERow Enregistrement => (dsActiviteRessource0.ACTIVITE_RESSOURCERow)base.Enregistrement;

        protected override DataTable Table => _oPlanning.dsActiviteRessource.ACTIVITE_RESSOURCE;
        protected override string NomElement => Texte("la machine compatible");

        /// <summary>Opération dont Enregistrements donne les machines compatibles.</summary>
        public string ActivitePrincipale { get; set; }

        /// <summary>Machines compatibles de l'opération principale, toutes familles confondues.</summary>
        public dsActiviteRessource0.ACTIVITE_RESSOURCERow[] Enregistrements => f_Liens(ActivitePrincipale).ToArray();

        /// <summary>Charge dans p_oLien la machine p_strCodeRessource de l'opération p_strCodeActivite, créé si besoin ; faux si elle n'y est pas compatible.</summary>
        public static bool Factory(ClaAppPlanning p_oPlanning, string p_strCodeActivite, string p_strCodeRessource, ref claAppGestionActiviteRessource p_oLien, bool p_blnRecharger)
        {
            if (p_oLien == null)
                p_oLien = new claAppGestionActiviteRessource(p_oPlanning.Bag, p_oPlanning);
            return p_oLien.Charger(p_strCodeActivite, p_strCodeRessource);
        }

        public bool Charger(string p_strCodeActivite, string p_strCodeRessource)
        {
            Decharger();
            var w_Row = f_Liens(p_strCodeActivite).FirstOrDefault(r => claAppGestionActiviteRessourceCadence.Egal(r.COD_RESSOURCE, p_strCodeRessource));
            if (w_Row == null)
                return false;
            ActivitePrincipale = p_strCodeActivite;
            f_Positionner(w_Row);
            return true;
        }

        /// <summary>Prépare la machine p_strCodeRessource dans la famille p_IdFamille de l'opération, cadence et réglage de la machine.</summary>
        public bool Ajouter(string p_strCodeActivite, string p_strCodeRessource, int p_IdFamille)
        {
            base.Ajouter(null);
            ActivitePrincipale = p_strCodeActivite;
            Enregistrement.ID_ACTIVITE_FAMILLE_RESSOURCE = p_IdFamille;
            Enregistrement.COD_RESSOURCE = p_strCodeRessource;
            return true;
        }

        /// <summary>Une machine n'est compatible qu'une fois avec une opération (p_NumChamp = 1).</summary>
        public override bool Valider(ref int p_NumChamp)
        {
            if (!EstCharger)
                return true;
            string w_strCodeRessource = Enregistrement.COD_RESSOURCE;
            if (f_Liens(Code_Activite).Any(r => !ReferenceEquals(r, Enregistrement) && claAppGestionActiviteRessourceCadence.Egal(r.COD_RESSOURCE, w_strCodeRessource)))
            {
                p_NumChamp = 1;
                return Refuser(Texte("La machine « %1 » est déjà compatible avec l'opération.", w_strCodeRessource));
            }
            return true;
        }

        /// <summary>Opération du lien chargé : celle de sa famille.</summary>
        public string Code_Activite => _oPlanning.dsActivite_Famille_Ressource.ACTIVITE_FAMILLE_RESSOURCE.FindByID_ACTIVITE_FAMILLE_RESSOURCE(Enregistrement.ID_ACTIVITE_FAMILLE_RESSOURCE)?.COD_ACTIVITE ?? ActivitePrincipale;

        private IEnumerable<dsActiviteRessource0.ACTIVITE_RESSOURCERow> f_Liens(string p_strCodeActivite)
        {
            var w_Familles = _oPlanning.dsActivite_Famille_Ressource.ACTIVITE_FAMILLE_RESSOURCE
                .Where(f => f.RowState != DataRowState.Deleted && claAppGestionActiviteRessourceCadence.Egal(f.COD_ACTIVITE, p_strCodeActivite))
                .Select(f => f.ID_ACTIVITE_FAMILLE_RESSOURCE).ToList();
            return Table.Rows.Cast<dsActiviteRessource0.ACTIVITE_RESSOURCERow>()
                .Where(r => r.RowState != DataRowState.Deleted && w_Familles.Contains(r.ID_ACTIVITE_FAMILLE_RESSOURCE));
        }

        #region Cadence et réglage

        public bool Mode_Expert_Actif_Cadence { get => Enregistrement.FLAG_MODE_EXPERT_CADENCE_ACTIF; set => Enregistrement.FLAG_MODE_EXPERT_CADENCE_ACTIF = value; }
        public bool Mode_Expert_Actif_Reglage { get => Enregistrement.FLAG_MODE_EXPERT_REGLAGE_ACTIF; set => Enregistrement.FLAG_MODE_EXPERT_REGLAGE_ACTIF = value; }
        public int Identifiant_Methode_Calcul_Cadence { get => Enregistrement.ID_METHODE_CALCUL_EXPERT_CADENCE; set => Enregistrement.ID_METHODE_CALCUL_EXPERT_CADENCE = value; }
        public int Identifiant_Methode_Calcul_Reglage { get => Enregistrement.ID_METHODE_CALCUL_EXPERT_REGLAGE; set => Enregistrement.ID_METHODE_CALCUL_EXPERT_REGLAGE = value; }

        /// <summary>Coefficients de cadence de l'opération sur la machine chargée.</summary>
        public claAppGestionActiviteRessourceCadence ActiviteCadence
        {
            get
            {
                if (_oActiviteCadence == null)
                {
                    _oActiviteCadence = new claAppGestionActiviteRessourceCadence(_oBag, _oPlanning);
                    Charger_RessourceCadence();
                }
                return _oActiviteCadence;
            }
        }

        /// <summary>Durées de réglage de l'opération sur la machine chargée.</summary>
        public claAppGestionActiviteRessourceReglage ActiviteReglage
        {
            get
            {
                if (_oActiviteReglage == null)
                {
                    _oActiviteReglage = new claAppGestionActiviteRessourceReglage(_oBag, _oPlanning);
                    Charger_RessourceReglage();
                }
                return _oActiviteReglage;
            }
        }

        public void Charger_RessourceCadence()
        {
            if (EstCharger)
                ActiviteCadence.Charger(Code_Activite, Enregistrement.COD_RESSOURCE);
        }

        public void Charger_RessourceReglage()
        {
            if (EstCharger)
                ActiviteReglage.Charger(Code_Activite, Enregistrement.COD_RESSOURCE);
        }

        /// <summary>
        /// Cadence du mode expert de cadence : celle que la formule du lien calcule pour la tâche
        /// p_oTache à partir de p_Cadence (la cadence du mode de cadence). Sans mode expert actif ou
        /// sans compilateur, ou quand la formule ne rend pas de cadence (formule désactivée : -1),
        /// p_Cadence reste.
        /// </summary>
        public double Cadence_Expert(claAppGestionTache p_oTache, double p_Cadence)
        {
            if (!Mode_Expert_Actif_Cadence || Identifiant_Methode_Calcul_Cadence <= 0 || _oPlanning.Compilateur == null)
                return p_Cadence;
            double w_Cadence = Convert.ToDouble(_oPlanning.Compilateur.ExecuteMethode(Identifiant_Methode_Calcul_Cadence, new object[] { p_oTache, (decimal)p_Cadence }) ?? -1m);
            return w_Cadence > 0 ? w_Cadence : p_Cadence;
        }

        /// <summary>
        /// Durée de réglage du mode expert de réglage : celle que la formule du lien calcule pour la tâche
        /// p_oTache, derrière p_oPrecedente (nulle : aucune), à partir de p_Reglage (la durée du lien).
        /// Sans mode expert actif ou sans compilateur, ou quand la formule ne rend pas de durée (formule
        /// désactivée : -1), p_Reglage reste.
        /// </summary>
        public int Reglage_Expert(claAppGestionTache p_oTache, claAppGestionTache p_oPrecedente, int p_Reglage)
        {
            if (!Mode_Expert_Actif_Reglage || Identifiant_Methode_Calcul_Reglage <= 0 || _oPlanning.Compilateur == null)
                return p_Reglage;
            int w_Reglage = Convert.ToInt32(_oPlanning.Compilateur.ExecuteMethode(Identifiant_Methode_Calcul_Reglage, new object[] { p_oTache, p_oPrecedente, p_Reglage }) ?? -1);
            return w_Reglage >= 0 ? w_Reglage : p_Reglage;
        }

        /// <summary>
        /// Valeur par défaut des modes experts actifs du lien : la cadence (mode expert de cadence) et
        /// la durée de réglage (mode expert de réglage) que le lien garde à la place de celles que
        /// sa formule donne. -1 les marque inconnues, après une recompilation des formules.
        /// </summary>
        public void Change_Valeur_Defaut(double p_Valeur)
        {
            if (!EstCharger)
                return;
            if (Mode_Expert_Actif_Cadence)
                Enregistrement.CADENCE = p_Valeur;
            if (Mode_Expert_Actif_Reglage)
                Enregistrement.DUREE_REGLAGE = p_Valeur;
        }

        /// <summary>Change le mode de cadence ; les coefficients de l'ancien mode sont effacés.</summary>
        public void Change_Imposition_Cadence(int p_Mode)
        {
            if (Enregistrement.TYPE_IMPOSITION_CADENCE == p_Mode)
                return;
            Enregistrement.TYPE_IMPOSITION_CADENCE = (short)p_Mode;
            Enregistrement.CADENCE = 0;
            Charger_RessourceCadence();
            ActiviteCadence.Supprimer();
        }

        /// <summary>Change le mode de réglage ; les durées de l'ancien mode sont effacées.</summary>
        public void Change_Imposition_Reglage(int p_Mode)
        {
            if (Enregistrement.TYPE_IMPOSITION_DUREE_REGLAGE == p_Mode)
                return;
            Enregistrement.TYPE_IMPOSITION_DUREE_REGLAGE = (short)p_Mode;
            Charger_RessourceReglage();
            ActiviteReglage.Supprimer();
        }

        /// <summary>
        /// Cadence (unités de cadence par heure) de l'opération sur la machine pour une quantité et des
        /// valeurs d'éléments techniques données, selon le mode de cadence ; celle de la machine en mode 0.
        /// </summary>
        public double Cadence(double p_Quantite, Func<int, string> p_CodeElement)
        {
            var w_Lien = Enregistrement;
            double w_CadenceMachine = Convert.ToDouble(_oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE(w_Lien.COD_RESSOURCE)?["CADENCE_MOYENNE"] ?? 0);
            switch (w_Lien.TYPE_IMPOSITION_CADENCE)
            {
                case CADENCE_IMPOSEE:
                    return w_Lien.CADENCE;
                case CADENCE_PLAGES:
                    double w_Cadence = w_Lien.CADENCE;
                    for (int i = 2; i <= 6; i++)
                    {
                        object w_Borne = w_Lien["QUANTITE_" + i], w_CadencePlage = w_Lien["CADENCE_" + i];
                        if (!(w_Borne is DBNull) && !(w_CadencePlage is DBNull) && (double)w_Borne > 0 && (double)w_Borne <= p_Quantite && (double)w_CadencePlage > 0)
                            w_Cadence = (double)w_CadencePlage;
                    }
                    return w_Cadence;
                case CADENCE_UN_ELEMENT:
                case CADENCE_DEUX_ELEMENTS:
                    double w_Base = w_Lien.CADENCE > 0 ? w_Lien.CADENCE : w_CadenceMachine;
                    bool w_bln2 = w_Lien.TYPE_IMPOSITION_CADENCE == CADENCE_DEUX_ELEMENTS;
                    Charger_RessourceCadence();
                    if (ActiviteCadence.Charger(p_CodeElement(w_Lien.NUM_ELEMENT_TECHNIQUE_PASSAGE_1), w_Lien.NUM_ELEMENT_TECHNIQUE_PASSAGE_1,
                                                w_bln2 ? p_CodeElement(w_Lien.NUM_ELEMENT_TECHNIQUE_PASSAGE_2) : string.Empty, w_bln2 ? w_Lien.NUM_ELEMENT_TECHNIQUE_PASSAGE_2 : 0))
                        w_Base *= (double)ActiviteCadence.Enregistrement.COEFF_CADENCE;
                    return w_Base;
                default:
                    return w_CadenceMachine;
            }
        }

        #endregion

        #region Sources des éléments techniques

        /// <summary>
        /// Sources des éléments de cadence et de réglage (table SOURCE : ID, LIB_TYPE, LIBELLE, TYPE, NUM) :
        /// les éléments techniques portés par la machine, numérotés de 1 dans leur ordre. Relue avec p_blnRecharger.
        /// </summary>
        public DataSet ChargeDatasetSources(bool p_blnRecharger)
        {
            if (_dsSources != null && !p_blnRecharger)
                return _dsSources;
            _dsSources = new DataSet("SOURCES");
            DataTable w_Table = _dsSources.Tables.Add("SOURCE");
            w_Table.Columns.Add("ID", typeof(int));
            w_Table.Columns.Add("LIB_TYPE", typeof(string));
            w_Table.Columns.Add("LIBELLE", typeof(string));
            w_Table.Columns.Add("TYPE", typeof(string));
            w_Table.Columns.Add("NUM", typeof(int));
            w_Table.PrimaryKey = new[] { w_Table.Columns["ID"] };
            if (!EstCharger)
                return _dsSources;
            var w_Numeros = _oPlanning.dsRessource.RESSOURCE_ELEMENT_TECHNIQUE
                .Where(r => r.RowState != DataRowState.Deleted && claAppGestionActiviteRessourceCadence.Egal(r.COD_RESSOURCE, Enregistrement.COD_RESSOURCE))
                .Select(r => (int)r.NUM_ELEMENT_TECHNIQUE).Distinct().OrderBy(n => n);
            int w_Id = 1;
            foreach (int w_Num in w_Numeros)
            {
                string w_strLibelle = _oPlanning.dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUE.FindByNUM_ELEMENT_TECHNIQUE((short)w_Num)?.LABEL_ELEMENT_TECHNIQUE;
                w_Table.Rows.Add(w_Id++, Texte("Elément technique %1", w_Num.ToString()), w_strLibelle ?? string.Empty, SOURCE_ELEMENT_TECHNIQUE, w_Num);
            }
            return _dsSources;
        }

        public int CompteSources() => ChargeDatasetSources(false).Tables["SOURCE"].Rows.Count;

        /// <summary>Identifiant de la source de type et numéro donnés ; -1 quand la machine ne la porte pas.</summary>
        public int getIDFromDataSource(string p_strType, short p_Num)
        {
            DataRow w_Row = ChargeDatasetSources(false).Tables["SOURCE"].Rows.Cast<DataRow>()
                .FirstOrDefault(r => claAppGestionActiviteRessourceCadence.Egal((string)r["TYPE"], p_strType) && (int)r["NUM"] == p_Num);
            return w_Row == null ? -1 : (int)w_Row["ID"];
        }

        public string Type_SourceByID(int p_Id) => f_Source(p_Id)?["TYPE"] as string ?? string.Empty;

        /// <summary>Numéro de l'élément de la source ; -1 sans source de cet identifiant.</summary>
        public int Num_SourceByID(int p_Id) => f_Source(p_Id) is DataRow w_Row ? (int)w_Row["NUM"] : -1;

        public string LibelleComplet_SourceByID(int p_Id)
        {
            DataRow w_Row = f_Source(p_Id);
            return w_Row == null ? string.Empty : w_Row["LIB_TYPE"] + " : " + w_Row["LIBELLE"];
        }

        private DataRow f_Source(int p_Id) => ChargeDatasetSources(false).Tables["SOURCE"].Rows.Find(p_Id);

        /// <summary>Valeurs de l'élément N° p_Num d'une source, dans leur ordre.</summary>
        public DataRow[] getDatas_Element(string p_strType, int p_Num)
        {
            if (!claAppGestionActiviteRessourceCadence.Egal(p_strType, SOURCE_ELEMENT_TECHNIQUE))
                return new DataRow[0];
            return _oPlanning.dsElementTechnique.ELEMENT_TECHNIQUE.Select("NUM_ELEMENT_TECHNIQUE = " + p_Num, "ORDRE");
        }

        public string getColonne_Code_Element(string p_strType) => "COD_ELEMENT_TECHNIQUE";

        public string getColonne_Lib_Element(string p_strType) => "LIB_ELEMENT_TECHNIQUE";

        #endregion
    }
}
