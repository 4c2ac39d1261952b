using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>
    /// Les formules programmables du planning, dans leur ordre (METHODES_CALCUL.ORDRE), chacune
    /// chargée sur sa ligne ; lue à chaque parcours, la collection suit la table. Une formule garde
    /// le même objet tant que sa ligne est dans la table, et avec lui ses comptes d'erreurs d'exécution.
    /// </summary>
    public class claAppGestionMethodesCalculCollection : IEnumerable<claAppGestionMethodeCalcul>
    {
        private readonly claBag _oBag;
        private readonly ClaAppPlanning _oPlanning;
        private readonly Dictionary<int, claAppGestionMethodeCalcul> _dicMethodes = new Dictionary<int, claAppGestionMethodeCalcul>();

        public claAppGestionMethodesCalculCollection(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            _oBag = p_oBag;
            _oPlanning = p_oPlanning;
        }

        private List<claAppGestionMethodeCalcul> f_Liste()
        {
            dsMethodesCalcul.METHODES_CALCULDataTable w_Table = _oPlanning.dsMethodesCalcul.METHODES_CALCUL;
            List<claAppGestionMethodeCalcul> w_Liste = new List<claAppGestionMethodeCalcul>();
            foreach (dsMethodesCalcul.METHODES_CALCULRow w_Row in w_Table.Select(string.Empty, w_Table.ORDREColumn.ColumnName + ", " + w_Table.IDColumn.ColumnName))
                w_Liste.Add(f_Methode(w_Row));
            return w_Liste;
        }

        private claAppGestionMethodeCalcul f_Methode(dsMethodesCalcul.METHODES_CALCULRow p_Row)
        {
            if (_dicMethodes.TryGetValue((int)p_Row.ID, out claAppGestionMethodeCalcul w_Methode) && ReferenceEquals(w_Methode.Enregistrement, p_Row))
                return w_Methode;
            w_Methode = null;
            claAppGestionMethodeCalcul.Factory(_oPlanning, p_Row.ID, ref w_Methode);
            _dicMethodes[(int)p_Row.ID] = w_Methode;
            return w_Methode;
        }

        public IEnumerator<claAppGestionMethodeCalcul> GetEnumerator() => f_Liste().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>La formule d'identifiant donné ; null si le planning ne l'a pas.</summary>
        public claAppGestionMethodeCalcul FindByID(long p_Id)
        {
            dsMethodesCalcul.METHODES_CALCULRow w_Row = _oPlanning.dsMethodesCalcul.METHODES_CALCUL.FindByID(p_Id);
            return w_Row == null ? null : f_Methode(w_Row);
        }

        /// <summary>La première formule de ce libellé (casse ignorée) ; null s'il n'y en a pas.</summary>
        public claAppGestionMethodeCalcul FindByLibelle(string p_strLibelle)
        {
            return f_Liste().FirstOrDefault(m => string.Equals(m.Libelle, p_strLibelle, System.StringComparison.CurrentCultureIgnoreCase));
        }

        public List<claAppGestionMethodeCalcul> FindByType(eTypeMethodeCalcul p_Type)
        {
            return f_Liste().Where(m => m.Type == p_Type).ToList();
        }

        public event claAppGestionRoot.MessageEventHandler Message;
        public event claAppGestionRoot.Message_CourtEventHandler Message_Court;

        /// <summary>Les refus de Valider passent par Message_Court quand c'est vrai ; le dernier reste dans Dernier_Message.</summary>
        public bool Active_Evenement_Message { get; set; } = true;

        public string Dernier_Message { get; private set; } = string.Empty;

        private readonly List<long> _lstASupprimer = new List<long>();

        /// <summary>Les formules que l'on a changées (code, type, contexte, activité, emplois) depuis la dernière compilation.</summary>
        public List<claAppGestionMethodeCalcul> FindA_Recompiler()
        {
            return f_Liste().Where(m => m.Doit_Recompiler).ToList();
        }

        /// <summary>La compilation a pris les changements : plus aucune formule n'est à recompiler.</summary>
        public void RecompilationEffectue()
        {
            foreach (claAppGestionMethodeCalcul w_Methode in f_Liste())
            {
                w_Methode.Doit_Recompiler = false;
                _dicAffectations[(int)w_Methode.Enregistrement.ID] = w_Methode.Affectations;
            }
        }

        // Emplois de chaque formule vus à la dernière compilation ou actualisation.
        private readonly Dictionary<int, List<string>> _dicAffectations = new Dictionary<int, List<string>>();

        private bool f_Affectations_Changees(claAppGestionMethodeCalcul p_Methode)
        {
            int w_Id = (int)p_Methode.Enregistrement.ID;
            List<string> w_Affectations = p_Methode.Affectations;
            bool w_blnChangees = !_dicAffectations.TryGetValue(w_Id, out List<string> w_Anciennes)
                ? w_Affectations.Count > 0
                : !new HashSet<string>(w_Anciennes).SetEquals(w_Affectations);
            _dicAffectations[w_Id] = w_Affectations;
            return w_blnChangees;
        }

        /// <summary>Les formules du type donné dont les emplois ont changé (machines compatibles...) sont à recompiler.</summary>
        public void ActualiseMethodes(eTypeMethodeCalcul p_Type)
        {
            foreach (claAppGestionMethodeCalcul w_Methode in FindByType(p_Type))
                if (f_Affectations_Changees(w_Methode))
                    w_Methode.Doit_Recompiler = true;
        }

        /// <summary>Les formules de couleur et de donnée programmable que le mode d'affichage p_Mode prend ou quitte sont à recompiler.</summary>
        public void CompareAffectationsModeAffichage(ref dsModeAffichage0.MODE_AFFICHAGERow p_Mode)
        {
            string w_strMode = Convert.ToString(p_Mode["ID_MODE_AFFICHAGE"]);
            foreach (claAppGestionMethodeCalcul w_Methode in f_Liste().Where(m => m.Type == eTypeMethodeCalcul.Couleur || m.Type == eTypeMethodeCalcul.DonneeProgrammable))
            {
                int w_Id = (int)w_Methode.Enregistrement.ID;
                bool w_blnAvant = _dicAffectations.TryGetValue(w_Id, out List<string> w_Anciennes) && w_Anciennes.Contains(w_strMode);
                if (w_blnAvant != w_Methode.Utilisee_Par(p_Mode) && f_Affectations_Changees(w_Methode))
                    w_Methode.Doit_Recompiler = true;
            }
        }

        /// <summary>Demande la suppression de la formule p_Id ; elle est faite par Enregistrer, après Valider.</summary>
        public bool Supprimer(long p_Id)
        {
            if (FindByID(p_Id) == null)
                return false;
            if (!_lstASupprimer.Contains(p_Id))
                _lstASupprimer.Add(p_Id);
            return true;
        }

        /// <summary>
        /// Les formules à supprimer existent encore (sinon p_NumErreur = 1 et le message dit laquelle) ;
        /// pour une formule employée, l'utilisateur confirme que ses emplois seront retirés (sinon
        /// p_NumErreur = 2). Un refus abandonne les suppressions demandées.
        /// </summary>
        public bool Valider(ref int p_NumErreur)
        {
            foreach (long w_Id in _lstASupprimer)
            {
                claAppGestionMethodeCalcul w_Methode = FindByID(w_Id);
                if (w_Methode == null)
                {
                    p_NumErreur = 1;
                    f_Signaler(_oBag.Local.GetText(1, null, "La formule programmable %1 n'existe plus.", w_Id.ToString()));
                    _lstASupprimer.Clear();
                    return false;
                }
                int w_NbEmplois = w_Methode.Affectations.Count;
                if (w_NbEmplois > 0 && Active_Evenement_Message && Message != null)
                {
                    AppGestionArg w_Args = new AppGestionArg();
                    Dernier_Message = _oBag.Local.GetText(1, null, "La formule '%1' est employée %2 fois : ses emplois seront retirés. Continuer ?", w_Methode.Libelle, w_NbEmplois.ToString());
                    Message(Dernier_Message, _oBag.Local.GetText(1, null, "Formules programmables"), MessageBoxButtons.YesNo, 0, MessageBoxDefaultButton.Button2, MessageBoxIcon.Question, w_Args);
                    if (w_Args.Retour == DialogResult.No)
                    {
                        p_NumErreur = 2;
                        _lstASupprimer.Clear();
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Supprime les formules demandées, et avec elles leurs emplois : les machines compatibles et
        /// les ressources qui les suivaient en mode expert n'en ont plus.
        /// </summary>
        public bool Enregistrer()
        {
            foreach (long w_Id in _lstASupprimer)
            {
                dsMethodesCalcul.METHODES_CALCULRow w_Row = _oPlanning.dsMethodesCalcul.METHODES_CALCUL.FindByID(w_Id);
                if (w_Row == null)
                    continue;
                foreach (DataRow w_Lien in _oPlanning.dsActiviteRessource.ACTIVITE_RESSOURCE.Rows)
                {
                    if (w_Lien.RowState == DataRowState.Deleted)
                        continue;
                    if (w_Lien["ID_METHODE_CALCUL_EXPERT_CADENCE"] is int w_Cadence && w_Cadence == w_Id)
                    {
                        w_Lien["ID_METHODE_CALCUL_EXPERT_CADENCE"] = 0;
                        w_Lien["FLAG_MODE_EXPERT_CADENCE_ACTIF"] = false;
                    }
                    if (w_Lien["ID_METHODE_CALCUL_EXPERT_REGLAGE"] is int w_Reglage && w_Reglage == w_Id)
                    {
                        w_Lien["ID_METHODE_CALCUL_EXPERT_REGLAGE"] = 0;
                        w_Lien["FLAG_MODE_EXPERT_REGLAGE_ACTIF"] = false;
                    }
                }
                foreach (DataRow w_Ressource in _oPlanning.dsRessource.RESSOURCE.Rows)
                    if (w_Ressource.RowState != DataRowState.Deleted && w_Ressource["ID_METHODE_CALCUL_EXPERT_CONTRAINTE"] is int w_Contrainte && w_Contrainte == w_Id)
                        w_Ressource["ID_METHODE_CALCUL_EXPERT_CONTRAINTE"] = 0;
                _dicMethodes.Remove((int)w_Id);
                _dicAffectations.Remove((int)w_Id);
                w_Row.Delete();
            }
            _lstASupprimer.Clear();
            return true;
        }

        private void f_Signaler(string p_strMessage)
        {
            Dernier_Message = p_strMessage;
            if (Active_Evenement_Message)
                Message_Court?.Invoke(p_strMessage, _oBag.Local.GetText(1, null, "Formules programmables"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, new AppGestionArg());
        }
    }
}
