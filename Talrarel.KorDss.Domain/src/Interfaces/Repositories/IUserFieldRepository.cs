using System.Collections.Generic;
using Talrarel.KorDss.Domain.Models.Config;

namespace Talrarel.KorDss.Domain.Interfaces.Repositories
{
    /// <summary>
    /// Used to handle instrument configuration user defined fields.
    /// </summary>
    public interface IUserFieldRepository
    {
        /// <summary>
        /// Get all instrument configuration user defined fields.
        /// </summary>
        /// <returns>Returns all instrument configuration user defined fields.</returns>
        IEnumerable<string> GetAll();
        
        /// <summary>
        /// Save an instrument configuration user defined field.
        /// </summary>
        /// <param name="fieldName">Instrument configuration user defined field to save.</param>
        void Save(string fieldName);

        /// <summary>
        /// Delete an instrument configuration user defined field.
        /// </summary>
        /// <param name="fieldName">Instrument configuration user defined field to delete.</param>
        void Delete(string fieldName);
        
    }
}
