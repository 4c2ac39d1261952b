/*
 * Wraps a loaded information-process record and its configuration so that scripts can read it as
 * read-only properties. EstValide is the gate that every other member checks: when no loaded
 * record is held, the numeric properties return 0. In that case the configurable zones fall back
 * to the configuration's default values, or to an empty string if there is no configuration.
 * Zone_Configurable_1 to Zone_Configurable_10 each delegate to Zone_Configurable with a fixed
 * number, so a change of lookup rules made there applies to all ten.
 */
using System;
using Calrevo.Controls;
using DirectPlanning;

namespace Interfaces
{

    /// <summary>
    /// Objet permettant gèrer un information process dans DirectPlanning
    /// </summary>
    [VSScriptAttr(eVSScriptElement.VSTYPE_DONNEE)]
    public class Information_Process : IDirectPlanningObjects
    {
        #region Attributs Privés
        /// <summary>
        /// Source of every value while the object is valid; it stays null when the object is built
        /// from a configuration alone or with no argument.
        /// </summary>
        private claAppGestionTacheInformationProcess _oInfo; //Information process 
        /// <summary>
        /// Used only when the record is absent or not loaded, to supply per-zone default values.
        /// </summary>
        private claAppGestionConfigInformationProcess _oConfigInfo; //Configuration du information process 
        #endregion

        #region Constructeurs
        /// <summary>
        /// Constructeur de la classe Information_Process
        /// </summary>
        public Information_Process()
        {
            // With both fields null, EstValide is false, Numero and Tache read 0, and every zone
            // reads string.Empty.
            _oInfo = null;
            _oConfigInfo = null;
        }
        /// <summary>
        /// Constructeur par copie de la classe Information_Process
        /// </summary>
        /// <param name="p_Info">Information process</param>
        public Information_Process(claAppGestionTacheInformationProcess p_Info)
        {
            _oInfo = p_Info;
            // The configuration comes from the record itself, so p_Info must be non-null; this is
            // the only constructor that can make EstValide true.
            _oConfigInfo = p_Info.getConfiguration();
        }
        /// <summary>
        /// Constructeur par copie de la classe Information_Process
        /// </summary>
        /// <param name="p_ConfigInfo">Configuration</param>
        public Information_Process(claAppGestionConfigInformationProcess p_ConfigInfo)
        {
            // _oInfo is left at its default null, so this instance is never valid and only ever
            // serves the configuration's default zone values.
            _oConfigInfo = p_ConfigInfo;
        }
        #endregion

        #region Propriétés Publiques
        /// <summary>
        /// Propriété permettant de savoir si l'information process est valide
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptArrayAttr(eVSScriptSerializable.vssAll)]
        [VSScriptLocalisationAttr("_#0190", "Détermine si les données de l'information process sont valides")]
        public bool EstValide
        {
            get
            {
                // Valid means a record is present and its EstCharger flag is set; a record that
                // exists but is not loaded counts as invalid.
                if (    (_oInfo == null)
                     || (_oInfo.EstCharger == false))
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Numéro de l'information process
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptLocalisationAttr("_#0031", "Numéro de l'information process")]
        public int Numero
        {
            get
            {
                // The record is read only after the validity check, so an unloaded record never
                // reaches Numero_Info_Process.
                if (EstValide == false)
                {
                    return 0;
                }
                else
                {
                    return _oInfo.Numero_Info_Process;
                }
            }
        }
        /// <summary>
        /// Tâche de l'information process
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptLocalisationAttr("_#0032", "Identifiant de la tâche associée")]
        public long Tache
        {
            get
            {
                // Same gate as Numero; 0 is the value for "no task" whether the record is missing
                // or not loaded.
                if (EstValide == false)
                {
                    return 0;
                }
                else
                {
                    return _oInfo.Id_Tache;
                }
            }
        }
        /// <summary>
        /// Récupère la valeur d'une zone configurable de l'information process
        /// </summary>
        /// <param name="p_intNumero">Numéro de la zone configurable</param>
        /// <returns>Valeur de la zone configurable</returns>
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptLocalisationAttr("_#0019", "Valeur de la zone configurable N° X de l'information process")]
        public Object Zone_Configurable(int p_intNumero)
        {
            // Three outcomes: a valid record gives its stored value, an invalid one with a
            // configuration gives that zone's default, and one with neither gives string.Empty.
            // For example, an instance built only from a configuration, asked for zone 3, returns
            // that configuration's default for zone 3.
            if (EstValide == false)
            {
                // Here the number is passed as an int, with no cast.
                if(_oConfigInfo!=null)
                    return _oConfigInfo.get_Donnee_Parametrable_Defaut(p_intNumero);
                else
                    return string.Empty;
            }
            else
            {
                // The raw number is passed through unchanged, so zone numbering is whatever
                // get_Donnee_Param_Value expects; the ten shortcut properties use 1 to 10.
                return _oInfo.get_Donnee_Param_Value(p_intNumero);
            }
        }
        /// <summary>
        /// Zone configurable N 1
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0020", "Valeur de la zone configurable N°1 de l'information process")]
        public Object Zone_Configurable_1
        {
            get
            {
                // Each numbered property is a fixed-argument call of Zone_Configurable, so it
                // follows the same fallback rules.
                return Zone_Configurable(1);
            }
        }
        /// <summary>
        /// Zone configurable N 2
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0021", "Valeur de la zone configurable N°2 de l'information process")]
        public Object Zone_Configurable_2
        {
            get
            {
                return Zone_Configurable(2);
            }
        }
        /// <summary>
        /// Zone configurable N 3
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0022", "Valeur de la zone configurable N°3 de l'information process")]
        public Object Zone_Configurable_3
        {
            get
            {
                return Zone_Configurable(3);
            }
        }
        /// <summary>
        /// Zone configurable N 4
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0023", "Valeur de la zone configurable N°4 de l'information process")]
        public Object Zone_Configurable_4
        {
            get
            {
                return Zone_Configurable(4);
            }
        }
        /// <summary>
        /// Zone configurable N 5
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0024", "Valeur de la zone configurable N°5 de l'information process")]
        public Object Zone_Configurable_5
        {
            get
            {
                return Zone_Configurable(5);
            }
        }
        /// <summary>
        /// Zone configurable N 6
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0025", "Valeur de la zone configurable N°6 de l'information process")]
        public Object Zone_Configurable_6
        {
            get
            {
                return Zone_Configurable(6);
            }
        }
        /// <summary>
        /// Zone configurable N 7
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0026", "Valeur de la zone configurable N°7 de l'information process")]
        public Object Zone_Configurable_7
        {
            get
            {
                return Zone_Configurable(7);
            }
        }
        /// <summary>
        /// Zone configurable N 8
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0027", "Valeur de la zone configurable N°8 de l'information process")]
        public Object Zone_Configurable_8
        {
            get
            {
                return Zone_Configurable(8);
            }
        }
        /// <summary>
        /// Zone configurable N 9
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0028", "Valeur de la zone configurable N°9 de l'information process")]
        public Object Zone_Configurable_9
        {
            get
            {
                return Zone_Configurable(9);
            }
        }
        /// <summary>
        /// Zone configurable N 10
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0029", "Valeur de la zone configurable N°10 de l'information process")]
        public Object Zone_Configurable_10
        {
            get
            {
                return Zone_Configurable(10);
            }
        }
        #endregion
    }
}
