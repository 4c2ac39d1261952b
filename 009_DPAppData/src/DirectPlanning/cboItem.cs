using System;

namespace DirectPlanning
{
    /// <summary>Elément de liste déroulante : un texte affiché et la valeur qu'il porte.</summary>
    public class cboItem
    {
        public cboItem(string p_Affichage, object p_Valeur)
        {
            Affichage = p_Affichage;
            Valeur = p_Valeur;
        }

        public string Affichage { get; set; }
        public object Valeur { get; set; }

        public override string ToString()
        {
            return Affichage;
        }
    }

    /// <summary>Marque une propriété DataSet du planning qui n'est pas écrite dans les fichiers (tampons vides à l'ouverture).</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DatasetVideAttibut : Attribute
    {
    }
}
