using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// L'onglet des besoins du détail de tâche : une ligne (ctlBesoinDetail) par besoin associé à
    /// la machine de la tâche, dans son rang sur la machine, cochée quand la tâche a le besoin, avec
    /// sa quantité : celle imposée à la tâche, sinon celle que la machine donne (sa quantité par
    /// défaut, ou sa formule QuantiteRS). Une ligne changée est annoncée au détail (ValeurChangee) ;
    /// Sauvegarder retire de la tâche les besoins décochés et y écrit les quantités des autres.
    /// </summary>
    public class ctlDetailTacheBesoins : UserControl
    {
        public delegate void ValeurChangeeEventHandler(ctlBesoinDetail sender, double p_valeur);

        public event ValeurChangeeEventHandler ValeurChangee;

        private readonly claBag _oBag;
        private readonly FlowLayoutPanel flp_Besoins;
        private readonly List<ctlBesoinDetail> _lstLignes = new List<ctlBesoinDetail>();
        private claAppGestionTache _oTache;

        public ctlDetailTacheBesoins(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            _oBag = p_oBag;
            flp_Besoins = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            Controls.Add(flp_Besoins);
        }

        /// <summary>Nombre de besoins de la machine de la tâche (lignes montrées).</summary>
        public int TotalBesoin => _lstLignes.Count;

        /// <summary>Montre les besoins de la machine de la tâche p_oDetail ; en consultation, les lignes ne se modifient pas.</summary>
        public void Charger(ClaAppPlanning p_oPlanning, claAppGestionTache p_oDetail, eModeSaisie p_ModeSaisie)
        {
            _oTache = p_oDetail;
            foreach (ctlBesoinDetail w_Ligne in _lstLignes)
            {
                w_Ligne.ValeurChangee -= f_Valeur_Changee;
                w_Ligne.Dispose();
            }
            _lstLignes.Clear();
            flp_Besoins.Controls.Clear();
            if (p_oDetail == null || !p_oDetail.EstCharger || !p_oDetail.Ressource.EstCharger)
                return;
            bool w_blnLectureSeule = p_ModeSaisie == eModeSaisie.Consultation || p_oDetail.Verrouiller;
            foreach (claAppGestionBesoin w_Besoin in p_oDetail.Ressource.Liste_Besoins_Associes())
            {
                var w_Ligne = new ctlBesoinDetail { Tag = w_Besoin, Width = flp_Besoins.ClientSize.Width - 20, Enabled = !w_blnLectureSeule };
                w_Ligne.Charger(w_Besoin.Libelle, false, 0, false, string.Empty, w_blnLectureSeule);
                w_Ligne.ValeurChangee += f_Valeur_Changee;
                _lstLignes.Add(w_Ligne);
                flp_Besoins.Controls.Add(w_Ligne);
            }
            Actualise_Affichage(eTypeActualisation.Besoins);
        }

        /// <summary>Remontre, pour chaque besoin, s'il est pris par la tâche et sa quantité.</summary>
        public void Actualise_Affichage(eTypeActualisation eType)
        {
            if (_oTache == null || !_oTache.EstCharger || (eType & eTypeActualisation.Besoins) != eTypeActualisation.Besoins)
                return;
            string w_strImposee = _oBag.Local.GetText(Asy.Id_Res, null, "imposée");
            foreach (ctlBesoinDetail w_Ligne in _lstLignes)
            {
                var w_Besoin = (claAppGestionBesoin)w_Ligne.Tag;
                claAppGestionTacheBesoins w_BesoinTache = _oTache.Besoins.get_Besoin_Ou_Vide(w_Besoin.Identifiant);
                bool w_blnForcee = w_BesoinTache.EstCharger && w_BesoinTache.Valeur_Forcee;
                w_Ligne.Charger(w_Besoin.Libelle, w_BesoinTache.EstCharger, w_blnForcee ? w_BesoinTache.Quantite_Besoin : f_Quantite_Machine(w_Besoin.Identifiant), w_blnForcee, w_strImposee, !w_Ligne.Enabled);
            }
        }

        /// <summary>Les besoins décochés quittent la tâche ; les cochés y sont, avec leur quantité (celle de la machine quand elle n'est pas imposée).</summary>
        public bool Sauvegarder(ClaAppPlanning p_oPlanning, claAppGestionTache p_oDetail)
        {
            if (p_oDetail == null || !p_oDetail.EstCharger || !Enabled)
                return true;
            foreach (ctlBesoinDetail w_Ligne in _lstLignes.Where(l => l.Enabled))
            {
                int w_IdBesoin = ((claAppGestionBesoin)w_Ligne.Tag).Identifiant;
                dsTache1.TACHE_BESOINRow w_Row = p_oPlanning.dsTache.TACHE_BESOIN.FindByID_TACHEID_BESOIN(p_oDetail.Identifiant, w_IdBesoin);
                if (!w_Ligne.Active)
                {
                    if (w_Row != null)
                    {
                        w_Row.Delete();
                        p_oDetail.Besoins.Remove(w_IdBesoin);
                    }
                    continue;
                }
                claAppGestionTacheBesoins w_BesoinTache = p_oDetail.Besoins.Ajouter(w_IdBesoin);
                if (!w_BesoinTache.Valeur_Forcee)
                    w_BesoinTache.Quantite_Besoin = f_Quantite_Machine(w_IdBesoin);
            }
            return true;
        }

        // Quantité que la machine de la tâche donne au besoin : sa formule QuantiteRS (pour la tâche et sa précédente) quand elle est active, sinon sa quantité par défaut.
        private double f_Quantite_Machine(int p_IdBesoin)
        {
            if (!_oTache.Ressource.Ressource_Besoin.TryGetValue(p_IdBesoin, out claAppGestionRessourceBesoin w_BesoinMachine))
                return 0;
            ClaAppPlanning w_oPlanning = _oTache.Planning;
            if (w_BesoinMachine.Methode_Calcul_Active && w_BesoinMachine.ID_Methode_Calcul > 0 && w_oPlanning.Compilateur != null)
                return Convert.ToDouble(w_oPlanning.Compilateur.ExecuteMethode(w_BesoinMachine.ID_Methode_Calcul, new object[] { _oTache, _oTache.GetTachePrecedente(), w_BesoinMachine.Quantite_Defaut }) ?? 0.0);
            return w_BesoinMachine.Quantite_Defaut;
        }

        private void f_Valeur_Changee(ctlBesoinDetail sender, double p_valeur)
        {
            ValeurChangee?.Invoke(sender, p_valeur);
            Actualise_Affichage(eTypeActualisation.Besoins);
        }
    }
}
