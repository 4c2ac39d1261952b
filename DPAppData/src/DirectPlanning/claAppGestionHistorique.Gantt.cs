using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    public partial class claAppHistorique : IDisposable
    {
        /// <summary>Table de l'enregistrement et valeurs de sa clé, pour le retrouver à l'annulation.</summary>
        internal DataTable Table { get; private set; }

        internal object[] Cle { get; private set; }

        /// <summary>
        /// Note l'enregistrement p_Row avant que l'action p_Action ne le change : son état initial
        /// (aucun pour un ajout). Son état final est lu à la validation du groupe.
        /// </summary>
        public void Initialiser(eTypeActionModification p_Action, eTypeElementModification p_Element, DataRow p_Row)
        {
            TypeAction = p_Action;
            TypeElement = p_Element;
            Statut = p_Row.RowState;
            Table = p_Row.Table;
            DataRowVersion w_Version = p_Row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Default;
            Cle = Table.PrimaryKey.Select(c => p_Row[c, w_Version]).ToArray();
            EtatInitial = p_Action == eTypeActionModification.Ajout ? null : Table.Columns.Cast<DataColumn>().Select(c => p_Row[c, w_Version]).ToArray();
        }

        /// <summary>
        /// Note l'enregistrement p_Row qu'on va écrire, avec son état d'avant la saisie
        /// (p_EtatInitial ; null pour un enregistrement nouveau).
        /// </summary>
        internal void Initialiser(DataRow p_Row, object[] p_EtatInitial)
        {
            TypeAction = p_EtatInitial == null ? eTypeActionModification.Ajout : eTypeActionModification.ModifierValeur;
            TypeElement = eTypeElementModification.Ligne;
            Statut = p_Row.RowState;
            Table = p_Row.Table;
            Cle = Table.PrimaryKey.Select(c => p_Row[c]).ToArray();
            EtatInitial = p_EtatInitial;
        }

        /// <summary>Vrai quand p_Autre note le même enregistrement (même table, même clé).</summary>
        internal bool Meme_Enregistrement(claAppHistorique p_Autre)
        {
            return p_Autre != null && ReferenceEquals(Table, p_Autre.Table) && Cle != null && p_Autre.Cle != null && Cle.SequenceEqual(p_Autre.Cle);
        }

        /// <summary>L'enregistrement tel qu'il est dans sa table ; null s'il n'y est pas (ou plus).</summary>
        internal DataRow Ligne()
        {
            if (Table == null || Cle == null || Cle.Length == 0)
                return null;
            DataRow w_Row = Cle.Length == 1 ? Table.Rows.Find(Cle[0]) : Table.Rows.Find(Cle);
            return w_Row != null && w_Row.RowState != DataRowState.Deleted ? w_Row : null;
        }

        internal void Lire_Etat_Final()
        {
            EtatFinal = Ligne()?.ItemArray;
        }

        /// <summary>Remet l'enregistrement dans l'état p_Etat : null l'enlève de sa table.</summary>
        internal void Appliquer(object[] p_Etat)
        {
            DataRow w_Row = Ligne();
            if (p_Etat == null)
                w_Row?.Delete();
            else if (w_Row != null)
                w_Row.ItemArray = p_Etat;
            else
                Table.Rows.Add(p_Etat);
        }

        public void Dispose()
        {
            Table = null;
            Cle = null;
        }
    }

    public partial class claAppGroupeHistorique
    {
        /// <summary>Tâches sélectionnées au début et à la fin du groupe.</summary>
        public List<long> Selection_Initiale { get; set; } = new List<long>();

        public List<long> Selection_Finale { get; set; } = new List<long>();

        /// <summary>Annulé : ses modifications sont défaites.</summary>
        public bool Defait { get; set; }

        /// <summary>Les tâches que le groupe a changées, telles qu'elles sont dans le planning.</summary>
        public List<dsTache1.TACHERow> TacheModifiees
        {
            get
            {
                return Modifications.Values.Where(m => m.Table is dsTache1.TACHEDataTable).Select(m => m.Ligne()).OfType<dsTache1.TACHERow>().Distinct().ToList();
            }
        }
    }

    /// <summary>
    /// L'historique d'annulation : chaque action de l'utilisateur ouvre un groupe (Ajouter_Groupe),
    /// y note les enregistrements qu'elle va changer (Ajouter_Element) puis le ferme
    /// (Valider_Groupe) ou l'abandonne (Annuler_Groupe). Defaire remet les enregistrements du groupe
    /// courant dans leur état initial, Refaire dans leur état final. Le groupe courant reste celui
    /// qui vient d'être défait ou refait.
    /// </summary>
    public partial class claAppGestionHistorique
    {
        private readonly ClaAppPlanning _oPlanning;
        private claAppGroupeHistorique _GroupeOuvert;
        private int _intNiveauOuverture;
        private int _intNumero;

        public claAppGestionHistorique()
        {
        }

        public claAppGestionHistorique(ClaAppPlanning p_oPlanning)
        {
            _oPlanning = p_oPlanning;
        }

        /// <summary>Un groupe est ouvert et attend sa validation.</summary>
        public bool Groupe_En_Cours => _GroupeOuvert != null;

        /// <summary>Date à gauche du Gantt et tâches sélectionnées que la dernière annulation (ou reprise) remet.</summary>
        public DateTime DateDebutGauche { get; private set; }

        public List<long> TacheSelectionnee { get; private set; } = new List<long>();

        /// <summary>
        /// Ouvre un groupe ; un groupe déjà ouvert reçoit les modifications des actions qu'on y
        /// imbrique, et se ferme avec la dernière validation.
        /// </summary>
        public void Ajouter_Groupe(string p_strDesignation, eTypeGroupeHistorique p_Type = eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique p_Action = eTypeActionGroupeHistorique.Aucune, object p_DateGauche = null, List<long> p_Selection = null)
        {
            _intNiveauOuverture++;
            if (_GroupeOuvert != null)
                return;
            _GroupeOuvert = new claAppGroupeHistorique
            {
                Numero = ++_intNumero,
                Designation = p_strDesignation ?? string.Empty,
                Type_Groupe = p_Type,
                Action_Initiale = f_Action_Inverse(p_Action),
                Action_Finale = p_Action,
                DateDebutGauche = p_DateGauche is DateTime w_dte ? w_dte : claGlobalInfo.XGANTT_DATE_NULLE,
                Selection_Initiale = p_Selection != null ? new List<long>(p_Selection) : new List<long>()
            };
        }

        /// <summary>
        /// Note un enregistrement dans le groupe ouvert ; faux (rien n'est noté) sans groupe ouvert.
        /// Un enregistrement déjà noté dans le groupe garde son premier état initial.
        /// </summary>
        public bool Ajouter_Element(claAppHistorique p_Element)
        {
            if (_GroupeOuvert == null || p_Element == null || p_Element.Table == null)
                return false;
            if (!_GroupeOuvert.Modifications.Values.Any(m => m.Meme_Enregistrement(p_Element)))
                _GroupeOuvert.Modifications.Add(_GroupeOuvert.Modifications.Count + 1, p_Element);
            return true;
        }

        /// <summary>
        /// Note dans le groupe ouvert l'enregistrement p_Row qu'une classe de gestion écrit, avec son
        /// état d'avant la saisie (null : nouveau), quand l'action ne l'y a pas déjà noté.
        /// </summary>
        public void Noter_Enregistrement(DataRow p_Row, object[] p_EtatInitial)
        {
            if (_GroupeOuvert == null || p_Row == null)
                return;
            claAppHistorique w_Element = new claAppHistorique();
            w_Element.Initialiser(p_Row, p_EtatInitial);
            Ajouter_Element(w_Element);
        }

        /// <summary>
        /// Ferme le groupe ouvert : l'état final de ses enregistrements est lu, il devient le groupe
        /// courant et les groupes défaits après lui sont oubliés. Un groupe sans modification ni
        /// réglage est abandonné. Vrai quand le groupe est gardé.
        /// </summary>
        public bool Valider_Groupe(object p_DateGauche = null, List<long> p_Selection = null)
        {
            if (_GroupeOuvert == null || --_intNiveauOuverture > 0)
                return false;
            claAppGroupeHistorique w_Groupe = _GroupeOuvert;
            _GroupeOuvert = null;
            _intNiveauOuverture = 0;
            if (w_Groupe.Modifications.Count == 0 && w_Groupe.Action_Finale == eTypeActionGroupeHistorique.Aucune)
                return false;
            foreach (claAppHistorique w_Modif in w_Groupe.Modifications.Values)
                w_Modif.Lire_Etat_Final();
            w_Groupe.DateFinGauche = p_DateGauche is DateTime w_dte ? w_dte : w_Groupe.DateDebutGauche;
            w_Groupe.Selection_Finale = p_Selection != null ? new List<long>(p_Selection) : new List<long>();

            claAppGroupeHistorique w_Precedent = Groupe_Courant != null && Groupe_Courant.Defait ? Groupe_Courant.Groupe_Precedent : Groupe_Courant;
            if (w_Precedent == null)
                Premier_Groupe = w_Groupe;
            else
            {
                w_Precedent.Groupe_Suivant = w_Groupe;
                w_Groupe.Lie_Groupe_Precedent(ref w_Precedent);
            }
            Groupe_Courant = w_Groupe;
            return true;
        }

        /// <summary>Abandonne le groupe ouvert, sans le garder.</summary>
        public void Annuler_Groupe()
        {
            _GroupeOuvert = null;
            _intNiveauOuverture = 0;
        }

        public bool Defaire_Possible => Groupe_Courant != null && _GroupeOuvert == null && (!Groupe_Courant.Defait || Groupe_Courant.Groupe_Precedent != null);

        public bool Refaire_Possible => Groupe_Courant != null && _GroupeOuvert == null && (Groupe_Courant.Defait || Groupe_Courant.Groupe_Suivant != null);

        /// <summary>Défait le dernier groupe fait : ses enregistrements reprennent leur état initial, du dernier noté au premier.</summary>
        public void Defaire(claBag p_oBag)
        {
            if (!Defaire_Possible)
                return;
            claAppGroupeHistorique w_Groupe = Groupe_Courant.Defait ? Groupe_Courant.Groupe_Precedent : Groupe_Courant;
            foreach (claAppHistorique w_Modif in w_Groupe.Modifications.OrderByDescending(m => m.Key).Select(m => m.Value))
                f_Appliquer(w_Modif, w_Modif.EtatInitial);
            f_Appliquer_Reglage(w_Groupe.Action_Initiale);
            w_Groupe.Defait = true;
            Groupe_Courant = w_Groupe;
            DateDebutGauche = w_Groupe.DateDebutGauche;
            TacheSelectionnee = new List<long>(w_Groupe.Selection_Initiale);
        }

        /// <summary>Refait le premier groupe défait : ses enregistrements reprennent leur état final, dans l'ordre noté.</summary>
        public void Refaire(claBag p_oBag)
        {
            if (!Refaire_Possible)
                return;
            claAppGroupeHistorique w_Groupe = Groupe_Courant.Defait ? Groupe_Courant : Groupe_Courant.Groupe_Suivant;
            foreach (claAppHistorique w_Modif in w_Groupe.Modifications.OrderBy(m => m.Key).Select(m => m.Value))
                f_Appliquer(w_Modif, w_Modif.EtatFinal);
            f_Appliquer_Reglage(w_Groupe.Action_Finale);
            w_Groupe.Defait = false;
            Groupe_Courant = w_Groupe;
            DateDebutGauche = w_Groupe.DateFinGauche;
            TacheSelectionnee = new List<long>(w_Groupe.Selection_Finale);
        }

        /// <summary>Oublie tout l'historique.</summary>
        public void Effacer_Tout()
        {
            Premier_Groupe = null;
            Groupe_Courant = null;
            _GroupeOuvert = null;
            _intNiveauOuverture = 0;
        }

        // Remet un enregistrement et signale la tâche ou le lien changé aux écrans.
        private void f_Appliquer(claAppHistorique p_Modif, object[] p_Etat)
        {
            DataRow w_Avant = p_Modif.Ligne();
            p_Modif.Appliquer(p_Etat);
            if (_oPlanning == null)
                return;
            if (p_Modif.Table is dsTache1.TACHEDataTable && p_Modif.Cle.Length == 1)
            {
                claModifTache w_ModifTache = new claModifTache(Convert.ToInt64(p_Modif.Cle[0]));
                w_ModifTache.ModifierTout();
                if (p_Etat == null)
                    w_ModifTache.Action = eTypeActionModification.Supprimer;
                else if (w_Avant == null)
                    w_ModifTache.Action = eTypeActionModification.Ajout;
                _oPlanning.ColModifTache.Add(w_ModifTache);
            }
            else if (p_Modif.Table is dsLien0.LIENDataTable)
            {
                // Clé du lien : tâche source, tâche destination, type.
                eTypeActionModification w_Action = p_Etat == null ? eTypeActionModification.Supprimer : w_Avant == null ? eTypeActionModification.Ajout : eTypeActionModification.Modification;
                _oPlanning.ColModifLiens.Add(new claModifLien(Convert.ToInt64(p_Modif.Cle[0]), Convert.ToInt64(p_Modif.Cle[1]), Convert.ToInt16(p_Modif.Cle[2]), w_Action));
            }
        }

        // Remet le réglage du ruban qu'un groupe a changé.
        private void f_Appliquer_Reglage(eTypeActionGroupeHistorique p_Action)
        {
            if (_oPlanning == null)
                return;
            claSysRegistre w_Reg = _oPlanning.SysRegistre;
            switch (p_Action)
            {
                case eTypeActionGroupeHistorique.Activer_Aide_Planification:
                    w_Reg.Mode_Aide_Planification = true;
                    break;
                case eTypeActionGroupeHistorique.Desactiver_Aide_Planification:
                    w_Reg.Mode_Aide_Planification = false;
                    break;
                case eTypeActionGroupeHistorique.Desactiver_Aide_Planification_et_Caler_a_Gauche:
                    w_Reg.Mode_Aide_Planification = false;
                    w_Reg.Mode_Calage_Gauche = true;
                    break;
                case eTypeActionGroupeHistorique.Desactiver_Aide_Planification_et_Caler_a_Droite:
                    w_Reg.Mode_Aide_Planification = false;
                    w_Reg.Mode_Calage_Droite = true;
                    break;
                case eTypeActionGroupeHistorique.Activer_Mode_Calage_Gauche:
                    w_Reg.Mode_Calage_Gauche = true;
                    break;
                case eTypeActionGroupeHistorique.Activer_Mode_Calage_Date_Droite:
                    w_Reg.Mode_Calage_Droite = true;
                    break;
                case eTypeActionGroupeHistorique.Desactiver_Mode_Calage_Date_Gauche:
                    w_Reg.Mode_Calage_Gauche = false;
                    break;
                case eTypeActionGroupeHistorique.Desactiver_Mode_Calage_Date_Droite:
                    w_Reg.Mode_Calage_Droite = false;
                    break;
            }
        }

        // Le réglage qu'un groupe a quitté : l'inverse de celui qu'il a mis.
        private static eTypeActionGroupeHistorique f_Action_Inverse(eTypeActionGroupeHistorique p_Action)
        {
            switch (p_Action)
            {
                case eTypeActionGroupeHistorique.Activer_Aide_Planification:
                    return eTypeActionGroupeHistorique.Desactiver_Aide_Planification;
                case eTypeActionGroupeHistorique.Desactiver_Aide_Planification:
                case eTypeActionGroupeHistorique.Desactiver_Aide_Planification_et_Caler_a_Gauche:
                case eTypeActionGroupeHistorique.Desactiver_Aide_Planification_et_Caler_a_Droite:
                    return eTypeActionGroupeHistorique.Activer_Aide_Planification;
                case eTypeActionGroupeHistorique.Activer_Mode_Calage_Gauche:
                    return eTypeActionGroupeHistorique.Desactiver_Mode_Calage_Date_Gauche;
                case eTypeActionGroupeHistorique.Activer_Mode_Calage_Date_Droite:
                    return eTypeActionGroupeHistorique.Desactiver_Mode_Calage_Date_Droite;
                case eTypeActionGroupeHistorique.Desactiver_Mode_Calage_Date_Gauche:
                    return eTypeActionGroupeHistorique.Activer_Mode_Calage_Gauche;
                case eTypeActionGroupeHistorique.Desactiver_Mode_Calage_Date_Droite:
                    return eTypeActionGroupeHistorique.Activer_Mode_Calage_Date_Droite;
                default:
                    return eTypeActionGroupeHistorique.Aucune;
            }
        }
    }
}
