using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace DirectPlanning
{
    /// <summary>Une modification d'un enregistrement dans un groupe de l'historique : ses valeurs avant et après.</summary>
    public partial class claAppHistorique
    {
        public eTypeElementModification TypeElement { get; set; }
        public eTypeActionModification TypeAction { get; set; }
        /// <summary>Etat de l'enregistrement quand la modification a été notée.</summary>
        public DataRowState Statut { get; set; }
        public object[] EtatInitial { get; set; }
        public object[] EtatFinal { get; set; }
    }

    /// <summary>Un groupe de l'historique : une action de l'utilisateur et les modifications qu'elle a faites.</summary>
    public partial class claAppGroupeHistorique
    {
        public int Numero { get; set; }
        public string Designation { get; set; } = string.Empty;
        public eTypeGroupeHistorique Type_Groupe { get; set; }
        public eTypeActionGroupeHistorique Action_Initiale { get; set; }
        public eTypeActionGroupeHistorique Action_Finale { get; set; }
        /// <summary>Date à gauche du Gantt au début et à la fin du groupe.</summary>
        public DateTime DateDebutGauche { get; set; }
        public DateTime DateFinGauche { get; set; }
        /// <summary>Position verticale du Gantt au début et à la fin du groupe.</summary>
        public int Position_Initiale { get; set; }
        public int Position_Finale { get; set; }
        public Dictionary<int, claAppHistorique> Modifications { get; } = new Dictionary<int, claAppHistorique>();
        public claAppGroupeHistorique Groupe_Precedent { get; private set; }
        public claAppGroupeHistorique Groupe_Suivant { get; set; }

        public void Lie_Groupe_Precedent(ref claAppGroupeHistorique p_Precedent)
        {
            Groupe_Precedent = p_Precedent;
        }
    }

    /// <summary>
    /// Historique (annulation) du planning : la chaîne des groupes, du premier au dernier, et le
    /// groupe courant. Sa forme XML :
    /// &lt;Historique GroupeCourant="n"&gt;&lt;Groupe Numero=".." Designation=".." Type_Groupe=".."
    /// Action_Initiale=".." Action_Finale=".." DateDebutGauche=".." DateFinGauche=".."
    /// Position_Initiale=".." Position_Finale=".."&gt;&lt;Modification Cle=".." TypeElement=".."
    /// TypeAction=".." Statut=".."&gt;&lt;EtatInitial&gt;&lt;Valeur Type=".."&gt;..&lt;/Valeur&gt;..&lt;/EtatInitial&gt;
    /// &lt;EtatFinal&gt;..&lt;/EtatFinal&gt;&lt;/Modification&gt;..&lt;/Groupe&gt;..&lt;/Historique&gt;
    /// </summary>
    public partial class claAppGestionHistorique
    {
        public claAppGroupeHistorique Premier_Groupe { get; private set; }
        public claAppGroupeHistorique Groupe_Courant { get; private set; }

        /// <summary>Relit un historique de sa forme XML ; le groupe courant est celui de l'attribut GroupeCourant, null sans lui.</summary>
        public void From_XML(string p_strXml)
        {
            var w_xRacine = XDocument.Parse(p_strXml).Root;
            Premier_Groupe = null;
            Groupe_Courant = null;
            claAppGroupeHistorique w_Dernier = null;
            var w_intCourant = (int?)w_xRacine.Attribute("GroupeCourant");
            foreach (var w_xGroupe in w_xRacine.Elements("Groupe"))
            {
                var w_Groupe = new claAppGroupeHistorique
                {
                    Numero = (int)w_xGroupe.Attribute("Numero"),
                    Designation = (string)w_xGroupe.Attribute("Designation") ?? string.Empty,
                    Type_Groupe = f_Enum<eTypeGroupeHistorique>(w_xGroupe, "Type_Groupe"),
                    Action_Initiale = f_Enum<eTypeActionGroupeHistorique>(w_xGroupe, "Action_Initiale"),
                    Action_Finale = f_Enum<eTypeActionGroupeHistorique>(w_xGroupe, "Action_Finale"),
                    DateDebutGauche = (DateTime?)w_xGroupe.Attribute("DateDebutGauche") ?? claGlobalInfo.XGANTT_DATE_NULLE,
                    DateFinGauche = (DateTime?)w_xGroupe.Attribute("DateFinGauche") ?? claGlobalInfo.XGANTT_DATE_NULLE,
                    Position_Initiale = (int?)w_xGroupe.Attribute("Position_Initiale") ?? 0,
                    Position_Finale = (int?)w_xGroupe.Attribute("Position_Finale") ?? 0
                };
                foreach (var w_xModif in w_xGroupe.Elements("Modification"))
                {
                    w_Groupe.Modifications.Add((int)w_xModif.Attribute("Cle"), new claAppHistorique
                    {
                        TypeElement = f_Enum<eTypeElementModification>(w_xModif, "TypeElement"),
                        TypeAction = f_Enum<eTypeActionModification>(w_xModif, "TypeAction"),
                        Statut = f_Enum<DataRowState>(w_xModif, "Statut"),
                        EtatInitial = f_Valeurs(w_xModif.Element("EtatInitial")),
                        EtatFinal = f_Valeurs(w_xModif.Element("EtatFinal"))
                    });
                }
                if (w_Dernier == null)
                    Premier_Groupe = w_Groupe;
                else
                    w_Dernier.Groupe_Suivant = w_Groupe;
                w_Dernier = w_Groupe;
                if (w_Groupe.Numero == w_intCourant)
                    Groupe_Courant = w_Groupe;
            }
        }

        private static T f_Enum<T>(XElement p_xElement, string p_strAttribut) where T : struct
        {
            return (T)Enum.Parse(typeof(T), (string)p_xElement.Attribute(p_strAttribut));
        }

        /// <summary>Les valeurs d'un état, chacune dans son type ; null sans élément.</summary>
        private static object[] f_Valeurs(XElement p_xEtat)
        {
            if (p_xEtat == null)
                return null;
            return p_xEtat.Elements("Valeur").Select(x =>
            {
                var w_Type = Type.GetType((string)x.Attribute("Type"), true);
                if (w_Type == typeof(DBNull))
                    return DBNull.Value;
                return TypeDescriptor.GetConverter(w_Type).ConvertFromInvariantString(x.Value);
            }).ToArray();
        }
    }
}
