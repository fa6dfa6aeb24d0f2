using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Threading;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Common.Wrappers;
using Talrarel.KorDss.DataAccess;
using Talrarel.KorDss.DataAccess.Repositories;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.Localization;
using Xunit;

namespace Talrarel.KorDss.Modules.InstrumentConfig.Tests
{
    /// <summary>
    /// A fresh copy of the shipped seed database with the repositories the shell registers over
    /// it, the English translations, and the drawing parts of the shell: popups (each text entry
    /// answered from TypedTexts, each question with yes), navigation, dispatcher and workers.
    /// </summary>
    internal sealed class TemplateRig : IPopupManager, IDispatcher, IBackgroundWorkerFactory, IShellNavigatorService, IDisposable
    {
        public readonly Queue<string> TypedTexts = new Queue<string>();
        public readonly List<string> Messages = new List<string>();
        public readonly List<string> Navigations = new List<string>();
        public readonly ILocalizationService Localization = new LocalizationService(new List<Language> { new Language("en-US", new Dictionary<string, string>()) });
        private readonly SemaphoreSlim _messageShown = new SemaphoreSlim(0);
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "KorDss.InstrumentConfig.Tests", Guid.NewGuid().ToString("N"));

        public TemplateRig()
        {
            Translations = new InstrumentConfigurationTranslations(Localization);
            Directory.CreateDirectory(_folder);
            var database = Path.Combine(_folder, "MainDB_v2.3.db");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MainDB_v2.3.db.original"), database);
            var unitOfWorkFactory = new UnitOfWorkFactory(new NHibernateHelper("Data Source=" + database));
            Configurations = new NhConfigurationRepository(unitOfWorkFactory);
            Users = new NhUserRepository(unitOfWorkFactory);
            UserFields = new NhUserFieldRepository(unitOfWorkFactory);
            Sites = new NhSiteRepository(unitOfWorkFactory);
            SiteGroups = new NhSiteGroupRepository(unitOfWorkFactory);
        }

        public IInstrumentConfigTranslations Translations { get; private set; }
        public string Folder { get { return _folder; } }
        public NhConfigurationRepository Configurations { get; private set; }
        public NhUserRepository Users { get; private set; }
        public NhUserFieldRepository UserFields { get; private set; }
        public NhSiteRepository Sites { get; private set; }
        public NhSiteGroupRepository SiteGroups { get; private set; }

        /// <summary>
        /// Waits for the next OK message, as a job that ends on a worker thread shows one.
        /// </summary>
        public string NextMessage()
        {
            Assert.True(_messageShown.Wait(TimeSpan.FromSeconds(30)), "no message was shown");
            lock (Messages)
            {
                return Messages[Messages.Count - 1];
            }
        }

        public void EnqueueOkMessage(string title, string message)
        {
            lock (Messages)
            {
                Messages.Add(title + ": " + message);
            }
            _messageShown.Release();
        }

        public void ShowYesNoMessage(string title, string message, Action<bool> responseCallback)
        {
            responseCallback(true);
        }

        public void ShowYesNoMessage(string title, string message, Action onYes, Action onNo)
        {
            onYes();
        }

        public void ShowTextEnterPopup(string title, Action<string> callback)
        {
            callback(TypedTexts.Dequeue());
        }

        public void Show(IYesNoNotification notification) { }
        public void Show(IOkNotification notification) { }
        public void ShowWaitScreen() { }
        public void UpdateWaitScreenText(string text) { }
        public void HideWaitScreen() { }
        public void ShowPopupInterval(string title, TimeSpan minInterval, TimeSpan maxInterval, TimeSpan defaultInterval, Action<TimeSpan> successCallback) { }

        public void Invoke(Action callback)
        {
            callback();
        }

        public void BeginInvoke(Action action)
        {
            action();
        }

        public IBackgroundWorker Create()
        {
            return new BackgroundWorkerWrapper();
        }

        public void RibbonNavigate(Uri destinationUri) { Navigations.Add(destinationUri.ToString()); }
        public void MainAreaNavigate(Uri destinationUri) { Navigations.Add(destinationUri.ToString()); }
        public void OverlayNavigate(Uri destinationUri) { Navigations.Add(destinationUri.ToString()); }
        public void OverlayNavigate(object view) { Navigations.Add(view.GetType().Name); }
        public void CloseOverlay() { }
        public void CloseOverlay(string viewName) { }

        public void Dispose()
        {
            SQLiteConnection.ClearAllPools();
            Directory.Delete(_folder, true);
        }
    }
}
