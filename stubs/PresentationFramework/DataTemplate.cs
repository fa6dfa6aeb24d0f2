// Stand-in of WPF's System.Windows.DataTemplate (PresentationFramework) for running tests under Mono.
namespace System.Windows
{
    /// <summary>
    /// How a data object is shown.
    /// </summary>
    public class DataTemplate : FrameworkTemplate
    {
        /// <summary>
        /// A template for no particular type.
        /// </summary>
        public DataTemplate()
        {
        }

        /// <summary>
        /// A template for this data type.
        /// </summary>
        public DataTemplate(object dataType)
        {
            DataType = dataType;
        }

        /// <summary>
        /// The type of data shown.
        /// </summary>
        public object DataType { get; set; }
    }
}
