using System.IO;
using System.Windows.Forms;
using Xunit;

public class StartTests
{
    [Fact]
    public void MainFormShowsTheIntroWithTheWelcomeTextAndTheLabelCount()
    {
        AppSession session = new AppSession();
        // The session needs its print data before MainForm is built from it.
        session.InitDataForPrint(StringTable.GetString(-47434803), false);
        using (MainForm main = new MainForm(session))
        {
            main.Show();
            // Pumps pending messages so the form's load and layout run before the controls are
            // read.
            Application.DoEvents();
            RichTextBox rtb = Ui.Find<RichTextBox>(main);
            Assert.Contains("PC štítky", rtb.Text);
            Label count = Ui.Find<Label>(main, l => l.Name == "naposledyVybraneRTB");
            // A fresh session has no labels, so the count reads zero.
            Assert.Contains(": 0 ", count.Text);
            Assert.True(Directory.Exists(session.GetDataDirectory()));
        }
    }
}
