using System.Threading;
using System.Windows.Forms;

namespace Spotty.Tests
{
    /// <summary>
    /// Posts background work back to the thread of a window, as Application.Run's context does.
    /// Mono's WindowsFormsSynchronizationContext posts to one control made on the first thread
    /// that used it, which a later test on another thread never pumps.
    /// </summary>
    public class UiThreadContext : SynchronizationContext
    {
        private readonly Control window;

        public UiThreadContext(Control window)
        {
            this.window = window;
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            window.BeginInvoke(d, state);
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            window.Invoke(d, state);
        }

        public override SynchronizationContext CreateCopy()
        {
            return this;
        }
    }
}
