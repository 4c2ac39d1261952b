using System;

namespace DirectPlanning
{
    public static partial class claEnumAcces
    {
        /// <summary>Valeur par défaut portée par le membre (le code d'un pays...) ; sans l'attribut, le nom du membre.</summary>
        public static TypeValeurDefautAttribute GetTypeValeurDefaut(Enum p_Enum) => Attribut<TypeValeurDefautAttribute>(p_Enum) ?? new TypeValeurDefautAttribute(p_Enum.ToString());

        [AttributeUsage(AttributeTargets.Field)]
        public sealed class TypeValeurDefautAttribute : Attribute
        {
            public TypeValeurDefautAttribute(object p_Valeur) { Value = p_Valeur; }
            public object Value { get; }
        }
    }
}
