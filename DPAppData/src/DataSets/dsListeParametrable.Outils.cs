using System;
using System.Data;
using System.Linq;

namespace DirectPlanning
{
    public partial class dsListeParametrable
    {
        public partial class LISTE_PARAMETRABLEDataTable
        {
            /// <summary>Nouvelle liste, non ajoutée à la table, placée en dernier.</summary>
            public LISTE_PARAMETRABLERow InitNewRow() => InitNewRowAt(ProchainNumero("ORDRE"));

            /// <summary>Nouvelle liste, non ajoutée à la table, placée à l'ordre donné : les listes suivantes sont décalées d'un rang.</summary>
            public LISTE_PARAMETRABLERow InitNewRowAt(int ordre)
            {
                foreach (LISTE_PARAMETRABLERow suivante in Select("ORDRE >= " + ordre, string.Empty, DataViewRowState.CurrentRows))
                    suivante.ORDRE = (short)(suivante.ORDRE + 1);
                var row = (LISTE_PARAMETRABLERow)NewRow();
                row.ID_LISTE_PARAMETRABLE = ProchainNumero("ID_LISTE_PARAMETRABLE");
                row.ORDRE = (short)ordre;
                return row;
            }

            /// <summary>Vrai si une autre liste (d'identifiant différent de idExclure) porte déjà ce libellé.</summary>
            public bool ExistsLibelle(string libelle, long idExclure)
            {
                return Select(string.Empty, string.Empty, DataViewRowState.CurrentRows).Cast<LISTE_PARAMETRABLERow>()
                    .Any(r => r.ID_LISTE_PARAMETRABLE != idExclure && string.Equals(r.LIB_LISTE_PARAMETRABLE, libelle, StringComparison.CurrentCultureIgnoreCase));
            }

            /// <summary>Libellé libre pour la copie d'une liste : "libellé (2)", "libellé (3)", ...</summary>
            public string DuplicateLibelle(string libelle)
            {
                int numero = 2;
                while (ExistsLibelle($"{libelle} ({numero})", 0))
                    numero++;
                return $"{libelle} ({numero})";
            }
        }

        public partial class GROUPE_LISTE_PARAMETRABLEDataTable
        {
            /// <summary>Nouveau groupe, non ajouté à la table, avec le prochain identifiant, placé en dernier.</summary>
            public GROUPE_LISTE_PARAMETRABLERow InitNewRow()
            {
                var row = (GROUPE_LISTE_PARAMETRABLERow)NewRow();
                row.ID_GROUPE = (short)ProchainNumero("ID_GROUPE");
                row.ORDRE = (short)ProchainNumero("ORDRE");
                return row;
            }
        }
    }
}
