using System.Collections.Generic;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.Domain.Settings;
using Talrarel.KorDss.Modules.Glp.Domain;

namespace Talrarel.KorDss.Modules.Glp.Services
{
    /// <summary>
    /// Responsible for converting GLP data into a csv formatted file
    /// </summary>
    public interface IGlpToCsvConverter
    {
        /// <summary>
        /// Exports glp data to csv
        /// </summary>
        /// <param name="glpData">The glp information to export</param>
        /// <param name="fileName">The file to export to</param>
        /// <param name="openFile">If we should open the file</param>
        /// <param name="glpSettings">Glp settings</param>
        /// <param name="paramCodeStringService">The paramCode string service</param>
        void Export(IEnumerable<HandheldDescription> glpData, string fileName, bool openFile, 
										IGlpSettings glpSettings, IParamCodeStringService paramCodeStringService);
    }
}
