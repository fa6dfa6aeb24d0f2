/*
 * Reports the running software's version by wrapping the assembly version string from
 * IAssemblyVersionProvider. A new SoftwareVersion is created on every read.
 */
namespace Talrarel.KorDss.Shell.Services.UpdateAcquisition
{
	internal class SoftwareCurrentVersionProvider : ICurrentVersionProvider
	{
		private readonly IAssemblyVersionProvider _assemblyVersionProvider;

		public SoftwareCurrentVersionProvider(IAssemblyVersionProvider assemblyVersionProvider)
		{
			_assemblyVersionProvider = assemblyVersionProvider;
		}

		public SoftwareVersion CurrentVersion
		{
			get { return new SoftwareVersion(_assemblyVersionProvider.AssemblyVersion); }
		}
	}
}
