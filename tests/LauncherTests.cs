using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class LauncherTests
    {
        [Fact]
        public void SelectionsOpensWithAButtonPerTool()
        {
            using (var main = new Fenvetra.Selections())
            {
                main.Show();
                Application.DoEvents();
                Assert.True(main.Visible);
                Assert.Equal("Fenvetra", main.Text);
                Assert.Equal(new[] { "FFT Protocol Editor", "JTA Validation and Logic", "Change Matrix", "Session Change", "Correlation", "Polar view", "Overlay", "ZALDARIO" },
                    TestDb.Find<Button>(main).Select(b => b.Text).ToArray());
            }
        }
    }
}
