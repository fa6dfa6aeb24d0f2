using System.Collections.Generic;
using Talrarel.KorDss.Domain.Models.Config;

namespace Talrarel.KorDss.Domain.Interfaces.Repositories
{
    /// <summary>
    /// Used to handle instrument configuration users.
    /// </summary>
    public interface IUserRepository
    {
        /// <summary>
        /// Get all instrument configuration users.
        /// </summary>
        /// <returns>Returns all instrument configuration users.</returns>
        IEnumerable<InstrumentUser> GetAll();
        
        /// <summary>
        /// Save an instrument configuration user.
        /// </summary>
        /// <param name="user">Instrument configuration user to save.</param>
        void Save(InstrumentUser user);

        /// <summary>
        /// Get an instrument configuration user by its name.
        /// </summary>
        /// <param name="name">Name of instrument configuration user to get.</param>
        /// <returns>Returns the instrument configuration user if found, otherwise null.</returns>
        InstrumentUser GetByName(string name);

        /// <summary>
        /// Delete an instrument configuration user.
        /// </summary>
        /// <param name="user">Instrument configuration user to delete.</param>
        void Delete(InstrumentUser user);
    }
}
