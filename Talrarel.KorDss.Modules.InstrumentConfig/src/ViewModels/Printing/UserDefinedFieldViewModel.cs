/*
 * Pairs a user-defined field's text with whether it is enabled.
 */
namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.Printing
{
    public class UserDefinedFieldViewModel
    {
        public bool IsEnabled { get; set; }
        public string Text { get; set; }
    }
}
