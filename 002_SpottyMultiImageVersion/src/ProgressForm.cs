using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Spotty_MultiImageVersion
{
    /// <summary>
    /// Shown modally after Stop: waits until the given tasks have ended, then closes itself.
    /// </summary>
    public partial class ProgressForm : Form
    {
        private readonly Task[] tasks;

        public ProgressForm(Task[] tasks)
        {
            InitializeComponent();
            this.tasks = tasks;
        }

        private void ProgressForm_Shown(object sender, EventArgs e)
        {
            Task.Factory.ContinueWhenAll(tasks.Length > 0 ? tasks : new[] { Task.FromResult(0) }, t => Close(),
                System.Threading.CancellationToken.None, TaskContinuationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());
        }
    }
}
