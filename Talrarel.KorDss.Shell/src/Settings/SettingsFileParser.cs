/*
 * Builds a settings object of type T by reading a file, parsing its single content item into
 * key-value pairs and letting an object setter produce the filled instance.
 */
using System;
using System.Linq;
using Talrarel.KorDss.Shell.Files.IO;

namespace Talrarel.KorDss.Shell.Settings
{
	/// <summary>
	/// Parses a configuration file.
	/// </summary>
	internal class SettingsFileParser<T> : ISettingsFileParser<T> where T : new()
	{
		#region Variables
		readonly IFileContentsReader _fileContentsReader;
		readonly IKeyValuePairParser _keyValuePairStringParser;
		readonly IObjectSetter<T> _objectSetter;
		#endregion

		#region Construction
		public SettingsFileParser(IFileContentsReader fileContentsReader, IKeyValuePairParser keyValuePairStringParser, IObjectSetter<T> objectSetter)
		{
			if (fileContentsReader == null) throw new ArgumentNullException();
			if (keyValuePairStringParser == null) throw new ArgumentNullException();
			if (objectSetter == null) throw new ArgumentNullException();

			_fileContentsReader = fileContentsReader;
			_keyValuePairStringParser = keyValuePairStringParser;
			_objectSetter = objectSetter;
		}
		#endregion

		#region Public Interface
		public T Parse(string settingsFileLocation)
		{
			// For a reference type, default(T) is null, so a new T is made; for a value type,
			// default(T) is kept.
			var paramsT = default(T) != null ? default(T) : new T();
			var configurationFileStringContents = _fileContentsReader.Read(settingsFileLocation);
			// An empty read returns the fresh, unset object, and Single below throws if the
			// contents hold more than one element.
			if (configurationFileStringContents.Any() == false) return paramsT;

			var settingsFileKeyValuePairs = _keyValuePairStringParser.Parse(configurationFileStringContents.Single());
			paramsT = _objectSetter.AssignValues(settingsFileKeyValuePairs);
			return paramsT;
		}
		#endregion
	}
}
