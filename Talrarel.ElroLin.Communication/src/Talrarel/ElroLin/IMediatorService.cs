/*
 * Contract for starting work by handing the service an Action to run.
 */
namespace Talrarel.ElroLin
{
    using System;

    public interface IMediatorService
    {
        void Start(Action action);
    }
}
