using System.IO;
using System.Linq;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Shell.Startup;
using Talrarel.KorDss.Shell.Utility;
using Xunit;

namespace Talrarel.KorDss.Shell.Tests
{
    /// <summary>
    /// The start's steps that open no window, run as the bootstrapper runs them on an empty data
    /// folder.
    /// </summary>
    [Collection("data folder")]
    public class StartupTests
    {
        [Fact]
        public void TranslationServiceInitializer_BuildsTheLocalizationFromTheShippedLanguageFiles()
        {
            using (new DataFolder())
            {
                new DirectoryInitializer(CommonConst.UserLanguageDirectoryPath).Initialize();

                var localization = new TranslationServiceInitializer().GetLocalization();

                Assert.Equal("en-US", localization.SupportedCultures.Single().Name);
                Assert.True(File.Exists(Path.Combine(CommonConst.UserLanguageDirectoryPath, "en-US.xml")));
            }
        }
    }
}
