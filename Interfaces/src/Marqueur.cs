/*
 * Exposes a task marker as read-only script properties: active flag, state, received indicator,
 * planned and actual reception dates, state colour and ten configurable zones. EstValide is the
 * single gate. Once a loaded marker is held, each property reads straight from it. Otherwise a
 * neutral value comes back instead: false, 0, claGlobalInfo.DATE_NULLE, or a default Color.
 * Configurable zones take a second path, falling back to the configuration's defaults when the
 * marker is unusable. Zone_Configurable_1 to Zone_Configurable_10 all route through
 * Zone_Configurable, which narrows the zone number to short before calling the marker or its
 * configuration.
 */
using System;
using Calrevo.Controls;
using DirectPlanning;

namespace Interfaces
{

    /// <summary>
    /// Marqueur dans la gestion des marqueurs
    /// </summary>
    [VSScriptAttr(eVSScriptElement.VSTYPE_DONNEE)]
    public class Marqueur : IDirectPlanningObjects
    {
        #region Attributs Privés
        /// <summary>
        /// Holds the live marker values; it is null when the instance is built from a configuration
        /// only.
        /// </summary>
        private claAppGestionTacheMarqueur _oMarqueur; //Marqueur 
        /// <summary>
        /// Only read for default zone values when the marker is missing or not loaded.
        /// </summary>
        private claAppgestionConfigMarqueur _oConfigMarqueur; //Configuration du marqueur 
        #endregion

        #region Constructeurs
        /// <summary>
        /// Constructeur de la classe Marqueur
        /// </summary>
        /// <param name="p_Marqueur">Marqueur</param>
        public Marqueur(claAppGestionTacheMarqueur p_Marqueur)
        {
            _oMarqueur = p_Marqueur;
            // The configuration is taken from the marker, so p_Marqueur must be non-null for this
            // constructor to succeed.
            _oConfigMarqueur = p_Marqueur.getConfiguration();
        }
        /// <summary>
        /// Constructeur par copie de la classe Marqueur
        /// </summary>
        /// <param name="p_ConfigMarqueur">Marqueur</param>
        public Marqueur(claAppgestionConfigMarqueur p_ConfigMarqueur)
        {
            // _oMarqueur stays null, so EstValide is false for the whole life of this instance and
            // only configuration defaults are reachable.
            _oConfigMarqueur = p_ConfigMarqueur;
        }
        #endregion

        #region Propreietes Publique
        /// <summary>
        /// Propriété qui permet de savoir si le marqueur est valide
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptArrayAttr(eVSScriptSerializable.vssAll)]
        [VSScriptLocalisationAttr("_#0189", "Détermine si les données du marqueur sont valides")]
        public bool EstValide
        {
            get
            {
                // A marker that exists but whose EstCharger is false is treated like a missing
                // one, so unloaded data is never exposed.
                if (    (_oMarqueur == null)
                     || (_oMarqueur.EstCharger == false))
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Etat actif du marqueur
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0034", "Détermine si le marqueur est actif")]
        public Boolean Actif
        {
            get
            {
                // false here means "unknown", not a real inactive marker; callers needing the
                // difference must test EstValide first.
                if (EstValide == false)
                {
                    return false;
                }
                else
                {
                    return _oMarqueur.FLAG_ACTIF;
                }
            }
        }
        /// <summary>
        /// Etat du marqueur
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0035", "Etat du marqueur")]
        public Int16 Etat
        {
            get
            {
                // 0 is returned for an invalid marker, so a genuine state 0 cannot be told apart
                // without EstValide.
                if (EstValide == false)
                {
                    return 0;
                }
                else
                {
                    return _oMarqueur.NUM_ETAT;
                }
            }
        }
        /// <summary>
        /// Détermine si le marqueur est en état reçu
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0036", "Détermine si le marqueur est en état reçu")]
        public Int16 Recu
        {
            get
            {
                // Despite its name this is an Int16 taken as is from RECEPTION_ELEMENT, not a
                // boolean; invalid markers give 0.
                if (EstValide == false)
                {
                    return 0;
                }
                else
                {
                    return _oMarqueur.RECEPTION_ELEMENT;
                }
            }
        }
        /// <summary>
        /// Date de réception prévue
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0037", "Date de réception prévue du marqueur")]
        public DateTime Date_Reception_Prevue
        {
            get
            {
                // The shared DATE_NULLE value stands for "no date", rather than DateTime.MinValue
                // or an exception.
                if (EstValide == false)
                {
                    return claGlobalInfo.DATE_NULLE;
                }
                else
                {
                    return _oMarqueur.DATE_RECEPTION_PREVUE;
                }
            }
        }
        /// <summary>
        /// Date de rédection effective
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0038", "Date de réception effective du marqueur")]
        public DateTime Date_Reception_Effective
        {
            get
            {
                // Same sentinel as the planned date, so both dates of an invalid marker compare
                // equal.
                if (EstValide == false)
                {
                    return claGlobalInfo.DATE_NULLE; 
                }
                else
                {
                    return _oMarqueur.DATE_RECEPTION_EFFECTIVE;
                }

            }
        }
        /// <summary>
        /// Couleur du marqueur
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0039", "Couleur du marqueur")]
        public System.Drawing.Color Couleur
        {
            get
            {
                // The colour is computed by the marker from its state through getCouleurEtat, not
                // stored directly.
                if (EstValide == false)
                {
                    // A default-constructed Color is the neutral colour for an invalid marker.
                    return new System.Drawing.Color();
                }
                else
                {
                    return _oMarqueur.getCouleurEtat();
                }
            }
        }
        /// <summary>
        /// Récupère la valeur de la zone configurable N°X
        /// </summary>
        /// <param name="p_intNumero">Numéro de la zone configurable</param>
        /// <returns>Valeur de la zone configurable</returns>
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptLocalisationAttr("_#0059", "Valeur de la zone configurable N°X de la ressource")]
        public Object Zone_Configurable(int p_intNumero)
        {
            // Same three-way rule as the information process: live value, else configuration
            // default, else string.Empty.
            if (EstValide == false)
            {
                // The zone number is cast to short here, as in the live branch, because both
                // marker methods take a short index.
                if (_oConfigMarqueur != null)
                    return _oConfigMarqueur.get_Donnee_Parametrable_Defaut((short)p_intNumero);
                else
                    return string.Empty;
            }
            else
            {
                // The live value comes from get_DONNEE_PARAM with the number narrowed to short;
                // the ten shortcut properties only pass 1 to 10.
                return _oMarqueur.get_DONNEE_PARAM((short)p_intNumero);
            }
        }
        /// <summary>
        /// Zone configurable N 1
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0040", "Valeur de la zone configurable N°1 du marqueur")]
        public Object Zone_Configurable_1
        {
            get
            {
                // Fixed call with zone 1; the other nine properties differ only by this number.
                return Zone_Configurable(1);
            }
        }
        /// <summary>
        /// Zone configurable N 2
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0041", "Valeur de la zone configurable N°2 du marqueur")]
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
        [VSScriptLocalisationAttr("_#0042", "Valeur de la zone configurable N°3 du marqueur")]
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
        [VSScriptLocalisationAttr("_#0043", "Valeur de la zone configurable N°4 du marqueur")]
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
        [VSScriptLocalisationAttr("_#0044", "Valeur de la zone configurable N°5 du marqueur")]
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
        [VSScriptLocalisationAttr("_#0045", "Valeur de la zone configurable N°6 du marqueur")]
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
        [VSScriptLocalisationAttr("_#0046", "Valeur de la zone configurable N°7 du marqueur")]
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
        [VSScriptLocalisationAttr("_#0047", "Valeur de la zone configurable N°8 du marqueur")]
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
        [VSScriptLocalisationAttr("_#0048", "Valeur de la zone configurable N°9 du marqueur")]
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
        [VSScriptLocalisationAttr("_#0049", "Valeur de la zone configurable N°10 du marqueur")]
        public Object Zone_Configurable_10
        {
            get
            {
                // Zone 10 is the highest number reachable through a shortcut property; other
                // numbers need Zone_Configurable directly.
                return Zone_Configurable(10);
            }
        }
        #endregion
    }
}
