/*
 * Starts the instrument configuration module: it registers message handling and site
 * synchronisation, starts cleaning the image directory on a background worker, and navigates the
 * shell's ribbon to this module's ribbon view. The worker is created and given its cleaning work
 * in the constructor, so Startup only has to start it.
 */
using System;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Modules.InstrumentConfig.Messaging;
using Talrarel.KorDss.Modules.InstrumentConfig.Services;
using Talrarel.KorDss.Modules.InstrumentConfig.Views;

namespace Talrarel.KorDss.Modules.InstrumentConfig.Services
{
	internal class InstrumentConfigStartupService : IInstrumentConfigStartupService
	{
		private readonly IMessageHandlerService _messageHandlerService;
		private readonly ISyncSiteService _syncSiteService;
		private readonly IImageDirectoryCleaner _imageDirectoryCleaner;
		private readonly IShellNavigatorService _shellNavigatorService;
		private readonly IBackgroundWorker _imageDirectoryCleanBackgroundWorker;

		public InstrumentConfigStartupService(
			IMessageHandlerService messageHandlerService,
			ISyncSiteService syncSiteService,
			IImageDirectoryCleaner imageDirectoryCleaner,
			IShellNavigatorService shellNavigatorService,
			IBackgroundWorkerFactory backgroundWorkerFactory)
		{
			_messageHandlerService = messageHandlerService;
			_syncSiteService = syncSiteService;
			_imageDirectoryCleaner = imageDirectoryCleaner;
			_shellNavigatorService = shellNavigatorService;
			_imageDirectoryCleanBackgroundWorker = backgroundWorkerFactory.Create();

			_imageDirectoryCleanBackgroundWorker.DoWork += (sender, args) =>
			{
				_imageDirectoryCleaner.Clean();
			};
		}

		public void Startup()
		{
			_messageHandlerService.Register();
			_syncSiteService.Register();
			// Passes no argument to the cleaning work, whose handler does not read its arguments.
			_imageDirectoryCleanBackgroundWorker.RunWorkerAsync(null);
			NavigateToRibbonView();
		}

		private void NavigateToRibbonView()
		{
			// The relative URI is the view type's full name, as returned by Type.ToString.
			var uri = new Uri(typeof(InstrumentConfigRibbonView).ToString(), UriKind.Relative);
			_shellNavigatorService.RibbonNavigate(uri);
		}
	}
}
