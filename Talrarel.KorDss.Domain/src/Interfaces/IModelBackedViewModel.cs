/*
 * A view model that exposes its backing model as a read-write property.
 */
namespace Talrarel.KorDss.Domain.Interfaces
{
    public interface IModelBackedViewModel<T>
    {
        T Model { get; set; }
    }
}
