using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Castle.DynamicProxy;
using GalaSoft.MvvmLight.Messaging;
using KorDss.TestSupport;
using Microsoft.Practices.Prism.Regions;
using Talrarel.ElroLin;
using Talrarel.KorDss.Domain.Models.Sites;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Modules.InstrumentConfig.Messaging;
using Talrarel.KorDss.Modules.InstrumentConfig.Services;
using Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.Controls;
using Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.Sites;
using Talrarel.KorDss.ZenteNo.Factories;
using Xunit;

namespace Talrarel.KorDss.Modules.InstrumentConfig.Tests
{
    /// <summary>
    /// The site jobs: the site screens, site groups, sites from the handheld's sync and the
    /// clean-up of the picture folder.
    /// </summary>
    public class SiteJobTests
    {
        private const string OnePixelPng = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAQAAAC1HAwCAAAAC0lEQVR42mNkYAAAAAYAAjCB0C8AAAAASUVORK5CYII=";

        [WpfFact]
        public void ASiteWithPositionFieldsAndPicture_SavesListsReopensWithTheSameValuesAndDeletes()
        {
            WpfFactAttribute.OnStaThread(() =>
            {
                using (var rig = new TemplateRig())
                {
                    var screens = new SiteScreens(rig);
                    screens.Navigator.NavigateToSiteModification();
                    screens.Editor.OnNavigatedTo(LastNavigation(rig));
                    screens.Editor.SiteName = "Bay Pier";
                    screens.Editor.Description = "north";
                    screens.Editor.Latitude = "44.25";
                    screens.Editor.Longitude = "-71.5";
                    screens.Editor.SiteFields[2].Text = "Buoy 7";
                    screens.Picture.ChoosePictureCommand.Execute(null);
                    screens.Editor.SaveCommand.Execute(null);
                    Assert.Equal(rig.Translations.Success + ": " + rig.Translations.AllSiteChangesHaveBeenSaved, rig.Messages.Single());

                    var manager = new SiteManagementViewModel(screens.Navigator, rig.Sites, rig, screens.Paths, rig.Translations);
                    manager.OnNavigatedTo(null);
                    Assert.True(SpinWait.SpinUntil(() => manager.SiteList.Any(), TimeSpan.FromSeconds(10)));
                    manager.SelectedSite = manager.SiteList.Single();
                    manager.ViewSelectedSiteCommand.Execute(null);
                    // A new editor, as after a restart: Mono cannot compare the one editor's old
                    // picture with the new.
                    var reopened = new SiteScreens(rig);
                    reopened.Editor.OnNavigatedTo(LastNavigation(rig));
                    Assert.Equal(new[] { "Bay Pier", "north", "44.25", "-71.5", "Buoy 7", "pier.png" },
                        new[] { reopened.Editor.SiteName, reopened.Editor.Description, reopened.Editor.Latitude, reopened.Editor.Longitude, reopened.Editor.SiteFields[2].Text, reopened.Picture.ImageFileName });
                    Assert.Null(reopened.Editor["SiteName"]);

                    manager.DeleteSelectedSiteCommand.Execute(null);
                    Assert.True(SpinWait.SpinUntil(() => !manager.SiteList.Any(), TimeSpan.FromSeconds(10)));
                    new ImageDirectoryCleaner(screens.Paths, rig.Sites).Clean();
                    Assert.Empty(Directory.GetFiles(screens.Paths.ImageDirectoryPath));
                }
            });
        }

        [WpfFact]
        public void ATakenOrBadSiteNameOrAnOutOfRangePosition_IsRefused_AndNothingIsSaved()
        {
            WpfFactAttribute.OnStaThread(() =>
            {
                using (var rig = new TemplateRig())
                {
                    rig.Sites.Save(new Site { Name = "Ford" });
                    var screens = new SiteScreens(rig);
                    screens.Navigator.NavigateToSiteModification("");
                    screens.Editor.OnNavigatedTo(LastNavigation(rig));

                    screens.Editor.SiteName = "Ford";
                    Assert.Equal(rig.Translations.SiteNameIsNotUnique, screens.Editor["SiteName"]);
                    screens.Editor.SiteName = "Bay/Pier";
                    Assert.Equal(rig.Translations.SiteNameContainsInvalidCharacters, screens.Editor["SiteName"]);
                    screens.Editor.Latitude = "95";
                    screens.Editor.Longitude = "east";
                    Assert.Equal(new[] { rig.Translations.LatitudeMustBeBetweenMinAndMax, rig.Translations.LongitudeIsNotAValidNumber },
                        new[] { screens.Editor["Latitude"], screens.Editor["Longitude"] });
                    screens.Editor.SiteName = " ";
                    screens.Editor.SaveCommand.Execute(null);
                    screens.Editor.SiteName = "Bay Pier";
                    screens.Editor.SaveCommand.Execute(null);

                    Assert.Equal(new[] { rig.Translations.ASiteNameIsRequiredPleaseSpecifyANewSiteNameBeforeSaving, rig.Translations.LatitudeMustBeBetweenMinAndMax },
                        rig.Messages.Select(x => x.Substring(rig.Translations.Error.Length + 2)));
                    Assert.Equal(new[] { "Ford" }, rig.Sites.GetAllNames());
                }
            });
        }

        [WpfFact]
        public void APictureWhoseNameIsTaken_IsCopiedUnderAFreeImageName_AndDeletingItRemovesItFromTheImageFolder()
        {
            WpfFactAttribute.OnStaThread(() =>
            {
                using (var rig = new TemplateRig())
                {
                    var screens = new SiteScreens(rig);
                    File.Copy(screens.FileName, Path.Combine(screens.Paths.ImageDirectoryPath, "pier.png"));

                    screens.Picture.ChoosePictureCommand.Execute(null);
                    Assert.Equal("pier(1).png", screens.Picture.ImageFileName);
                    screens.Picture.DeletePictureCommand.Execute();

                    Assert.Equal(new[] { "pier.png" }, Directory.GetFiles(screens.Paths.ImageDirectoryPath).Select(Path.GetFileName));
                    Assert.Equal("", screens.Picture.ImageFileName);
                    Assert.Empty(rig.Messages);
                }
            });
        }

        [WpfFact]
        public void AGroupOfTwoSitesEditedToOne_KeepsExactlyOne()
        {
            WpfFactAttribute.OnStaThread(() =>
            {
                using (var rig = new TemplateRig())
                {
                    var group = new SiteGroup("Basin");
                    foreach (var name in new[] { "Lake", "River" })
                    {
                        rig.Sites.Save(new Site { Name = name });
                        group.Sites.Add(rig.Sites.GetByName(name));
                    }
                    rig.SiteGroups.Save(group);
                    var screens = new SiteScreens(rig);
                    var groups = new SiteGroupManagementViewModel(screens.Navigator, rig.SiteGroups, rig.Configurations, rig, null, screens.Paths, rig.Translations);
                    var editor = new SiteGroupModificationViewModel(screens.Navigator, rig, rig.SiteGroups, rig.Sites, rig, rig.Translations, screens.Paths);

                    groups.OnNavigatedTo(null);
                    groups.SelectedSiteGroup = groups.SiteGroups.Single();
                    groups.EditSelectedSiteGroupCommand.Execute(null);
                    editor.OnNavigatedTo(LastNavigation(rig));
                    Assert.True(SpinWait.SpinUntil(() => !editor.BackgroundWorkerIsBusy, TimeSpan.FromSeconds(10)));
                    editor.IncludedSites.RemoveAt(0);
                    editor.ApplyCommand.Execute();

                    Assert.Equal(new[] { "River" }, rig.SiteGroups.GetByName("Basin").Sites.Select(x => x.Name));
                    groups.OnNavigatedTo(null);
                    Assert.Equal(new[] { "River" }, groups.SiteGroups.Single().SiteViewModels.Select(x => x.Name));
                }
            });
        }

        [Fact]
        public void ASyncOfTheHandheld_StoresItsSiteFiles_AndReportsTheSiteHandlerDone()
        {
            using (var rig = new TemplateRig())
            using (var connection = new StandInConnection())
            {
                connection.Handheld.Files.Write(@"a:\sites", "Bay%20Pier.site", SiteFile("CreationDate=05/01/24\r\nLatitude=44.25\r\nLongitude=-71.5\r\nDescription=north\r\nCustomField3=Buoy 7"));
                connection.Handheld.Files.Write(@"a:\sites", "Ford.site", SiteFile("CreationDate=05/02/24\r\nLatitude=44,5\r\nLongitude=-71.25\r\nDescription=ford"));
                var sync = new SyncStandIn();
                new SyncSiteService(sync, null, new SiteImporter(rig.Sites), new SiteProviderFactory()).Register();

                DeviceJob.Within(() => sync.StartSync(connection.ConnectedDevice));

                Assert.Equal(new[] { "Bay Pier north 44.25 -71.5 3 Buoy 7", "Ford ford 44.5 -71.25 " },
                    rig.Sites.GetAll().OrderBy(x => x.Name).Select(x => string.Join(" ", x.Name, x.Description, x.GpsCoordinate.Latitude, x.GpsCoordinate.Longitude,
                        string.Join(";", x.SiteFields.Select(f => f.Id + " " + f.Text)))));
                Assert.Empty(sync.Handlers);
            }
        }

        [Fact]
        public void TheCleanUpAtStart_RemovesOnlyThePicturesNoSiteNames()
        {
            using (var rig = new TemplateRig())
            {
                var paths = ImageFolder.Create(rig);
                foreach (var picture in new[] { "lake.png", "old.png", "unknown-icon.png" })
                {
                    File.WriteAllBytes(Path.Combine(paths.ImageDirectoryPath, picture), new byte[1]);
                }
                rig.Sites.Save(new Site { Name = "Lake", ImageFileName = "lake.png" });
                rig.Sites.Save(new Site { Name = "River" });

                new InstrumentConfigStartupService(new MessageHandlerService(new Messenger(), null, null, null, null),
                    new SyncSiteService(new SyncStandIn(), null, null, null), new ImageDirectoryCleaner(paths, rig.Sites), rig, rig).Startup();

                Assert.True(SpinWait.SpinUntil(() => !File.Exists(Path.Combine(paths.ImageDirectoryPath, "old.png")), TimeSpan.FromSeconds(10)));
                Assert.Equal(new[] { "lake.png", "unknown-icon.png" }, Directory.GetFiles(paths.ImageDirectoryPath).Select(Path.GetFileName).OrderBy(x => x));
            }
        }

        /// <summary>
        /// The navigation context of the last navigation, as the region hands it to the view.
        /// </summary>
        private static NavigationContext LastNavigation(TemplateRig rig)
        {
            return new NavigationContext(null, new Uri(rig.Navigations.Last(), UriKind.Relative));
        }

        /// <summary>
        /// A site file as the handheld keeps it: UTF-16LE after its byte-order mark.
        /// </summary>
        private static byte[] SiteFile(string text)
        {
            return new byte[] { 0xFF, 0xFE }.Concat(Encoding.Unicode.GetBytes(text)).ToArray();
        }

        /// <summary>
        /// The site editor and its picture over the rig, with the image folder in the rig's folder;
        /// the file dialog picks pier.png there.
        /// </summary>
        private sealed class SiteScreens : IOpenFileDialog
        {
            public SiteScreens(TemplateRig rig)
            {
                Paths = ImageFolder.Create(rig);
                FileName = Path.Combine(rig.Folder, "pier.png");
                File.WriteAllBytes(FileName, Convert.FromBase64String(OnePixelPng));
                Navigator = new InstrumentConfigurationNavigatorService(rig);
                Picture = new SelectSitePictureControlViewModel(this, Paths, rig.Translations, rig);
                Editor = new SiteModificationViewModel(Navigator, rig.Sites, Picture, rig, rig.Translations, new Messenger());
            }

            public IPathProvider Paths { get; private set; }
            public InstrumentConfigurationNavigatorService Navigator { get; private set; }
            public SelectSitePictureControlViewModel Picture { get; private set; }
            public SiteModificationViewModel Editor { get; private set; }

            public bool? ShowDialog() { return true; }
            public string Filter { get; set; }
            public string FileName { get; private set; }
            public string[] FileNames { get { return new[] { FileName }; } }
            public bool Multiselect { get; set; }
        }

        /// <summary>
        /// Paths with the image folder in the rig's folder.
        /// </summary>
        private sealed class ImageFolder : IInterceptor
        {
            private readonly string _folder;

            private ImageFolder(string folder)
            {
                _folder = folder;
            }

            public static IPathProvider Create(TemplateRig rig)
            {
                var folder = Directory.CreateDirectory(Path.Combine(rig.Folder, "Images")).FullName;
                return new ProxyGenerator().CreateInterfaceProxyWithoutTarget<IPathProvider>(new ImageFolder(folder));
            }

            public void Intercept(IInvocation invocation)
            {
                invocation.ReturnValue = invocation.Method.Name == "get_ImageDirectoryPath" ? _folder : null;
            }
        }

        /// <summary>
        /// The shell's sync as the handlers see it: a start hands each the device and its file
        /// names, here on the calling thread.
        /// </summary>
        private sealed class SyncStandIn : ISyncDataProvider
        {
            public readonly List<string> Handlers = new List<string>();

            public event SyncStartedEventHandler SyncStarted;
            public event SyncCanceledEventHandler SyncCanceled;
            public event SyncEndedEventHandler SyncEnded;

            public bool StartSync(IHandheld currentDevice)
            {
                SyncStarted(currentDevice, currentDevice.GetFileNames());
                return true;
            }

            public void CancelSync() { SyncCanceled(); }
            public void RegisterSyncHandler(string syncHandlerId) { Handlers.Add(syncHandlerId); }
            public void SyncHandlerCompleted(string syncHandlerId) { Handlers.Remove(syncHandlerId); }
        }
    }
}
