namespace Talrarel.Localization
{
    using System;

    /// <summary>
    /// This exception is thrown when a culture is not supported by the appliction.
    /// </summary>
	public class UnsupportedCultureException : Exception
	{
        /// <summary>
        /// Initializes a new instance of the <see cref="UnsupportedCultureException"/> class.
        /// </summary>
        /// <param name="message">Exception message</param>
		public UnsupportedCultureException(string message)
			: base(message)
		{
		}
	}
}
