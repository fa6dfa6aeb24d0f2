namespace Talrarel.Logging.Interfaces
{
    /// <summary>
    /// Interface to implement to decide wnether or not to log exception types
    /// </summary>
    public interface IExceptionPolicy
    {
        /// <summary>
        /// Override method to decided wether or not to log exception
        /// </summary>
        bool CanLog(System.Type t);
    }
}
