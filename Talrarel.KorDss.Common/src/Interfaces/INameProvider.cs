/*
 * Gives a display string for an item; T is contravariant, so a provider for a base type also
 * serves derived types.
 */
namespace Talrarel.KorDss.Common.Interfaces
{
    public interface INameProvider<in T>
    {
        string GetName(T item);
    }
}
