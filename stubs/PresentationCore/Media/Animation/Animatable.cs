// Stand-in of WPF's System.Windows.Media.Animation.Animatable (PresentationCore) for running tests
// under Mono: the base of brushes and images; nothing is animated.
namespace System.Windows.Media.Animation
{
    /// <summary>
    /// A freezable object whose properties could be animated.
    /// </summary>
    public abstract class Animatable : Freezable
    {
        /// <summary>
        /// Creates the object.
        /// </summary>
        protected Animatable()
        {
        }
    }
}
