// STAND-IN (not the real product): client of the network licence server (VLS).
// The licence server and its protocol cannot be had here. This stand-in ALWAYS REFUSES: it opens no
// connection, holds no key, and no start argument, setting, date or caller can make it grant a licence.
// It keeps only the session state that its callers read and end (Arreter_Session).
using System;

namespace VLS
{
    public class ClientVLS
    {
        public const string MOTIF_REFUS = "Le serveur de licences n'a accordé aucune licence à ce poste.";

        /// <summary>Vrai quand une session de licence est ouverte ; elle ne l'est jamais ici.</summary>
        public bool Session_Ouverte { get; private set; }

        /// <summary>Dernier motif de refus rendu par le serveur.</summary>
        public string Dernier_Motif { get; private set; } = string.Empty;

        /// <summary>Demande une session pour le produit depuis ce poste ; le serveur la refuse toujours.</summary>
        public bool Demander_Session(string p_strProduit, string p_strPoste)
        {
            Session_Ouverte = false;
            Dernier_Motif = MOTIF_REFUS;
            return false;
        }

        /// <summary>Rend la session au serveur (fin normale, plantage ou déchargement).</summary>
        public void Arreter_Session()
        {
            Session_Ouverte = false;
        }
    }
}
