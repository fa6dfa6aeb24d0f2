/*!
\file
\brief Bare minimum implemetation for a command to get data.
\ingroup AbstractFactory 
*/

/*!
\brief Bare minimum implemetation for a command to get data.
\ingroup AbstractFactory 
*/
namespace Talrarel.ElroLin.Communication.Commands {
    /// <summary>
    /// A command that returns its result from Execute.
    /// </summary>
    public interface IGetCommand<TOutputData> {
        TOutputData Execute();
    }
}
