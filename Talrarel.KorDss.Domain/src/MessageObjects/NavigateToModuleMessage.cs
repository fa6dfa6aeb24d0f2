/*
 * Wraps one module name, set once in the constructor and read-only outside the class.
 */
namespace Talrarel.KorDss.Domain.MessageObjects
{
    public class NavigateToModuleMessage
    {
        public string ModuleName { get; private set; }
        public NavigateToModuleMessage(string moduleName)
        {
            ModuleName = moduleName;
        }
    }
}
