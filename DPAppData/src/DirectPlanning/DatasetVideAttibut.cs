using System;

namespace DirectPlanning
{
    /// <summary>Marque une propriété DataSet du planning qui n'est pas écrite dans les fichiers (tampons vides à l'ouverture).</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DatasetVideAttibut : Attribute
    {
    }
}
