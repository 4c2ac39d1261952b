using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace DirectPlanning
{
    /// <summary>
    /// La configuration d'une entité dans l'écran des entités : son numéro (la place où elle est
    /// rangée) et celui de ses valeurs à l'ouverture (Numero_Origine, 0 pour une entité nouvelle),
    /// son état (active, à supprimer), ses liaisons vers les autres entités et leur décalage quand
    /// une entité change de place, et ce qui l'utilise ailleurs.
    /// </summary>
    public partial class claAppGestionConfigEntite
    {
        private const int MAX_ENTITE = 10;

        /// <summary>Nom de la zone paramétrable N°p_intNumero (1 à 10) ; vide quand la zone n'est pas utilisée.</summary>
        public string get_Libelle_Parametre(int p_intNumero) => EstCharger ? Enregistrement.get_LABEL_PARAM(p_intNumero) ?? string.Empty : string.Empty;

        /// <summary>Type de la zone N°p_intNumero tel que rangé (type et numéro de fonction ou de donnée de référence).</summary>
        public eNumTypeZone get_Type_Parametre(int p_intNumero) => (eNumTypeZone)Enregistrement.get_TYPE_PARAM(p_intNumero);

        protected override string NomElement => Texte("l'entité");

        /// <summary>Numéro de l'entité (sa place) ; 0 sans configuration chargée.</summary>
        public short Numero => EstCharger ? Enregistrement.NUM_ENTITE : (short)0;

        /// <summary>Numéro sous lequel les valeurs de l'entité sont rangées (celui de sa lecture) ; 0 pour une entité nouvelle.</summary>
        public short Numero_Origine { get; private set; }

        /// <summary>L'entité est configurée et active (vrai pour une configuration lue).</summary>
        public bool Active { get; set; }

        /// <summary>L'entité a été désactivée : sa configuration et ses valeurs sont à supprimer à l'enregistrement.</summary>
        public bool ASupprimer { get; set; }

        /// <summary>Une autre entité prend le numéro d'origine de celle-ci : ses valeurs restent, rangées à part, jusqu'à leur renumérotation.</summary>
        public bool Entite_Active_SurNumeroOrigine { get; set; }

        /// <summary>Pour chaque numéro d'entité (1 à 10), le numéro où sa liaison est passée après les décalages.</summary>
        public int[] TabLiaisonsDecale { get; private set; } = f_Liaisons_Sans_Decalage();

        private static int[] f_Liaisons_Sans_Decalage() => Enumerable.Range(0, MAX_ENTITE + 1).ToArray();

        private void f_Etat_Initial(bool p_blnActive)
        {
            Numero_Origine = p_blnActive ? Enregistrement.NUM_ENTITE : (short)0;
            Active = p_blnActive;
            ASupprimer = false;
            Entite_Active_SurNumeroOrigine = false;
            TabLiaisonsDecale = f_Liaisons_Sans_Decalage();
        }

        public override bool Charger(int p_Numero)
        {
            if (!base.Charger(p_Numero))
                return false;
            f_Etat_Initial(true);
            return true;
        }

        /// <summary>Nouvelle configuration de l'entité N°p_NumEntite, hors de la table jusqu'à Enregistrer.</summary>
        public bool Ajouter(int p_NumEntite)
        {
            Ajouter(p_NumEntite.ToString(CultureInfo.InvariantCulture));
            Enregistrement.NUM_ENTITE = (short)p_NumEntite;
            f_Etat_Initial(false);
            return true;
        }

        /// <summary>Lie (ou délie) l'entité à l'entité N°p_NumEntite (colonne FLAG_LIAISON_ENTITE_n).</summary>
        public void set_Liaison_Active(int p_NumEntite, bool p_blnActive)
        {
            if (EstCharger && p_NumEntite >= 1 && p_NumEntite <= MAX_ENTITE)
                Enregistrement["FLAG_LIAISON_ENTITE_" + p_NumEntite] = p_blnActive;
        }

        /// <summary>Une couleur est donnée automatiquement à chaque nouvelle valeur de l'entité (registre, une case par entité).</summary>
        public bool Couleur_Automatique
        {
            get
            {
                bool[] w_Tab = f_Couleurs_Auto();
                return Numero >= 1 && Numero <= w_Tab.Length && w_Tab[Numero - 1];
            }
            set
            {
                if (Numero < 1)
                    return;
                bool[] w_Tab = f_Couleurs_Auto();
                if (w_Tab.Length < MAX_ENTITE + 1)
                    Array.Resize(ref w_Tab, MAX_ENTITE + 1);
                w_Tab[Numero - 1] = value;
                _oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ATTRIBUTION_COULEUR_AUTO, eCleSysRegistre_AttibutionCouleur.ParEntité, w_Tab);
            }
        }

        private bool[] f_Couleurs_Auto()
        {
            return _oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ATTRIBUTION_COULEUR_AUTO, eCleSysRegistre_AttibutionCouleur.ParEntité) as bool[] ?? new bool[MAX_ENTITE + 1];
        }

        /// <summary>Les zones de l'entité ont changé : la liste de ses valeurs reprend ses colonnes par défaut.</summary>
        public void Reset_Colonne_Registre()
        {
            if (Numero >= 1)
                _oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.RepertoireEntite, eSousChapitreSysRegistre_General.ListeEntites, eCleSysRegistre_Liste_Colonnes.ListeEntitesValeur1 + Numero - 1, null);
        }

        /// <summary>Vide la zone N°p_NumZone de toutes les valeurs de l'entité.</summary>
        public void RAZ_ZoneParametrable_Donnees(int p_NumZone)
        {
            foreach (dsEntite0.ENTITERow w_Row in f_Valeurs())
                w_Row["DONNEE_PARAM_" + p_NumZone] = string.Empty;
        }

        /// <summary>Les valeurs de l'entité (rangées sous son numéro d'origine, ou son numéro pour une entité nouvelle).</summary>
        public IEnumerable<dsEntite0.ENTITERow> f_Valeurs()
        {
            short w_Num = Numero_Origine != 0 ? Numero_Origine : Numero;
            return _oPlanning.dsEntite.ENTITE.Select("NUM_ENTITE = " + w_Num, "COD_ENTITE", DataViewRowState.CurrentRows).Cast<dsEntite0.ENTITERow>();
        }

        /// <summary>Deux entités actives ne portent pas le même nom ; faux (et message) sinon.</summary>
        public bool Controle_Unicite(ref claAppGestionConfigEntite p_oAutre)
        {
            if (p_oAutre == null || ReferenceEquals(p_oAutre, this) || !EstCharger || !p_oAutre.EstCharger || !Active || !p_oAutre.Active || Numero == p_oAutre.Numero)
                return true;
            string w_strNom = (Enregistrement.LABEL_ENTITE ?? string.Empty).Trim();
            if (w_strNom.Length == 0 || string.Compare(w_strNom, (p_oAutre.Enregistrement.LABEL_ENTITE ?? string.Empty).Trim(), true) != 0)
                return true;
            return Refuser(Texte("Les entités %1 et %2 portent le même nom « %3 ».", Numero.ToString(), p_oAutre.Numero.ToString(), w_strNom));
        }

        /// <summary>
        /// Avant l'enregistrement : les liaisons des valeurs de l'entité suivent les entités liées
        /// qui ont changé de place, et celles qui ne sont plus actives sont effacées (code et libellé).
        /// </summary>
        public bool Supprime_Liaisons()
        {
            if (!EstCharger)
                return true;
            foreach (dsEntite0.ENTITERow w_Row in f_Valeurs().ToList())
            {
                var w_Codes = new string[MAX_ENTITE + 1];
                for (int n = 1; n <= MAX_ENTITE; n++)
                {
                    int w_Dest = TabLiaisonsDecale[n];
                    if (w_Dest >= 1 && w_Dest <= MAX_ENTITE && w_Row["COD_ENTITE_LIEE_" + n] is string w_strCode && w_strCode.Length > 0)
                        w_Codes[w_Dest] = w_strCode;
                }
                for (int n = 1; n <= MAX_ENTITE; n++)
                {
                    bool w_blnLiee = Enregistrement["FLAG_LIAISON_ENTITE_" + n] is bool b && b;
                    w_Row["COD_ENTITE_LIEE_" + n] = w_blnLiee && w_Codes[n] != null ? w_Codes[n] : string.Empty;
                    if (!w_blnLiee || w_Codes[n] == null)
                        w_Row["SUP_LIB_ENTITE_" + n] = string.Empty;
                }
            }
            TabLiaisonsDecale = f_Liaisons_Sans_Decalage();
            return true;
        }

        /// <summary>Après renumérotation : chaque valeur de l'entité reprend le libellé des valeurs qu'elle lie.</summary>
        public void Libelle_Supplementaires()
        {
            foreach (dsEntite0.ENTITERow w_Row in _oPlanning.dsEntite.ENTITE.Select("NUM_ENTITE = " + Numero, string.Empty, DataViewRowState.CurrentRows).Cast<dsEntite0.ENTITERow>())
            {
                for (int n = 1; n <= MAX_ENTITE; n++)
                {
                    string w_strCode = w_Row["COD_ENTITE_LIEE_" + n] as string;
                    w_Row["SUP_LIB_ENTITE_" + n] = string.IsNullOrEmpty(w_strCode) ? string.Empty : _oPlanning.dsEntite.ENTITE.GetLibelle((short)n, w_strCode);
                }
            }
        }

        /// <summary>Les méthodes de calcul dont le code lit l'entité (Entite(n)), une ligne chacune ; vide sinon.</summary>
        public string Entite_Utilise_Methode_Calcul()
        {
            short w_Num = Numero_Origine != 0 ? Numero_Origine : Numero;
            var w_Lignes = _oPlanning.dsMethodesCalcul.METHODES_CALCUL.Select(string.Empty, "ORDRE", DataViewRowState.CurrentRows)
                .Where(r => System.Text.RegularExpressions.Regex.IsMatch(Convert.ToString(r["CODE"]), @"\bEntite\s*\(\s*" + w_Num + @"\s*\)"))
                .Select(r => Texte("Méthode de calcul %1", Convert.ToString(r["LIBELLE"])));
            return string.Join(Environment.NewLine, w_Lignes);
        }

        /// <summary>Ce qui empêche de désactiver l'entité : les marqueurs reportés sur ses valeurs, une ligne chacun ; vide sinon.</summary>
        public string Controle_Suppression_Possible()
        {
            short w_Num = Numero_Origine != 0 ? Numero_Origine : Numero;
            var w_Lignes = _oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.Select("FLAG_PORTEE_ETENDUE = true AND NUM_ENTITE_PORTEE = " + w_Num, "NUM_MARQUEUR", DataViewRowState.CurrentRows)
                .Select(r => Texte("Le marqueur %1 est reporté sur les tâches de la même entité", Convert.ToString(r["LABEL_MARQUEUR"])));
            return string.Join(Environment.NewLine, w_Lignes);
        }

        private object[] _Copie;
        private short _Copie_Numero_Origine;
        private bool _Copie_Active, _Copie_ASupprimer;

        /// <summary>Retient la configuration de p_oSource (valeurs et état) pour Coller.</summary>
        public void Copier(ref claAppGestionConfigEntite p_oSource)
        {
            _Copie = p_oSource.EstCharger ? p_oSource.Enregistrement.ItemArray : null;
            _Copie_Numero_Origine = p_oSource.Numero_Origine;
            _Copie_Active = p_oSource.EstCharger && p_oSource.Active;
            _Copie_ASupprimer = p_oSource.ASupprimer;
        }

        /// <summary>
        /// Met dans la configuration la configuration copiée, à son propre numéro : une entité
        /// change de place avec ses valeurs (qui gardent leur numéro d'origine). Une copie vide vide
        /// la configuration.
        /// </summary>
        public void Coller()
        {
            if (!EstCharger)
                return;
            foreach (DataColumn w_Col in Table.Columns)
            {
                if (w_Col.ColumnName != "NUM_ENTITE")
                    Enregistrement[w_Col] = _Copie != null ? _Copie[w_Col.Ordinal] : w_Col.DataType == typeof(bool) ? false : w_Col.DefaultValue;
            }
            Numero_Origine = _Copie_Numero_Origine;
            Active = _Copie_Active;
            ASupprimer = _Copie_ASupprimer;
        }
    }
}
