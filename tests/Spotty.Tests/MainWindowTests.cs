using System.Windows.Forms;
using Spotty_MultiImage_Aux;
using Spotty_MultiImageVersion;
using Xunit;

namespace Spotty.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void AnalysisOpensAsMdiChildOfTheMainWindow()
        {
            using (MainWindow main = new MainWindow())
            {
                main.Show();
                Assert.True(main.IsMdiContainer);
                Problem_Window window = main.showWindow(new MultiImageProblem(), "Analysis");
                // Pump pending window messages before checking the MDI parent and child list.
                Application.DoEvents();
                Assert.Same(main, window.MdiParent);
                Assert.Contains(window, main.MdiChildren);
                // The problem control is expected one level down, inside the window's first
                // control.
                Assert.IsAssignableFrom<MultiImageProblem>(window.Controls[0].Controls[0]);
            }
        }
    }
}
