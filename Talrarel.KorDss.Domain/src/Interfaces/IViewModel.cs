/*
 * Sets and gets a view model's model through two explicit methods.
 */
namespace Talrarel.KorDss.Domain.Interfaces
{
    public interface IViewModel<T>
    {
        void SetModel(T model);
        T GetModel();
    }

}
