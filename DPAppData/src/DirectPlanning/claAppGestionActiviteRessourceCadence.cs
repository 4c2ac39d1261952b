using System;
using System.Data;
using System.Linq;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>
    /// Coefficients de cadence d'une opération sur une machine (table ACTIVITE_RESSOURCE_CADENCE) :
    /// un coefficient par valeur d'un élément technique, ou par couple de valeurs de deux éléments,
    /// qui multiplie la cadence de la machine pour les tâches qui portent ces valeurs.
    /// </summary>
    public class claAppGestionActiviteRessourceCadence : claAppGestionRoot
    {
        private string _strCodeActivite;
        private string _strCodeRessource;

        public claAppGestionActiviteRessourceCadence(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        public new dsActiviteRessourceCadence0.ACTIVITE_RESSOURCE_CADENCERow Enregistrement => (dsActiviteRessourceCadence0.ACTIVITE_RESSOURCE_CADENCERow)base.Enregistrement;

        protected override DataTable Table => _oPlanning.dsActiviteRessourceCadence.ACTIVITE_RESSOURCE_CADENCE;
        protected override string NomElement => Texte("le coefficient de cadence");

        /// <summary>Coefficients de l'opération et de la machine désignées par le dernier Charger(opération, machine).</summary>
        public dsActiviteRessourceCadence0.ACTIVITE_RESSOURCE_CADENCERow[] Enregistrements =>
            _oPlanning.dsActiviteRessourceCadence.ACTIVITE_RESSOURCE_CADENCE
                .Where(r => r.RowState != DataRowState.Deleted && Egal(r.COD_ACTIVITE, _strCodeActivite) && Egal(r.COD_RESSOURCE, _strCodeRessource)).ToArray();

        /// <summary>Désigne l'opération et la machine dont les coefficients sont gérés ; vrai quand elles en ont.</summary>
        public bool Charger(string p_strCodeActivite, string p_strCodeRessource)
        {
            Decharger();
            _strCodeActivite = p_strCodeActivite;
            _strCodeRessource = p_strCodeRessource;
            return Enregistrements.Length > 0;
        }

        /// <summary>Charge le coefficient des valeurs p_strCode1 (élément N° p_Num1) et p_strCode2 (élément N° p_Num2, 0 sans second élément).</summary>
        public bool Charger(string p_strCode1, int p_Num1, string p_strCode2, int p_Num2)
        {
            Decharger();
            var w_Row = Enregistrements.FirstOrDefault(r => r.NUM_ELEMENT_TECHNIQUE_1 == p_Num1 && r.NUM_ELEMENT_TECHNIQUE_2 == p_Num2
                                                            && Egal(r.COD_ELEMENT_TECHNIQUE_1, p_strCode1) && Egal(r.COD_ELEMENT_TECHNIQUE_2, p_strCode2 ?? string.Empty));
            if (w_Row == null)
                return false;
            f_Positionner(w_Row);
            return true;
        }

        /// <summary>Prépare un nouveau coefficient de l'opération et de la machine, hors de la table jusqu'à Enregistrer.</summary>
        public bool Ajouter(string p_strCodeActivite, string p_strCodeRessource)
        {
            _strCodeActivite = p_strCodeActivite;
            _strCodeRessource = p_strCodeRessource;
            base.Ajouter(null);
            Enregistrement.COD_ACTIVITE = p_strCodeActivite;
            Enregistrement.COD_RESSOURCE = p_strCodeRessource;
            return true;
        }

        /// <summary>Un seul coefficient par valeurs des éléments techniques (p_NumChamp = 1).</summary>
        public override bool Valider(ref int p_NumChamp)
        {
            if (!EstCharger)
                return true;
            var w_Cle = Table.PrimaryKey.Select(c => Enregistrement[c]).ToArray();
            DataRow w_Existant = Table.Rows.Find(w_Cle);
            if (w_Existant != null && !ReferenceEquals(w_Existant, Enregistrement))
            {
                p_NumChamp = 1;
                return Refuser(Texte("Un coefficient existe déjà pour ces valeurs des éléments techniques."));
            }
            return true;
        }

        /// <summary>Supprime tous les coefficients de l'opération et de la machine.</summary>
        public override bool Supprimer()
        {
            Decharger();
            foreach (var w_Row in Enregistrements)
                w_Row.Delete();
            return true;
        }

        /// <summary>Supprime le coefficient chargé.</summary>
        public bool SupprimerCourant()
        {
            return base.Supprimer();
        }

        /// <summary>
        /// Retire les coefficients qui ne répondent plus au mode de cadence de l'opération sur la machine :
        /// tous hors des modes par éléments techniques, sinon ceux d'autres éléments que les siens.
        /// </summary>
        public void Purge()
        {
            claAppGestionActiviteRessource w_oLien = null;
            if (!claAppGestionActiviteRessource.Factory(_oPlanning, _strCodeActivite, _strCodeRessource, ref w_oLien, false))
                return;
            var w_Lien = w_oLien.Enregistrement;
            foreach (var w_Row in Enregistrements)
            {
                bool w_blnGarder = w_Lien.TYPE_IMPOSITION_CADENCE == claAppGestionActiviteRessource.CADENCE_UN_ELEMENT
                                       ? w_Row.NUM_ELEMENT_TECHNIQUE_1 == w_Lien.NUM_ELEMENT_TECHNIQUE_PASSAGE_1 && w_Row.NUM_ELEMENT_TECHNIQUE_2 == 0
                                       : w_Lien.TYPE_IMPOSITION_CADENCE == claAppGestionActiviteRessource.CADENCE_DEUX_ELEMENTS
                                         && w_Row.NUM_ELEMENT_TECHNIQUE_1 == w_Lien.NUM_ELEMENT_TECHNIQUE_PASSAGE_1 && w_Row.NUM_ELEMENT_TECHNIQUE_2 == w_Lien.NUM_ELEMENT_TECHNIQUE_PASSAGE_2;
                if (!w_blnGarder)
                    w_Row.Delete();
            }
        }

        internal static bool Egal(string p_str1, string p_str2)
        {
            return string.Equals(p_str1 ?? string.Empty, p_str2 ?? string.Empty, StringComparison.OrdinalIgnoreCase);
        }
    }
}
