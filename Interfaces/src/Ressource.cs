using DirectPlanning;
using System;
using System.Collections.Generic;
using System.Drawing;
using Calrevo.Controls;

namespace Interfaces
{
    /// <summary>
    /// Each attribute registers the type with the scripting engine as a data type under the given
    /// number; keep the numbers unique across the registered types.
    /// </summary>
    [VSScriptAttr(eVSScriptElement.VSTYPE_DONNEE, 1, true)]
    [VSScriptAttr(eVSScriptElement.VSTYPE_DONNEE, 2, true)]
    [VSScriptAttr(eVSScriptElement.VSTYPE_DONNEE, 3, true)]
    [VSScriptAttr(eVSScriptElement.VSTYPE_DONNEE, 4, true)]
    [VSScriptAttr(eVSScriptElement.VSTYPE_DONNEE, 5, true)]
    [VSScriptAttr(eVSScriptElement.VSTYPE_DONNEE, 6, true)]
    [VSScriptAttr(eVSScriptElement.VSTYPE_DONNEE, 7, true)]
    [VSScriptAttr(eVSScriptElement.VSTYPE_DONNEE, 14, true)]
    [VSScriptAttr(eVSScriptElement.VSTYPE_DONNEE, 43, true)]
    [VSScriptAttr(eVSScriptElement.VSTYPE_DONNEE, 44, true)]
    [VSScriptAttr(eVSScriptElement.VSTYPE_DONNEE, 46, true)]
    public class Ressource : IDirectPlanningObjects
    {
        /// <summary>
        /// Référence à l'objet ressource.
        /// </summary>
        private claAppGestionRessource _claRessource;
        /// <summary>
        /// Constructeur par défaut de la classe.
        /// </summary>
        public Ressource()
        {
            // A resource made by this constructor stays invalid: EstValide returns false and the
            // guarded accessors return empty values.
            this._claRessource = null;
        }
        /// <summary>
        /// Constructeur de la classe.
        /// </summary>
        /// <param name="p_Ressource">Objet de la ressource applicative.</param>
        public Ressource(claAppGestionRessource p_Ressource)
        {
            // A null argument is accepted and gives the same invalid state as the default
            // constructor.
            this._claRessource = p_Ressource;
        }
        /// <summary>
        /// Détermine si les données de la ressource sont valides.
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptArrayAttr(0)]
        [VSScriptLocalisationAttr("_#0192", "Détermine si les données de la ressource sont valides")]
        public bool EstValide
        {
            get
            {
                // Every script-facing accessor checks this before touching _claRessource, so a
                // null reference and a resource that is not loaded yet both look the same to
                // scripts: empty strings, a default colour and false. Keep this check first in any
                // new accessor.
                if (this._claRessource == null || !this._claRessource.EstCharger)
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Code de la ressource.
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0050", "Code de la ressource")]
        public string Code
        {
            get
            {
                // An invalid resource gives an empty string, so scripts can test for an empty code
                // instead of catching a null.
                if (!this.EstValide) return string.Empty;
                return this._claRessource.Code_Ressource;
            }
        }
        /// <summary>
        /// Libellé de la ressource.
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0051", "Libellé de la ressource")]
        public string Libelle
        {
            get
            {
                if (!this.EstValide) return string.Empty;
                return this._claRessource.Libelle;
            }
        }
        /// <summary>
        /// Couleur de la ressource.
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0052", "Couleur de la ressource")]
        public System.Drawing.Color Couleur
        {
            get
            {
                // A default Color has every component at zero and is not a named colour, so
                // scripts can tell it apart from a real resource colour only through IsEmpty, not
                // by comparing against Color.Black.
                if (!this.EstValide) return new System.Drawing.Color();
                return this._claRessource.Couleur;
            }
        }
        /// <summary>
        /// Code de l'unité d'oeuvre à produire.
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptLocalisationAttr("_#0053", "Code de l'unité d'oeuvre à produire")]
        public string Code_UO_a_Produire
        {
            get
            {
                if (!this.EstValide) return string.Empty;
                return this._claRessource.Code_Unite_Oeuvre_A_Produire;
            }
        }
        /// <summary>
        /// Libellé de l'unité d'oeuvre à produire.
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptLocalisationAttr("_#0054", "Libellé de l'unité d'oeuvre à produire")]
        public string Libelle_UO_a_Produire
        {
            get
            {
                if (!this.EstValide) return string.Empty;
                return this._claRessource.Libelle_Unite_Oeuvre_Production;
            }
        }
        /// <summary>
        /// Code de l'unité d'oeuvre opératoire.
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0055", "Code de l'unité d'oeuvre opératoire")]
        public string Code_UO_Operatoire
        {
            get
            {
                if (!this.EstValide) return string.Empty;
                return this._claRessource.Code_Unite_Oeuvre_Operatoire;
            }
        }
        /// <summary>
        /// Libellé de l'unité d'oeuvre opératoire.
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0056", "Libellé de l'unité d'oeuvre opératoire")]
        public string Libelle_UO_Operatoire
        {
            get
            {
                // The literal "" is the same value as string.Empty, so this accessor behaves like
                // the other code and label accessors.
                if (!this.EstValide) return "";
                return this._claRessource.Libelle_Unite_Oeuvre_Operatoire;
            }
        }
        /// <summary>
        /// Code de l'unité d'oeuvre de la cadence.
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0057", "Code de l'unité d'oeuvre de la cadence")]
        public string Code_UO_Cadence
        {
            get
            {
                if (!this.EstValide) return string.Empty;
                return this._claRessource.Code_Unite_Oeuvre_Cadence;
            }
        }
        /// <summary>
        /// Libellé de l'unité d'oeuvre de la cadence.
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0058", "Libellé de l'unité d'oeuvre de la cadence")]
        public string Libelle_UO_Cadence
        {
            get
            {
                // The literal "" is the same value as string.Empty, so this accessor behaves like
                // the other code and label accessors.
                if (!this.EstValide) return "";
                return this._claRessource.Libelle_Unite_Oeuvre_Cadence;
            }
        }
        /// <summary>
        /// Retourne la valeur de la zone configurable N°X de la ressource.
        /// </summary>
        /// <param name="p_intNumero">Numéro à récupérer.</param>
        /// <returns>Valeur récupérée.</returns>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, false)]
        [VSScriptLocalisationAttr("_#0059", "Valeur de la zone configurable N°X de la ressource")]
        public object Zone_Configurable(int p_intNumero)
        {
            // This returns an empty string, not null, when the resource is not loaded, so a script
            // gets the same "no value" result from every configurable field. The number is passed
            // on unchecked; the range it accepts is set by get_Donnee_Param.
            if (!this.EstValide) return string.Empty;
            return this._claRessource.get_Donnee_Param(p_intNumero);
        }
        /// <summary>
        /// Valeur de la zone configurable N°1 de la ressource.
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0060", "Valeur de la zone configurable N°1 de la ressource")]
        public object Zone_Configurable_1
        {
            get
            {
                // Fields 1 to 10 are fixed shortcuts to Zone_Configurable; they keep the same
                // empty-string rule when the resource is not loaded.
                if (!this.EstValide) return string.Empty;
                return this._claRessource.get_Donnee_Param(1);
            }
        }
        /// <summary>
        /// Valeur de la zone configurable N°2 de la ressource.
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0061", "Valeur de la zone configurable N°2 de la ressource")]
        public object Zone_Configurable_2
        {
            get
            {
                if (!this.EstValide) return string.Empty;
                return this._claRessource.get_Donnee_Param(2);
            }
        }
        /// <summary>
        /// Valeur de la zone configurable N°3 de la ressource.
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0062", "Valeur de la zone configurable N°3 de la ressource")]
        public object Zone_Configurable_3
        {
            get
            {
                if (!this.EstValide) return string.Empty;
                return this._claRessource.get_Donnee_Param(3);
            }
        }
        /// <summary>
        /// Valeur de la zone configurable N°4 de la ressource.
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0063", "Valeur de la zone configurable N°4 de la ressource")]
        public object Zone_Configurable_4
        {
            get
            {
                if (!this.EstValide) return string.Empty;
                return this._claRessource.get_Donnee_Param(4);
            }
        }
        /// <summary>
        /// Valeur de la zone configurable N°5 de la ressource.
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0064", "Valeur de la zone configurable N°5 de la ressource")]
        public object Zone_Configurable_5
        {
            get
            {
                if (!this.EstValide) return string.Empty;
                return this._claRessource.get_Donnee_Param(5);
            }
        }
        /// <summary>
        /// Valeur de la zone configurable N°6 de la ressource.
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0065", "Valeur de la zone configurable N°6 de la ressource")]
        public object Zone_Configurable_6
        {
            get
            {
                if (!this.EstValide) return string.Empty;
                return this._claRessource.get_Donnee_Param(6);
            }
        }
        /// <summary>
        /// Valeur de la zone configurable N°7 de la ressource.
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0066", "Valeur de la zone configurable N°7 de la ressource")]
        public object Zone_Configurable_7
        {
            get
            {
                if (!this.EstValide) return string.Empty;
                return this._claRessource.get_Donnee_Param(7);
            }
        }
        /// <summary>
        /// Valeur de la zone configurable N°8 de la ressource.
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0067", "Valeur de la zone configurable N°8 de la ressource")]
        public object Zone_Configurable_8
        {
            get
            {
                if (!this.EstValide) return string.Empty;
                return this._claRessource.get_Donnee_Param(8);
            }
        }
        /// <summary>
        /// Valeur de la zone configurable N°9 de la ressource.
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0068", "Valeur de la zone configurable N°9 de la ressource")]
        public object Zone_Configurable_9
        {
            get
            {
                if (!this.EstValide) return string.Empty;
                return this._claRessource.get_Donnee_Param(9);
            }
        }
        /// <summary>
        /// Valeur de la zone configurable N°10 de la ressource.
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0069", "Valeur de la zone configurable N°10 de la ressource")]
        public object Zone_Configurable_10
        {
            get
            {
                if (!this.EstValide) return string.Empty;
                return this._claRessource.get_Donnee_Param(10);
            }
        } 
        /// <summary>
        /// Détermine si l'information process est active sur la ressource.
        /// </summary>
        /// <param name="p_Num_IP">Numéro de la donnée à rechercher.</param>
        /// <returns>Vrai si active, faux sinon.</returns>
        [VSScriptAttr(eVSScriptElement.USED_IN, 0, true)]
        [VSScriptArrayAttr(0)]
        [VSScriptFilterAttr("type_planning", eTypePlanning.eOrdonnancement)]
        [VSScriptLocalisationAttr("_#0070", "Détermine si l'information process est active sur la ressource")]
        public bool Est_IP_Actif(short p_Num_IP)
        {
            // When the resource is not loaded, every process-information number reads as inactive.
            if (!this.EstValide) return false;
            return this._claRessource.Est_Information_Process_Active_Sur_Ressource(p_Num_IP);
        }
        /// <summary>
        /// Obtient l'information de plages actives sur la journée par rapport au calendrier de la ressource.
        /// </summary>
        /// <param name="p_date">Date à récupérer</param>
        /// <returns>Ensemble des plages horaires du jour trouvées ou null sinon.</returns>
        [VSScriptLocalisationAttr("_#0071", "Obtient l'information de plages actives sur la journée par rapport au calendrier de la ressource")]
        public List<claAppIntervalCalendrier> getPlageHoraireJour(DateTime p_date)
        {
            // Unlike the properties above, this does not check EstValide, so a resource built with
            // the default constructor throws instead of returning an empty result. The call always
            // passes true as the second argument of the calendar lookup.
            return this._claRessource.Calendrier.getPlageHoraireJour(p_date, true);
        }
        /// <summary>
        /// Retourne le libellé de la donnée référence.
        /// </summary>
        /// <param name="p_NumDonneeRef">Numéro de la donnée référence.</param>
        /// <param name="p_code">Code à rechercher.</param>
        /// <returns>Libellé associé à la donnée réf (si trouvée).</returns>
        public string Libelle_DonneeRef(int p_NumDonneeRef, string p_code)
        {
            // This does not check EstValide either: it reads the reference data through the
            // resource's planning and needs _claRessource and its Planning to be set. What comes
            // back for an unknown number or code depends on GetLibelle.
            return this._claRessource.Planning.dsDonneesReference.DONNEE_REF.GetLibelle(p_NumDonneeRef, p_code);
        }
        /// <summary>
        /// Retourne la couleur de la donnée référence.
        /// </summary>
        /// <param name="p_NumDonneeRef">Numéro de la donnée référence.</param>
        /// <param name="p_code">Code à rechercher.</param>
        /// <returns>Couleur associée à la donnée réf (si trouvée).</returns>
        public Color Couleur_DonneeRef(int p_NumDonneeRef, string p_code)
        {
            // Like Libelle_DonneeRef, this goes through the resource's planning without checking
            // EstValide, so it needs _claRessource and its Planning to be set.
            return this._claRessource.Planning.dsDonneesReference.DONNEE_REF.GetCouleur(p_NumDonneeRef, p_code);
        }
    }
}
