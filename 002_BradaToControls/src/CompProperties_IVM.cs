/*
 * Exposes one observable group of property view models for a component.
 */
namespace BradaTo.Controls
{
    public interface CompProperties_IVM
    {
        IUIGroup<Property_IVM> Properties { get; }
    }
}
