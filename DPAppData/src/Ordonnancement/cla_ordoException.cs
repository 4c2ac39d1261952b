using System;

namespace directplanning.vsordo3
{
    /// <summary>
    /// Erreur de l'ordonnancement V3 ; code dit la cause (-1 ressource non référencée, -2 tâche non
    /// référencée, -8 cycle de liens) et l'écran en fait le message.
    /// </summary>
    public class cla_ordoException : Exception
    {
        public cla_ordoException(int p_code, string p_message, Exception p_inner = null) : base(p_message, p_inner)
        {
            code = p_code;
        }

        public int code { get; }

        /// <summary>Identifiant de la tâche en cause (0 si aucune).</summary>
        public long code_ope { get; set; }

        /// <summary>Code de la ressource en cause (vide si aucune).</summary>
        public string code_machine { get; set; } = string.Empty;
    }
}
