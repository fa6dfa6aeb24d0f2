/*
 * Reads the program name and product version from the executing assembly's file version resource,
 * fetching it anew on every property read.
 */
using System;
using System.Diagnostics;
using System.Reflection;

namespace Talrarel.KorDss.Shell.Services
{
	public class ShellPropertiesManager : IAssemblyVersionProvider, IProgramNameProvider
	{
		public string ProgramName
		{
			// Replace removes every case-sensitive ".exe" match, so an upper-case extension stays.
			get { return GetFileVersionInfo().OriginalFilename.Replace(".exe", ""); }
		}

		public string AssemblyVersion
		{
			get { return GetFileVersionInfo().ProductVersion; }
		}

		private FileVersionInfo GetFileVersionInfo()
		{
			var asm = Assembly.GetExecutingAssembly();
			return FileVersionInfo.GetVersionInfo(asm.Location);
		}
	}
}
