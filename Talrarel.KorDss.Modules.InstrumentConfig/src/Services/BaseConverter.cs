/*
 * Base for converters whose ProvideValue returns the instance itself, so XAML can use a derived
 * converter directly as a markup extension.
 */
using System;
using System.Windows.Markup;

namespace Talrarel.KorDss.Modules.InstrumentConfig.Services
{
	public abstract class BaseConverter : MarkupExtension
	{
		public override object ProvideValue(IServiceProvider serviceProvider)
		{
			return this;
		}
	}
}
