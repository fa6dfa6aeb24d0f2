// Stand-in for DevExpress.Xpf.Printing.IPrintableControl (held by DevExpress.Xpf.Core): the mark of
// a control that a printable-control link can print.
namespace DevExpress.Xpf.Printing
{
    /// <summary>
    /// A control that can be printed through a PrintableControlLink.
    /// </summary>
    public interface IPrintableControl
    {
    }
}
