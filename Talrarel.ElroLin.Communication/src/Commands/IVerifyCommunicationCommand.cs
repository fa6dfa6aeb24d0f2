namespace Talrarel.ElroLin.Communication.Commands
{
    /// <summary>
    /// Checks whether the device still answers.
    /// </summary>
    internal interface IVerifyCommunicationCommand
    {
        /// <summary>
        /// True when the device answered.
        /// </summary>
        bool Execute();
    }
}
