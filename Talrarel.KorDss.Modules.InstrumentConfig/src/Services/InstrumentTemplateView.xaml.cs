/*
 * Exports an instrument configuration to a .cxml file the user picks, together with plain-text
 * site and site-group files, and moves the shell between configuration views and overlays. The
 * export service asks for a path first. SiteFileGenerator then writes one .site file per site,
 * copying its picture, and one .sgp file per group into that file's folder. The porter writes the
 * configuration itself last. The navigator turns view types into relative URIs, adds an optional
 * query, and hands them to the shell navigator.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Practices.Prism;
using Talrarel.KorDss.Domain.Interfaces.Repositories;
using Talrarel.KorDss.Domain.Models.Sites;

namespace Talrarel.KorDss.Modules.InstrumentConfig.Services
{
    public class ConfigToXmlExportService : IConfigExportService
    {
        private readonly IInstrumentConfigPorter _porter;
        private readonly SiteFileGenerator _siteFileGenerator;
        private readonly Domain.Settings.IInstrumentConfigurationSettings _settings;
        private readonly Common.Interfaces.IPopupManager _popupManager;
        private readonly Domain.Services.IPathProvider _pathProvider;

        public ConfigToXmlExportService(IInstrumentConfigPorter porter, SiteFileGenerator siteFileGenerator, Domain.Settings.IInstrumentConfigurationSettings settings, Common.Interfaces.IPopupManager popupManager, Domain.Services.IPathProvider pathProvider)
        {
            _porter = porter;
            _siteFileGenerator = siteFileGenerator;
            _settings = settings;
            _popupManager = popupManager;
            _pathProvider = pathProvider;
        }

        /// <summary>
        /// Cancelling the dialog writes nothing. Only the final porter export is inside the try, so
        /// an exception while writing site or group files reaches the caller instead of the popup.
        /// </summary>
        public void Export(Domain.Models.Config.InstrumentConfig config)
        {
            var baseName = "Instrument Configuration File Export - {0}.cxml";
            // The suggested name holds the current UTC date as six digits (month, day, two-digit
            // year), then a space, then the time as six digits (hours, minutes, seconds).
            var fileName = string.Format(baseName, DateTime.UtcNow.ToString("MMddyy") + " " + DateTime.UtcNow.ToString("HHmmss"));
            fileName = fileName.Replace("//", "");
            fileName = fileName.Replace("\\", "");
            var saveFileDialog = new Microsoft.Win32.SaveFileDialog
                {
                    InitialDirectory = _settings.ExportDirectory,
                    AddExtension = true, CheckPathExists = true, DefaultExt = ".cxml", Filter = "Configuration XML files (*.cxml)|*.cxml|All files (*.*)|*.*", OverwritePrompt = true,
                    FileName = fileName
                };

            if (saveFileDialog.ShowDialog() != true)
            {
                return;
            }

            // Flattens every group's sites into one sequence. A site that sits in several groups
            // appears once per group, and its .site file is rewritten under the same name each
            // time.
            var sitesToSend = config.Handheld.SiteGroups.SelectMany(x => x.Sites);

            // Site and group files go beside the chosen .cxml file. The configured export
            // directory only sets the dialog's starting folder.
            var exportDirectory = Path.GetDirectoryName(saveFileDialog.FileName);
            _siteFileGenerator.GenerateSiteFile(sitesToSend, _pathProvider, exportDirectory, true);

            _siteFileGenerator.GenerateSiteGroupFiles(config.Handheld.SiteGroups, exportDirectory);

            try
            {
                _porter.Export(config, saveFileDialog.FileName);
            }
            catch (Exception ex)
            {
                _popupManager.EnqueueOkMessage("Export error", ex.Message);
            }
        }
    }

    public class InstrumentConfigurationNavigatorService : IInstrumentConfigurationNavigatorService
    {
        private readonly Domain.Interfaces.IShellNavigatorService _shellNavigatorService;

        public InstrumentConfigurationNavigatorService(Domain.Interfaces.IShellNavigatorService shellNavigatorService)
        {
            _shellNavigatorService = shellNavigatorService;
        }

        /// <summary>
        /// The instrument template view replaces the main area, while every other view here opens
        /// as an overlay.
        /// </summary>
        public void NavigateToViewInstruConfig()
        {
            var mainAreaViewUri = new Uri(typeof(Views.DeviceConfigPages.InstrumentTemplateView).ToString(), UriKind.Relative);
            _shellNavigatorService.MainAreaNavigate(mainAreaViewUri);
        }

        #region SiteManagement

        public void NavigateToManageSiteGroups()
        {
            var mainAreaViewUri = new Uri(typeof(Views.Sites.SiteGroupManagementView).ToString(), UriKind.Relative);
            _shellNavigatorService.OverlayNavigate(mainAreaViewUri);
        }

        public void NavigateToSiteGroupModification()
        {
            // Passes an empty name, so the target view still gets a SiteGroupName parameter, just
            // with an empty value.
            NavigateToSiteGroupModification("");
        }

        public void NavigateToSiteGroupModification(string siteGroupName)
        {
            var uriQuery = new UriQuery { { "SiteGroupName", siteGroupName } };
            // Adding a string to a Type uses the type's full name, and Prism's UriQuery supplies
            // the leading question mark. For example, a group named North gives
            // "...SiteGroupModificationView?SiteGroupName=North".
            var overlayViewUri = new Uri(typeof(Views.Sites.SiteGroupModificationView) + uriQuery.ToString(), UriKind.Relative);
            _shellNavigatorService.OverlayNavigate(overlayViewUri);
        }

        public void NavigateToManageSites()
        {
            var mainAreaViewUri = new Uri(typeof(Views.Sites.SiteManagementView).ToString(), UriKind.Relative);
            _shellNavigatorService.OverlayNavigate(mainAreaViewUri);
        }

        public void NavigateToSiteModification()
        {
            NavigateToSiteModification("");
        }

        public void NavigateToSiteModification(string siteName)
        {
            var uriQuery = new UriQuery { { "SiteName", siteName } };
            var overlayViewUri = new Uri(typeof(Views.Sites.SiteModificationView) + uriQuery.ToString(), UriKind.Relative);
            _shellNavigatorService.OverlayNavigate(overlayViewUri);
        }

        #endregion

        public void NavigateToManageInstruConfigView()
        {
            var overlayViewUri = new Uri(typeof(Views.ManageInstruConfigView).ToString(), UriKind.Relative);
            _shellNavigatorService.OverlayNavigate(overlayViewUri);
        }

        public void CloseOverlay()
        {
            _shellNavigatorService.CloseOverlay();
        }

        /// <summary>
        /// Builds the preview view directly and passes that instance, not a URI, to the overlay.
        /// Its OnClose event is wired to CloseOverlay, so closing the preview removes the overlay.
        /// Each call creates a new view with its own subscription.
        /// </summary>
        public void NavigateToPrintPreview(ViewModels.Printing.InstrumentConfigViewModel vm)
        {
            var view = new Views.InstrumentConfigPrintPreview(){InstrumentConfigSource = vm};
            view.OnClose += CloseOverlay;
            _shellNavigatorService.OverlayNavigate(view);
        }
    }

    public class SiteFileGenerator 
    {
        private const string SiteExtension = ".site";
        
        /// <summary>
        /// Each site yields four "Key = value" lines in a file named after the site. StreamWriter
        /// truncates an existing file of that name, so it is overwritten.
        /// </summary>
        public void GenerateSiteFile(IEnumerable<Domain.Models.Sites.Site> sitesToSend, Domain.Services.IPathProvider pathProvider, string exportDirectory, bool copySitePictures)
        {
            foreach (var site in sitesToSend) {
                var fileEntries = new List<string> {
                        "Latitude = " + site.GpsCoordinate.Latitude,
                        "Longitude = " + site.GpsCoordinate.Longitude,
                        "Description = " + site.Description,
                        "ImageName = " + site.ImageFileName
                };

            var siteFileName = site.Name + SiteExtension;
            using (var file = new StreamWriter(exportDirectory + "\\" + siteFileName))
            {
                foreach (var entry in fileEntries)
                {
                    file.WriteLine(entry);
                }
            }

                if (copySitePictures) {
                    var sourcePath = pathProvider.ImageDirectoryPath + "\\" + site.ImageFileName;
                    // The source path is built before the null check, but a null ImageFileName
                    // stops the copy here. A missing source picture is skipped silently, and an
                    // existing copy in the export directory is overwritten.
                    if (site.ImageFileName != null && File.Exists(sourcePath)) {
                        File.Copy(sourcePath, exportDirectory + "\\" + site.ImageFileName,true);
                }
            }
        }
        }

        public void GenerateSiteGroupFiles(IEnumerable<Domain.Models.Sites.SiteGroup> siteGroups, string exportDirectory)
        {
            foreach (var siteGroup in siteGroups)
            {
                GenerateSiteGroupFile(siteGroup, exportDirectory);
            }
        }

        /// <summary>
        /// Lists the group's site file names one per line, using the same names GenerateSiteFile
        /// writes. Distinct drops repeats, so two sites named Pond give a single "Pond.site" line.
        /// </summary>
        public void GenerateSiteGroupFile(Domain.Models.Sites.SiteGroup siteGroup, string exportDirectory)
        {
            var siteGroupFileName = siteGroup.Name + ".sgp";
            var sites = siteGroup.Sites;
            var fileList = new List<string>();
            fileList.AddRange(sites.Select(site => site.Name + SiteExtension));
            fileList = fileList.Distinct().ToList();
            using(var file = new StreamWriter(exportDirectory + "\\" + siteGroupFileName))
            {
                foreach(var entry in fileList)
                {
                    file.WriteLine(entry);
                }
            }
        }
    }

    internal class SiteImporter:ISiteImporter
    {
        private readonly ISiteRepository _siteRepository;
        public SiteImporter(ISiteRepository siteRepository)
        {
            _siteRepository = siteRepository;
        }

        /// <summary>
        /// Saves sites one by one in list order. An empty list saves nothing, and a duplicate is
        /// saved as often as it appears.
        /// </summary>
        public void Import(IList<Site> sites)
        {
            foreach (var site in sites)
            {
                _siteRepository.Save(site);
            }
        }
    }
}
