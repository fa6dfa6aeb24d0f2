/*
 * Stores instrument configurations keyed by name. It can save, load by name, delete, list all
 * configurations or only their names, and find the names of configurations that refer to a given
 * user name, user field or site group name.
 */
using System.Collections.Generic;
using Talrarel.KorDss.Domain.Models.Config;

namespace Talrarel.KorDss.Domain.Interfaces.Repositories
{
    /// <summary>
    /// Handles InstrumentConfig entities.
    /// </summary>
    public interface IConfigurationRepository
    {
        void Save(InstrumentConfig config);
        InstrumentConfig GetByName(string templateName);
        void Delete(InstrumentConfig configuration);
        IEnumerable<InstrumentConfig> GetAll();
        IEnumerable<string> GetAllNames();
        IEnumerable<string> GetConfigurationNamesWithUserName(string userName);
    	IEnumerable<string> GetConfigurationNamesWithIncludedUserField(string userField);
    	IEnumerable<string> GetConfigurationNamesWithSiteGroupName(string siteGroupName);
    }
}
