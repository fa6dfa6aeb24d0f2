// Stand-in for Xceed.Wpf.Toolkit.DateTimeUpDown: an up-down over a date and time; how a step
// changes the value is left to the subclass, as KorDSS always sets it.
using System;
using Xceed.Wpf.Toolkit.Primitives;

namespace Xceed.Wpf.Toolkit
{
    /// <summary>
    /// An up-down control over an optional date and time.
    /// </summary>
    public abstract class DateTimeUpDown : UpDownBase<DateTime?>
    {
    }
}
