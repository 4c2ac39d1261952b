using System.Drawing;
using Calrevo.Controls;

namespace Interfaces
{
    /// <summary>
    /// Représente une entité
    /// </summary>
    [VSScriptAttr(eVSScriptElement.VSTYPE_DONNEE, 0, false)]
    [VSScriptAttr(eVSScriptElement.VSTYPE_DONNEE, 23, true)]
    [VSScriptAttr(eVSScriptElement.VSTYPE_DONNEE, 24, true)]
    [VSScriptAttr(eVSScriptElement.VSTYPE_DONNEE, 26, true)]
    public class Entite : IDirectPlanningObjects
    {
        /// <summary>
        /// Null in the default and configuration-only constructors; EstValide then reports false.
        /// </summary>
        private DirectPlanning.claAppGestionEntite _claEntite;
        /// <summary>
        /// Left null by the default constructor, so Zone_Configurable falls back to an empty string
        /// there.
        /// </summary>
        private DirectPlanning.claAppGestionConfigEntite _claEntiteConfig;
        /// <summary>
        /// Constructeur par défaut d'une nouvelle entité
        /// </summary>
        public Entite()
        {
            _claEntite = null;
        }
        /// <summary>
        /// Constructeur par passage d'arguments suite à la récupération d'une entité valide
        /// </summary> 
        public Entite(DirectPlanning.claAppGestionEntite p_Entite)
        {
            _claEntite = p_Entite;
            // Configuration is fetched once at construction, so p_Entite must not be null here.
            _claEntiteConfig = p_Entite.getConfiguration();
        }

        /// <summary>
        /// Constructeur par passage d'arguments suite à la récupération de la configuration de l'entité
        /// </summary> 
        public Entite(DirectPlanning.claAppGestionConfigEntite p_CfgEntite)
        {
            // Configuration-only instance: no entity data, but configurable zones still return
            // their defaults.
            _claEntiteConfig = p_CfgEntite;
        }


        #region Propriétés

        /// <summary>
        /// Détermine si les données de l'entité existente sont valides
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptArrayAttr(0)]
        [VSScriptLocalisationAttr("_#0191", "Détermine si les données de l'entité sont valides")]
        public bool EstValide
        {
            get
            {
                // Loading state is read through the root base type.
                if (_claEntite == null || _claEntite.EstCharger == false)
                    return false;
                else
                    return true;
            }
        }
        /// <summary>
        /// Récupère le code de l'entité
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0004", "Code de l'entité")]
        public string Code
        {
            get
            {
                if (!EstValide)
                    return string.Empty;

                return _claEntite.Code;
            }
        }

        /// <summary>
        /// Récupère le libellé de l'entité
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 3, true)]
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 4, true)]
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 23, true)]
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 24, true)]
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 26, true)]
        [VSScriptLocalisationAttr("_#0005", "Libellé de l'entité")]
        public string Libelle
        {
            get
            {
                if (!EstValide)
                    return string.Empty;
                return _claEntite.Libelle;
            }
        }

        /// <summary>
        /// Récupère la couleur de l'entité
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 3, true)]
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 4, true)]
        [VSScriptLocalisationAttr("_#0006", "Couleur de l'entité")]
        public Color Couleur
        {
            get
            {
                if (!EstValide)
                    return new Color();

                // The stored integer is treated as packed ARGB, e.g. 0xFFFF0000 gives opaque red.
                return Color.FromArgb(_claEntite.Enregistrement.COULEUR);

            }
        }
        #endregion



        #region Zone Configurable
        /// <summary>
        /// Récupère la zone parametrable demandée pour l'entité propriétaire ou celle par défaut si invalide
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, false)]
        [VSScriptLocalisationAttr("_#0007", "Valeur de la zone configurable N°X de l'entité")]
        public object Zone_Configurable(int p_intNumero)
        {
            // Invalid entity: prefer the configured default value for the zone, then an empty
            // string when no configuration exists either.
            if (!EstValide)
            {
                if (_claEntiteConfig != null)
                    return _claEntiteConfig.get_Donnee_Parametrable_Defaut(p_intNumero);

                return string.Empty;
            }

            else
                return _claEntite.get_Parametre(p_intNumero);
        }

        /// <summary>
        /// Zone configurable N°1 de l'entité
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0008", "Valeur de la zone configurable N°1 de l'entité")]
        public object Zone_Configurable_1
        {
            get
            {
                // Numbers 1 to 10 each get a fixed property so macros can read a zone without
                // calling the numbered method.
                return Zone_Configurable(1);
            }
        }

        /// <summary>
        /// Zone configurable N°2 de l'entité
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0009", "Valeur de la zone configurable N°2 de l'entité")]
        public object Zone_Configurable_2
        {
            get
            {
                return Zone_Configurable(2);
            }
        }
        /// <summary>
        /// Zone configurable N°3 de l'entité
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0010", "Valeur de la zone configurable N°3 de l'entité")]
        public object Zone_Configurable_3
        {
            get
            {
                return Zone_Configurable(3);
            }
        }
        /// <summary>
        /// Zone configurable N°4 de l'entité
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0011", "Valeur de la zone configurable N°4 de l'entité")]
        public object Zone_Configurable_4
        {
            get
            {
                return Zone_Configurable(4);
            }
        }
        /// <summary>
        /// Zone configurable N°5 de l'entité
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0012", "Valeur de la zone configurable N°5 de l'entité")]
        public object Zone_Configurable_5
        {
            get
            {
                return Zone_Configurable(5);
            }
        }
        /// <summary>
        /// Zone configurable N°6 de l'entité
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0013", "Valeur de la zone configurable N°6 de l'entité")]
        public object Zone_Configurable_6
        {
            get
            {
                return Zone_Configurable(6);
            }
        }
        /// <summary>
        /// Zone configurable N°7 de l'entité
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0014", "Valeur de la zone configurable N°7 de l'entité")]
        public object Zone_Configurable_7
        {
            get
            {
                return Zone_Configurable(7);
            }
        }
        /// <summary>
        /// Zone configurable N°8 de l'entité
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0015", "Valeur de la zone configurable N°8 de l'entité")]
        public object Zone_Configurable_8
        {
            get
            {
                return Zone_Configurable(8);
            }
        }
        /// <summary>
        /// Zone configurable N°9 de l'entité
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0016", "Valeur de la zone configurable N°9 de l'entité")]
        public object Zone_Configurable_9
        {
            get
            {
                return Zone_Configurable(9);
            }
        }
        /// <summary>
        /// Zone configurable N°10 de l'entité
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0017", "Valeur de la zone configurable N°10 de l'entité")]
        public object Zone_Configurable_10
        {
            get
            {
                return Zone_Configurable(10);
            }
        }
        #endregion
        /// <summary>
        /// Récupère l'entité liée 
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 23, true)]
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 24, true)]
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 26, true)]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptArrayAttr(0)]
        [VSScriptLocalisationAttr("_#0018", "Accès à l'entité liée X")]
        public Entite get_Entite_Liee(int p_intNum)
        {
            // An invalid entity yields an empty, invalid Entite instead of null, so macros can
            // chain calls and test EstValide.
            if (!EstValide)
                return new Entite();

            // Any failure while resolving the link, including a bad number, is swallowed and gives
            // the same empty Entite.
            try
            {
                // The linked entity's configuration is read at construction, so a null link also
                // ends in the catch.
                return new Entite(_claEntite.get_Entite_Liee(p_intNum));
            }
            catch { }

            return new Entite();
        }

        /// <summary>
        /// Récupère le libellé d'un paramètre
        /// </summary>
        /// <param name="p_NumDonneeRef">Numéro du paramètre</param>
        /// <param name="p_code">code recherché</param>
        /// <returns>Libellé associé (code d'origine sinon)</returns>
        public string Libelle_DonneeRef(int p_NumDonneeRef, string p_code)
        {
            // Not guarded by EstValide: on a default or configuration-only instance _claEntite is
            // null and this throws.
            return _claEntite.Planning.dsDonneesReference.DONNEE_REF.GetLibelle(p_NumDonneeRef, p_code);
        }
        /// <summary>
        /// Récupère la couleur d'un paramètre
        /// </summary>
        /// <param name="p_NumDonneeRef">Numéro du paramètre</param>
        /// <param name="p_code">code recherché</param>
        /// <returns>Couleur associé (couleur par défaut sinon (=""))</returns>
        public Color Couleur_DonneeRef(int p_NumDonneeRef, string p_code)
        {
            // Same unguarded access as Libelle_DonneeRef; requires a loaded entity with its
            // planning reference data.
            return _claEntite.Planning.dsDonneesReference.DONNEE_REF.GetCouleur(p_NumDonneeRef, p_code);
        }
    }
}
