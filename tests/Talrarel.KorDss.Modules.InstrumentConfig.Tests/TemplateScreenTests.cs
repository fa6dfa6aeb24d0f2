using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Castle.DynamicProxy;
using KorDss.TestSupport;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.Domain.Models.Config.Handheld;
using Talrarel.KorDss.Modules.InstrumentConfig.Services;
using Talrarel.KorDss.Modules.InstrumentConfig.ViewModels;
using Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.DeviceConfigPages;
using Xunit;

namespace Talrarel.KorDss.Modules.InstrumentConfig.Tests
{
    /// <summary>
    /// The template screen, its ribbon and the template manager, which hold WPF types.
    /// </summary>
    public class TemplateScreenTests
    {

        [WpfFact(HashesDependencyObjects = true)]
        public void TheTemplateScreen_SavesThroughTheRibbon_AndTheManagerOpensAndDeletesIt()
        {
            WpfFactAttribute.OnStaThread(() =>
            {
                using (var rig = new TemplateRig())
                {
                    var screen = Screen(rig);
                    var template = screen.Item1;
                    var manager = screen.Item2;
                    var ribbon = screen.Item3;
                    template.TextConfigurationName = "Bay kit";
                    template.CTViewModel.TemperatureDataContext.UsePercent = true;
                    ribbon.SaveInstruConfigCmd.Execute(null);

                    manager.OnNavigatedTo(null);
                    Assert.True(SpinWait.SpinUntil(() => manager.Configurations.Any(), TimeSpan.FromSeconds(10)));
                    var raised = new List<string>();
                    manager.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);
                    manager.SelectedConfiguration = manager.Configurations.Single();
                    Assert.Contains("IsDeleteDataButtonEnabled", raised);
                    ribbon.NewInstruConfigCmd.Execute(null);
                    manager.ApplyDataSelectionWindowDialog.Execute(null);

                    Assert.Equal("Bay kit", template.TextConfigurationName);
                    Assert.True(template.CTViewModel.TemperatureDataContext.UsePercent);
                    Assert.True(template.IsValid());
                    manager.DeleteSelectedData.Execute(null);
                    Assert.Empty(rig.Configurations.GetAllNames());
                }
            });
        }

        [WpfFact]
        public void ATakenOrBlankTemplateName_IsRefused_AndTheRibbonSavesNothing()
        {
            WpfFactAttribute.OnStaThread(() =>
            {
                using (var rig = new TemplateRig())
                {
                    rig.Configurations.Save(new Domain.Models.Config.InstrumentConfig { Name = "Bay kit" });
                    var screen = Screen(rig);
                    var template = screen.Item1;

                    template.TextConfigurationName = " Bay kit ";
                    Assert.Equal(rig.Translations.ConfigurationNameIsNotUnique, template["TextConfigurationName"]);
                    screen.Item3.SaveInstruConfigCmd.Execute(null);
                    template.TextConfigurationName = " ";
                    Assert.Equal(rig.Translations.PleaseEnterANameForYourConfigurationSettings, template["TextConfigurationName"]);

                    Assert.Equal(new[] { rig.Translations.CannotSave + ": " + rig.Translations.PleaseFixErrorsBeforeSaving }, rig.Messages);
                    Assert.Single(rig.Configurations.GetAll());
                }
            });
        }

        private Tuple<InstrumentTemplateViewModel, ManageInstruConfigViewModel, InstrumentConfigRibbonViewModel> Screen(TemplateRig rig)
        {
            var navigator = new InstrumentConfigurationNavigatorService(rig);
            var page2 = new HandheldConfigPage2ViewModel(new HandheldConfig(), new SiteConfigControlModel(rig.SiteGroups, rig.Sites), rig.Configurations, rig.UserFields, rig, rig.Translations);
            var template = new InstrumentTemplateViewModel(page2, rig, rig.Configurations, rig.Users, rig.Translations, new ProxyGenerator().CreateInterfaceProxyWithoutTarget<IProbeTypeImageSourceService>(new NoImages()));
            var manager = new ManageInstruConfigViewModel(navigator, rig, rig.Configurations, rig.Localization, rig, rig, rig.Translations);
            var ribbon = new InstrumentConfigRibbonViewModel(navigator, template, manager, rig.Configurations, null, null, null, null, null, rig, rig.Translations);
            return Tuple.Create(template, manager, ribbon);
        }

        /// <summary>
        /// Answers every call with its default, so the tabs have no icons.
        /// </summary>
        private sealed class NoImages : IInterceptor
        {
            public void Intercept(IInvocation invocation)
            {
            }
        }
    }
}
