using Talrarel.ElroLin.Communication.Commanders;
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Commands
{
    /// <summary>
    /// Represents a class that is able to initiate a code upload.
    /// </summary>
    internal abstract class InitiateCodeUploadCommandExecuter
    {
        /// <summary>
        /// Every send goes through this commander to the one address given at construction.
        /// </summary>
        private readonly ICommonCommander _commonCommander;
        private readonly uint _address;

        /// <summary>
        /// Each subclass builds its own InitiateCodeUploadData and hands it to Send(data); the bool
        /// result is passed back up from the commander.
        /// </summary>
        internal abstract bool Send();

        /// <summary>
        ///     Initializes a new instance of the <see cref="InitiateCodeUploadCommandExecuter" /> class.
        /// </summary>
        /// <param name="commonCommander">The common commander to use for communication.</param>
        /// <param name="address">The address of the device to interact with.</param>
        protected InitiateCodeUploadCommandExecuter(ICommonCommander commonCommander, uint address)
        {
            _commonCommander = commonCommander;
            _address = address;
        }

        /// <summary>
        /// Sends the data to the stored address and returns the commander's result unchanged.
        /// </summary>
        protected bool Send(InitiateCodeUploadData data)
        {
            return _commonCommander.InitiateCodeUpload(_address, data);
        }
    }
}
