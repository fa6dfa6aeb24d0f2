// Stand-in of WPF's System.Windows.Input.CommandBindingCollection (PresentationCore) for running
// tests under Mono.
using System.Collections;

namespace System.Windows.Input
{
    /// <summary>
    /// An element's command bindings.
    /// </summary>
    public sealed class CommandBindingCollection : IEnumerable
    {
        private readonly ArrayList _bindings = new ArrayList();

        /// <summary>
        /// How many bindings there are.
        /// </summary>
        public int Count
        {
            get { return _bindings.Count; }
        }

        /// <summary>
        /// Adds a binding and returns its index.
        /// </summary>
        public int Add(CommandBinding commandBinding)
        {
            if (commandBinding == null)
            {
                throw new ArgumentNullException("commandBinding");
            }
            return _bindings.Add(commandBinding);
        }

        /// <summary>
        /// The bindings in the order added.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return _bindings.GetEnumerator();
        }
    }
}
