namespace Talrarel.ElroLin.Communication.Commands
{
    /// <summary>
    /// Constants for command parsing.
    /// </summary>
    internal static class CommandConstants
    {
        /// <summary>
        /// Sentinel returned when an integer field cannot be parsed. Callers compare against this
        /// value, so a real reading of -1 cannot be told apart from a failure.
        /// </summary>
        internal static int INT_ERROR = -1;
        
        /// <summary>
        /// Float counterpart of INT_ERROR, with the same ambiguity for a genuine -1.0 reading.
        /// </summary>
        internal static float FLOAT_ERROR = -1.0f;
    }
}
