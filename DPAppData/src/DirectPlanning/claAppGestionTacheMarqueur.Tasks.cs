using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace DirectPlanning
{
    /// <summary>
    /// Saisie d'un marqueur de tâche : création, activation, état, et report sur les tâches de sa portée
    /// (celles qui portent le même code de l'entité de portée, quand la configuration l'étend).
    /// </summary>
    public partial class claAppGestionTacheMarqueur
    {
        /// <summary>Types de marqueur (TYPE_MARQUEUR) : simple, multi-état, multi-état avec attente de réception d'un élément.</summary>
        public const short MARQUEUR_SIMPLE = 1, MARQUEUR_MULTI_ETAT = 2, MARQUEUR_RECEPTION = 3;

        /// <summary>Réception de l'élément d'un état (RECEPTION_ELEMENT) : en attente, reçu.</summary>
        internal const short RECEPTION_ATTENTE = 0;

        /// <summary>Marqueurs de la tâche dont ce marqueur vient : ils gardent les tâches de sa portée.</summary>
        internal claAppGestionTacheMarqueursCollection Collection { get; set; }

        /// <summary>Configuration du marqueur chargé.</summary>
        public claAppgestionConfigMarqueur ConfigMarqueur => getConfiguration();

        /// <summary>Prépare le marqueur N°p_NumMarqueur, inactif, de la tâche p_IdTache, hors de la table jusqu'à Enregistrer.</summary>
        public bool Ajouter(long p_IdTache, short p_NumMarqueur)
        {
            Decharger();
            var w_Row = _oPlanning.dsTache.TACHE_MARQUEUR.NewRow();
            w_Row["ID_TACHE"] = p_IdTache;
            w_Row["NUM_MARQUEUR"] = p_NumMarqueur;
            f_Positionner(w_Row);
            return true;
        }

        /// <summary>Active le marqueur simple inactif (ou l'inverse) et l'enregistre.</summary>
        public bool Basculer_Activation_Marqueur_Simple()
        {
            if (!EstCharger)
                return false;
            Enregistrement.FLAG_ACTIF = !Enregistrement.FLAG_ACTIF;
            return Enregistrer();
        }

        /// <summary>Passe le marqueur à l'état p_NumEtat : la réception de l'élément suit celle que la configuration donne à l'état.</summary>
        public void Changer_Etat(short p_NumEtat)
        {
            Enregistrement.NUM_ETAT = p_NumEtat;
            if (p_NumEtat >= 1 && p_NumEtat <= 5 && ConfigMarqueur.EstCharger)
                Enregistrement.RECEPTION_ELEMENT = ConfigMarqueur.Enregistrement.get_RECEPTION_ELEMENT_ETAT(p_NumEtat);
        }

        /// <summary>Etat du marqueur : actif, en alerte (élément attendu dont la réception prévue est dépassée).</summary>
        public claEtatMarqueur GetEtatMarqueur()
        {
            var w_Etat = new claEtatMarqueur();
            var w_Config = ConfigMarqueur;
            if (!EstCharger || !w_Config.EstCharger)
                return w_Etat;
            w_Etat.Actif = Enregistrement.FLAG_ACTIF;
            w_Etat.Num_Etat = Enregistrement.NUM_ETAT;
            w_Etat.Couleur = getCouleurEtat();
            if (w_Config.Enregistrement.TYPE_MARQUEUR != MARQUEUR_SIMPLE && Enregistrement.NUM_ETAT >= 1 && Enregistrement.NUM_ETAT <= 5)
                w_Etat.Libelle_Etat = w_Config.Enregistrement.get_LABEL_ETAT(Enregistrement.NUM_ETAT);
            w_Etat.EnAlerte = w_Etat.Actif && w_Config.Enregistrement.TYPE_MARQUEUR == MARQUEUR_RECEPTION && w_Config.Enregistrement.FLAG_ALERTE_ELEMENT_NON_RECU
                              && Enregistrement.RECEPTION_ELEMENT == RECEPTION_ATTENTE && !Enregistrement.IsNull("DATE_RECEPTION_PREVUE")
                              && Enregistrement.DATE_RECEPTION_PREVUE < DateTime.Now;
            return w_Etat;
        }

        /// <summary>
        /// Pinceau du marqueur : couleur et motif de son état quand il est actif ; inactif, la couleur
        /// inactive, p_blnInactifVisible disant si la configuration le montre. Null sans configuration.
        /// </summary>
        public Brush GetBrush(ref bool p_blnInactifVisible)
        {
            var w_Config = ConfigMarqueur;
            if (!w_Config.EstCharger)
                return null;
            var w_Cfg = w_Config.Enregistrement;
            p_blnInactifVisible = w_Cfg.FLAG_INACTIF_VISIBLE;
            if (!EstCharger || !Enregistrement.FLAG_ACTIF)
                return new SolidBrush(Color.FromArgb(w_Cfg.COULEUR_INACTIF));
            short w_Motif = w_Cfg.TYPE_MARQUEUR == MARQUEUR_SIMPLE ? w_Cfg.MOTIF_SIMPLE
                           : NUM_ETAT >= 1 && NUM_ETAT <= 5 ? w_Cfg.get_MOTIF_ETAT(NUM_ETAT) : (short)-1;
            Color w_Couleur = w_Cfg.TYPE_MARQUEUR == MARQUEUR_SIMPLE ? Color.FromArgb(w_Cfg.COULEUR_SIMPLE) : getCouleurEtat();
            return w_Motif < 0 ? new SolidBrush(w_Couleur) : (Brush)new HatchBrush((HatchStyle)w_Motif, w_Couleur, Color.White);
        }

        /// <summary>Une tâche ne porte qu'une fois un marqueur (p_NumChamp = 1).</summary>
        public override bool Valider(ref int p_NumChamp)
        {
            if (EstNouveau && Table.Rows.Find(new object[] { Enregistrement.ID_TACHE, Enregistrement.NUM_MARQUEUR }) != null)
            {
                p_NumChamp = 1;
                return Refuser(Texte("La tâche porte déjà ce marqueur."));
            }
            return true;
        }

        /// <summary>Ecrit le marqueur dans sa table, puis sur les tâches de sa portée.</summary>
        public override bool Enregistrer()
        {
            if (!base.Enregistrer())
                return false;
            f_Reporter_Portee();
            return true;
        }

        // Portée étendue : chaque autre tâche qui porte le même code de l'entité de portée reçoit les valeurs du marqueur.
        private void f_Reporter_Portee()
        {
            if (Collection != null)
                Collection.tab_Taches_Portee = null;
            var w_Config = ConfigMarqueur;
            dsTache1.TACHERow w_Tache = _oPlanning.dsTache.TACHE.FindByID_TACHE(Enregistrement.ID_TACHE);
            if (!w_Config.EstCharger || !w_Config.Enregistrement.FLAG_PORTEE_ETENDUE || w_Tache == null)
                return;
            int w_NumEntite = w_Config.Enregistrement.NUM_ENTITE_PORTEE;
            string w_strCode = w_Tache.get_COD_ENTITE(w_NumEntite);
            if (string.IsNullOrEmpty(w_strCode))
                return;
            var w_lstTaches = new List<dsTache1.TACHERow>();
            foreach (dsTache1.TACHERow w_Autre in _oPlanning.dsTache.TACHE.Where(t => t.RowState != DataRowState.Deleted && t.ID_TACHE != w_Tache.ID_TACHE && t.get_COD_ENTITE(w_NumEntite) == w_strCode))
            {
                var w_Row = _oPlanning.dsTache.TACHE_MARQUEUR.FindByID_TACHENUM_MARQUEUR(w_Autre.ID_TACHE, Enregistrement.NUM_MARQUEUR);
                object[] w_Valeurs = Enregistrement.ItemArray;
                w_Valeurs[Table.Columns["ID_TACHE"].Ordinal] = w_Autre.ID_TACHE;
                if (w_Row == null)
                    _oPlanning.dsTache.TACHE_MARQUEUR.Rows.Add(w_Valeurs);
                else
                    w_Row.ItemArray = w_Valeurs;
                w_lstTaches.Add(w_Autre);
            }
            if (Collection != null)
                Collection.tab_Taches_Portee = w_lstTaches.ToArray();
        }
    }

    /// <summary>Etat d'un marqueur de tâche tel que les écrans le montrent.</summary>
    public class claEtatMarqueur
    {
        public bool Actif { get; set; }

        /// <summary>Elément attendu dont la réception prévue est dépassée (marqueur avec attente de réception).</summary>
        public bool EnAlerte { get; set; }

        public short Num_Etat { get; set; }

        public string Libelle_Etat { get; set; } = string.Empty;

        public Color Couleur { get; set; } = Color.Empty;
    }

    /// <summary>Marqueurs d'une tâche (claAppGestionTache.ColGestionMarqueurs) : un objet de gestion par numéro de marqueur.</summary>
    public class claAppGestionTacheMarqueursCollection
    {
        private readonly claAppGestionTache _oTache;

        internal claAppGestionTacheMarqueursCollection(claAppGestionTache p_oTache)
        {
            _oTache = p_oTache;
        }

        /// <summary>Tâches de la portée du dernier marqueur enregistré par la collection ; null sans portée étendue.</summary>
        public dsTache1.TACHERow[] tab_Taches_Portee { get; internal set; }

        /// <summary>
        /// Marqueur N°p_NumMarqueur de la tâche, chargé, ou préparé (EstNouveau) quand la tâche ne le porte pas
        /// encore ; null quand le marqueur n'est pas configuré.
        /// </summary>
        public claAppGestionTacheMarqueur GetObjetGestionMarqueur(short p_NumMarqueur)
        {
            var w_oMarqueur = new claAppGestionTacheMarqueur(_oTache.Bag, _oTache.Planning) { Active_Evenement_Message = false, Collection = this };
            if (!w_oMarqueur.Charger(_oTache.Identifiant, p_NumMarqueur))
                w_oMarqueur.Ajouter(_oTache.Identifiant, p_NumMarqueur);
            return w_oMarqueur.ConfigMarqueur.EstCharger ? w_oMarqueur : null;
        }

        public bool EstMarqueurSimple(short p_NumMarqueur)
        {
            var w_Config = _oTache.Planning.dsConfigMarqueur.CONFIG_MARQUEUR.Rows.Find(p_NumMarqueur) as dsConfigMarqueur0.CONFIG_MARQUEURRow;
            return w_Config != null && w_Config.TYPE_MARQUEUR == claAppGestionTacheMarqueur.MARQUEUR_SIMPLE;
        }

        public claEtatMarqueur GetEtatMarqueur(short p_NumMarqueur)
        {
            return GetObjetGestionMarqueur(p_NumMarqueur)?.GetEtatMarqueur() ?? new claEtatMarqueur();
        }

        public Brush GetBrushMarqueur(short p_NumMarqueur, ref bool p_blnInactifVisible)
        {
            p_blnInactifVisible = false;
            return GetObjetGestionMarqueur(p_NumMarqueur)?.GetBrush(ref p_blnInactifVisible);
        }

        /// <summary>Active le marqueur simple inactif de la tâche (ou l'inverse), et sa portée.</summary>
        public bool Basculer_Activation_Marqueur(short p_NumMarqueur)
        {
            return GetObjetGestionMarqueur(p_NumMarqueur)?.Basculer_Activation_Marqueur_Simple() ?? false;
        }

        /// <summary>Désactive le marqueur de la tâche, et sa portée.</summary>
        public bool Desactiver_Marqueur(short p_NumMarqueur)
        {
            var w_oMarqueur = GetObjetGestionMarqueur(p_NumMarqueur);
            if (w_oMarqueur == null)
                return false;
            w_oMarqueur.Enregistrement.FLAG_ACTIF = false;
            return w_oMarqueur.Enregistrer();
        }
    }
}
