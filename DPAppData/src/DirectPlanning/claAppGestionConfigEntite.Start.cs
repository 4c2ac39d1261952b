/*
 * Marks an entity configuration as a grouping source, identified by the entity number.
 */
namespace DirectPlanning
{
    public partial class claAppGestionConfigEntite
    {
        protected override eTypeElementSource? Source_Reference => eTypeElementSource.eGroupement;

        protected override int Numero_Source => Enregistrement.NUM_ENTITE;
    }
}
