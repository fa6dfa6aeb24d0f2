using System.Collections.Generic;
using System.IO;
using Talrarel.KorDss.Domain.Entities;

namespace Talrarel.KorDss.Modules.Glp.Services
{
	/// <summary>
	/// Converts from a tab deliniated GLP file to CalibrationInfoEntities.
	/// </summary>
	public interface ITxtToGlpConverter
	{
		/// <summary>
		/// Returns the CalibrationInfoEntities read from a stream holding GLP txt data.
		/// </summary>
        /// <param name="memoryStreamfile">the stream from which to read the txt glp data</param>
		/// <param name="handheldInfo">The basic yet relevant handheld data used to identify the source.</param>
        IEnumerable<CalibrationInfoEntity> Convert(MemoryStream memoryStreamfile, HandheldInfo handheldInfo);

	    /// <summary>
	    /// Check after Convert; a returned sequence alone does not show whether reading failed.
	    /// </summary>
	    bool ErrorOccured { get; }
	}
}
