using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Lormenix.Life.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainOpensTheMainWindowWithFieldStatisticsAndButtons()
        {
            formMain shown = null;
            Ui.Answer<formMain>(f => { shown = f; f.Close(); });
            typeof(formMain).Assembly.EntryPoint.Invoke(null, null);

            Assert.Equal("Conway's Life for .Net", shown.Text);
            Assert.Equal(new Size(32, 32), Ui.Get<LifeControl>(shown, "LifeCtrl").FieldSize);
            Assert.Equal("1", Ui.Get<Label>(shown, "labelGeneration").Text);
            Assert.Equal("1024", Ui.Get<Label>(shown, "labelTotal").Text);
            Assert.Equal("0", Ui.Get<Label>(shown, "labelSurvive").Text);
            Assert.Equal("0.0%", Ui.Get<Label>(shown, "labelDensity").Text);
            foreach (var name in new[] { "open", "save", "clear", "fill", "next", "start", "options", "about" })
                Assert.Equal(name, Ui.Get<Button>(shown, "button" + char.ToUpper(name[0]) + name.Substring(1)).Text);
        }
    }
}
