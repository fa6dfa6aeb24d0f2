// Stand-in for DevExpress.Xpf.Bars.Bar: one tool bar, shown or hidden.
namespace DevExpress.Xpf.Bars
{
    /// <summary>
    /// One tool bar of a bar manager.
    /// </summary>
    public class Bar
    {
        /// <summary>
        /// A new bar is shown.
        /// </summary>
        public Bar()
        {
            Visible = true;
        }

        /// <summary>
        /// Whether the bar is shown.
        /// </summary>
        public bool Visible { get; set; }
    }
}
