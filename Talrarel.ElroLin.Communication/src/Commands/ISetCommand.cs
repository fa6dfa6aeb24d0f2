/*!
\file   SetCommand.cs
\brief Bare minimum implemetation for a command to set data.
\ingroup AbstractFactory 
*/
/*!
\brief Bare minimum implemetation for a command to set data.
\ingroup AbstractFactory 
*/
namespace Talrarel.ElroLin.Communication.Commands {
    /// <summary>
    /// A command whose Execute returns nothing, so failures must surface as exceptions or side
    /// effects.
    /// </summary>
    public interface ISetCommand {
        void Execute();
    }
}
