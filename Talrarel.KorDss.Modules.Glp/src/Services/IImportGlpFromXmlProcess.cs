/*
 * Declares importing several files by full path, reporting progress through a caller-supplied
 * callback.
 */
using System;
using System.Collections.Generic;
using Talrarel.KorDss.Domain.Services.Progress;

namespace Talrarel.KorDss.Modules.Glp.Services
{
	public interface IImportGlpFromXmlProcess
	{
		void ImportGlpFromXml(IEnumerable<string> fullFilepaths, Action<MultipleFileImportProgress> progressCallback);
	}
}
