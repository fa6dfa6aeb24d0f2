namespace Talrarel.Common.Services
{
    using System.Collections.Generic;

    using Talrarel.Common.Enums;

    /// <summary>
    /// The sequence can be enumerated more than once; callers should not assume it is a list or
    /// that it contains no duplicate codes.
    /// </summary>
    public interface IAvailableParamCodeProvider
    {
        /// <summary>
        /// Gets the available params.
        /// </summary>
        /// <value>The available params.</value>
        IEnumerable<ParamCode> AvailableParams { get; }
    }
}
