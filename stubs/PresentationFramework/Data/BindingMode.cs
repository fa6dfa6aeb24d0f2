// Stand-in of WPF's System.Windows.Data.BindingMode (PresentationFramework) for running tests under Mono.
namespace System.Windows.Data
{
    /// <summary>
    /// Which way a binding carries values.
    /// </summary>
    public enum BindingMode
    {
        TwoWay = 0,
        OneWay = 1,
        OneTime = 2,
        OneWayToSource = 3,
        Default = 4
    }
}
