/*
 * Wraps a SiteField for display. Text reads and writes the model directly, and OrderText builds a
 * translated label from the field's id.
 */
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Models.Sites;

namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.Sites
{
    public class SiteFieldControlViewModel
    {
        private readonly IInstrumentConfigTranslations _instrumentConfigTranslations;
        public SiteField Model { get; private set; }

        public string OrderText {
            get
            {
                // Joins the translated label and the id with a space; for example, a translation
                // of "Field" and Id 3 yield "Field 3". The label is recomputed on each read.
                return _instrumentConfigTranslations.Field +" " + Model.Id;
            }
        }

        public string Text
        {
            get{ return Model.Text;}
            set{ Model.Text = value;}
        }

        public SiteFieldControlViewModel(SiteField model, IInstrumentConfigTranslations instrumentConfigTranslations)
        {
            Model = model;
            _instrumentConfigTranslations = instrumentConfigTranslations;
        }
    }
}
