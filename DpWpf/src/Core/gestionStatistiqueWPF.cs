using System;
using System.Collections.Generic;

using DirectPlanning;

using DpWpf;
using DpWpf.Core;


namespace DpWpf.core
{
    namespace StatistiquesRS
    {
        /// <summary>
        /// Classe de gestion de l'affichage des besoins des statistiques ressources
        /// </summary>
        public class gestionStatistiqueWPF
        {
            /// <summary>
            /// Classe des besoins de gauche à l'affichage des statistiques ressources
            /// </summary>
            public class besoin
            {
                /// <summary>
                /// Identifiant du besoin
                /// </summary>
                private int _besoinId;
                /// <summary>
                /// libelle du besoin
                /// </summary>
                private string _nomBesoin;

                /// <summary>
                /// Object de données des statistiques ressources du besoin
                /// </summary>
                private DirectPlanning.claDataBesoinDisponibilites _oData;
                /// <summary>
                /// Object de requete sql permettant les récupérations des données
                /// </summary>
                private readonly DirectPlanning.claBag _oBag;

                /// <summary>
                /// Traduction du titre Besoins par machine
                /// </summary>
                private string _tradBesoinsMachine;
                /// <summary>
                /// Traduction du titre Liste des machines
                /// </summary>
                private string _tradHeaderListeMachine;
                /// <summary>
                /// Traduction de Besoin maximum
                /// </summary>
                private string _tradBesoinMaxi;
                /// <summary>
                /// Traduction de Ressources associées
                /// </summary>
                private string _tradResAssociees;
                /// <summary>
                /// Traduction de Liste des ressources associées
                /// </summary>
                private string _tradListeResAssociees;
                /// <summary>
                /// Traduction de Ressources affectées à ce besoin
                /// </summary>
                private string _tradResAffectee;
                /// <summary>
                /// Traduction de Besoins non couverts
                /// </summary>
                private string _tradBesoinsNonCouverts;
                /// <summary>
                /// Traduction de Besoins non couverts maximum
                /// </summary>
                private string _tradBesoinsNonCouvertsMaximum;

                /// <summary>
                /// Accéder à la traduction du titre Besoins par machine
                /// </summary>
                public string tradBesoinsMachine
                {
                    get { return _tradBesoinsMachine; }
                }
                /// <summary>
                /// Accéder à la traduction du titre Liste des machines
                /// </summary>

                public string tradHeaderListeMachine
                {
                    get { return _tradHeaderListeMachine; }
                }

                /// <summary>
                /// Accéder à la traduction de Besoin maximum
                /// </summary>
                public string tradBesoinMaxi
                {
                    get { return _tradBesoinMaxi; }
                }
                /// <summary>
                /// Accéder à la traduction de Ressources associées
                /// </summary>
                public string tradResAssociees
                {
                    get { return _tradResAssociees; }
                }

                /// <summary>
                /// Accéder à la traduction de Liste des ressources associées
                /// </summary>
                public string tradListeResAssociees
                {
                    get { return _tradListeResAssociees; }
                }

                /// <summary>
                /// Accéder à la traduction de Ressources affectées à ce besoin
                /// </summary>
                public string tradResAffectee
                {
                    get { return _tradResAffectee; }
                }

                /// <summary>
                /// Accéder à la traduction de Besoins non couverts
                /// </summary>
                public string tradBesoinsNonCouverts
                {
                    get { return _tradBesoinsNonCouverts; }
                }

                /// <summary>
                /// Accéder à la traduction de Besoins non couverts maximum
                /// </summary>
                public string tradBesoinsNonCouvertsMaximum
                {
                    get { return _tradBesoinsNonCouvertsMaximum; }
                }

                /// <summary>
                /// Accéder/modifier l'identifiant du besoin
                /// </summary>
                public int IdBesoin
                {
                    get { return _besoinId; }
                    set { _besoinId = value; }
                }

                /// <summary>
                /// Accéder/modifier le libellé du besoin
                /// </summary>
                public string Libelle
                {
                    get { return _nomBesoin; }
                    set { _nomBesoin = value; }
                }

                /// <summary>
                /// Accéder/modifier l'object de données des statistiques ressources du besoin
                /// </summary>
                public claDataBesoinDisponibilites Data
                {
                    get { return _oData; }
                    set { _oData = value; }
                }

                #region functionAppli
                /// <summary>
                /// Mise à jour de la valeur si celle-ci est la dernière de la journée
                /// </summary>
                /// <param name="p_dicDateCrenauxValeur">liste des valeurs</param>
                public void setLastValueOfDay(Dictionary<System.Tuple<System.DateTime, int>, DirectPlanning.claRessourcesBesoinDisponibilites.ValueCell> p_dicDateCrenauxValeur)
                {
                    // Copies the end-of-day flag of each (date, slot) into the matching cell of
                    // every machine. Data must be set first, and every machine must hold every key
                    // of the argument, otherwise the indexer throws KeyNotFoundException.
                    foreach (KeyValuePair<System.Tuple<System.DateTime, int>, DirectPlanning.claRessourcesBesoinDisponibilites.ValueCell> w_kvp in p_dicDateCrenauxValeur)
                    {
                        // Runs once per (date, slot) entry, so the cost is entries × machines.
                        foreach (KeyValuePair<int, claMachineBesoinDisponibilites> w_machineBES in this.Data.Machines)
                        {
                            w_machineBES.Value.Besoins[w_kvp.Key].IsLastFromDate = w_kvp.Value.IsLastFromDate;
                        }
                    }

                }
                #endregion

                /// <summary>
                /// Constructeur
                /// </summary>     
                /// <param name="p_claBag">Object de requete sql permettant les récupérations des données</param>
                public besoin(claBag p_claBag)
                {
                    this._oBag = p_claBag;
                    this.f_Traduction();
                }

                /// <summary>
                /// Récupérer la traduction des labels du besoin
                /// </summary>
                private void f_Traduction()
                {
                    // Each call passes a text key and the label to use in its place. The eight
                    // labels are read from the same resource id.
                    this._tradBesoinsMachine = (_oBag.Local.GetText(Asy.Id_Res, "_#0001", "Besoins par machine"));
                    this._tradHeaderListeMachine = (_oBag.Local.GetText(Asy.Id_Res, "_#0002", "Liste des machines"));
                    this._tradBesoinMaxi = (_oBag.Local.GetText(Asy.Id_Res, "_#0003", "Besoin maximum"));
                    this._tradResAssociees = (_oBag.Local.GetText(Asy.Id_Res, "_#0004", "Ressources associées"));
                    this._tradListeResAssociees = (_oBag.Local.GetText(Asy.Id_Res, "_#0005", "Liste des ressources associées"));
                    this._tradResAffectee = (_oBag.Local.GetText(Asy.Id_Res, "_#0006", "Ressources affectées à ce besoin"));
                    this._tradBesoinsNonCouverts = (_oBag.Local.GetText(Asy.Id_Res, "_#0007", "Besoins non couverts"));
                    this._tradBesoinsNonCouvertsMaximum = (_oBag.Local.GetText(Asy.Id_Res, "_#0008", "Besoins non couverts maximum"));

                }

            }

            /// <summary>
            /// Classe des ressources de droite à l'affichage des statistiques ressources
            /// </summary>
            public class ResSec
            {
                /// <summary>
                /// object d'identification de la ressource
                /// </summary>
                private int _resSecId;
                /// <summary>
                /// libelle de la ressource
                /// </summary>
                private string _nomResSec;
                /// <summary>
                /// liste des besoins associé à la ressource
                /// </summary>
                private Dictionary<int, gestionStatistiqueWPF.BesoinAffecte> _oBesoinAffecte;
                /// <summary>
                /// liste des dispo de la ressource
                /// </summary>
                private Dictionary<Tuple<System.DateTime, int>, DirectPlanning.claRessourcesBesoinDisponibilites.ValueCell> _disponibilites;
                /// <summary>
                /// liste des soldes de la ressource
                /// </summary>
                private Dictionary<Tuple<System.DateTime, int>, DirectPlanning.claRessourcesBesoinDisponibilites.ValueCell> _soldes;

                /// <summary>
                /// Object de requete sql permettant les récupérations des données
                /// </summary>
                private readonly DirectPlanning.claBag _oBag;

                /// <summary>
                /// Accéder à la traduction de : Disponibilité
                /// </summary>
                public string tradDispo
                {
                    get
                    {
                        // Unlike the labels of besoin, this text is fetched again on every read.
                        return this._oBag.Local.GetText(Asy.Id_Res, "_#0010", "Disponibilité");
                    }
                }

                /// <summary>
                /// Accéder à la traduction de : Solde de disponibilité
                /// </summary>
                public string tradDispoSolde
                {
                    get
                    {
                        return this._oBag.Local.GetText(Asy.Id_Res, "_#0011", "Solde de disponibilité");
                    }
                }

                /// <summary>
                /// Accéder/modifier l'identifiant de la ressource
                /// </summary>
                public int IdResSec
                {
                    get { return _resSecId; }
                    set { _resSecId = value; }
                }

                /// <summary>
                /// Accéder/modifier le libellé de la ressource
                /// </summary>
                public string Libelle
                {
                    get { return _nomResSec; }
                    set { _nomResSec = value; }
                }

                /// <summary>
                /// Accéder/modifier la liste des ressources associées
                /// </summary>
                public Dictionary<int, gestionStatistiqueWPF.BesoinAffecte> BesoinAffectes
                {
                    get
                    {
                        // The dictionary is created on first read, so this getter never returns
                        // null, even after the setter was given null.
                        return this._oBesoinAffecte ?? (this._oBesoinAffecte = new Dictionary<int, gestionStatistiqueWPF.BesoinAffecte>());

                    }
                    set { _oBesoinAffecte = value; }
                }

                /// <summary>
                /// Accéder/modifier la liste des dispos
                /// </summary>
                public Dictionary<Tuple<System.DateTime, int>, DirectPlanning.claRessourcesBesoinDisponibilites.ValueCell> Disponibilites
                {
                    get
                    {
                        // Created on first read, like BesoinAffectes. A null assigned through the
                        // setter is replaced on the next read.
                        return this._disponibilites ?? (this._disponibilites = new Dictionary<Tuple<System.DateTime, int>, DirectPlanning.claRessourcesBesoinDisponibilites.ValueCell>());
                    }
                    set { _disponibilites = value; }
                }

                /// <summary>
                /// Accéder/modifier la liste des soldes
                /// </summary>
                public Dictionary<Tuple<System.DateTime, int>, DirectPlanning.claRessourcesBesoinDisponibilites.ValueCell> Soldes
                {
                    get
                    {
                        // Created on first read; reading this property therefore never yields
                        // null.
                        return this._soldes ?? (this._soldes = new Dictionary<Tuple<System.DateTime, int>, DirectPlanning.claRessourcesBesoinDisponibilites.ValueCell>());
                    }
                    set { _soldes = value; }
                }

                /// <summary>
                /// Constructeur
                /// </summary>     
                /// <param name="p_claBag">Object de requete sql permettant les récupérations des données</param>
                public ResSec(claBag p_claBag)
                {
                    this._oBag = p_claBag;
                }
            }

            /// <summary>
            /// Permet de récuperer les quantitees affecté pour chque besoin
            /// </summary>
            public class BesoinAffecte
            {
                /// <summary>
                /// nom de la machine affete à un besoin
                /// </summary> 
                private string _libelle;
                /// <summary>
                /// Liste contenant les dates, créneaux et la disponibilité affectées
                /// </summary>
                private Dictionary<Tuple<System.DateTime, int>, DirectPlanning.claRessourcesBesoinDisponibilites.ValueCell> _dicAffecte;


                /// <summary>
                /// Accéder/modifier le libelle de la machine qui supple à un besoin.
                /// </summary>
                public string Libelle
                {
                    get { return _libelle; }
                    set { _libelle = value; }
                }

                /// <summary>
                /// Accéder/modifier la dispo affecté pour chaque crenau et chaque jour
                /// </summary>
                public Dictionary<Tuple<System.DateTime, int>, DirectPlanning.claRessourcesBesoinDisponibilites.ValueCell> Affecte
                {
                    get
                    {
                        // Created on first read, so callers may add cells without checking for
                        // null.
                        return _dicAffecte ?? (_dicAffecte = new Dictionary<Tuple<System.DateTime, int>, DirectPlanning.claRessourcesBesoinDisponibilites.ValueCell>());
                    }
                    set { _dicAffecte = value; }
                }
            }
        }
    }


}
