// Stand-in for Xceed.Wpf.Toolkit.TimeSpanUpDown: an up-down over a time span; how a step changes
// the value is left to the subclass, as KorDSS always sets it.
using System;
using Xceed.Wpf.Toolkit.Primitives;

namespace Xceed.Wpf.Toolkit
{
    /// <summary>
    /// An up-down control over an optional time span.
    /// </summary>
    public abstract class TimeSpanUpDown : UpDownBase<TimeSpan?>
    {
    }
}
