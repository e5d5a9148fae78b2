using System.Windows.Forms;
using Xunit;

public class DialogTests
{
    [Fact]
    public void TextPromptReturnsTheEnteredTextAndCancelKeepsTheOldValue()
    {
        TextSetting setting = new TextSetting();
        setting.Value("staré");
        // The handler is registered before the call that shows the dialog. Edit returns only after
        // the handler has closed the dialog.
        Ui.OnDialog<TextValueDialog>(d =>
        {
            Assert.Equal("staré", Ui.Find<TextBox>(d).Text);
            Ui.Find<TextBox>(d).Text = "nové";
            Ui.Click(d, "OK");
        });
        // With OK, Edit returns true and the typed text becomes the value.
        Assert.True(setting.Edit());
        Assert.Equal("nové", setting.Value());

        // Emptying the box and then cancelling must keep the value from the first edit, and Edit
        // returns false.
        Ui.OnDialog<TextValueDialog>(d =>
        {
            Ui.Find<TextBox>(d).Text = "";
            Ui.Click(d, "Zrušit");
        });
        Assert.False(setting.Edit());
        Assert.Equal("nové", setting.Value());
    }

    [Fact]
    public void SaveQueryConfirmationWritesTheVerifyBoxOnlyForYesOrNo()
    {
        NoteModel note = new NoteModel();
        note.Note("dotaz.xml");
        Ui.OnDialog<ConfirmDialog>(d =>
        {
            Assert.Contains("dotaz.xml", Ui.Find<Label>(d, l => l.Text.Contains("Uložit dotaz")).Text);
            Ui.Find<CheckBox>(d).Checked = true;
            // The button is found by a Name taken from StringTable, not by its caption.
            Ui.Find<Button>(d, b => b.Name == StringTable.GetString(-47396625)).PerformClick();
        });
        Assert.Equal(DialogResult.Yes, note.EditNote());
        Assert.True(note.IsChecked());

        // The box is unchecked here, but Cancel must not write it: the stored flag stays true from
        // the Yes above.
        Ui.OnDialog<ConfirmDialog>(d =>
        {
            Ui.Find<CheckBox>(d).Checked = false;
            Ui.Find<Button>(d, b => b.Name == StringTable.GetString(-47396703)).PerformClick();
        });
        Assert.Equal(DialogResult.Cancel, note.EditNote());
        Assert.True(note.IsChecked());
    }

    [Fact]
    public void AboutFromTheMainWindowShowsTheProductAndContinueClosesIt()
    {
        AppSession session = new AppSession();
        using (MainForm main = new MainForm(session))
        {
            // The dialog is kept so its DialogResult can be read after it has closed.
            AboutForm shown = null;
            Ui.OnDialog<AboutForm>(d =>
            {
                shown = d;
                Assert.NotNull(Ui.Find<Label>(d, l => l.Text == "PC štítky"));
                Assert.NotNull(Ui.Find<LinkLabel>(d, l => l.Text == "info@example.com"));
                Ui.Click(d, "&Continue");
            });
            Ui.Click(main, "O programu");
            Assert.Equal(DialogResult.OK, shown.DialogResult);
        }
    }
}

public class SettingsAndGuideTests
{
    [Fact]
    public void GeneralSettingsSaveToPfXmlOnOkAndCancelLeavesTheFile()
    {
        AppSession session = new AppSession();
        string file = session.GetDataDirectory() + "pf.xml";
        // Deleting pf.xml first means the assertion below reads only what this OK wrote.
        // File.Delete does not throw when the file is missing.
        System.IO.File.Delete(file);
        using (MainForm main = new MainForm(session))
        {
            Ui.OnDialog<GeneralSettingsForm>(d =>
            {
                CheckBox autoSave = Ui.Find<CheckBox>(d, c => c.Name == "chkNovaVerzeVsechny");
                // The box starts unchecked because no pf.xml exists yet.
                Assert.False(autoSave.Checked);
                autoSave.Checked = true;
                Ui.Click(d, "OK");
            });
            Ui.Click(main, "Nastavení");
            Assert.Contains("<Indep-on-Ver>True</Indep-on-Ver>", System.IO.File.ReadAllText(file));

            // This is a snapshot of the saved file; Cancel must leave it exactly as it is.
            string saved = System.IO.File.ReadAllText(file);
            Ui.OnDialog<GeneralSettingsForm>(d =>
            {
                CheckBox autoSave = Ui.Find<CheckBox>(d, c => c.Name == "chkNovaVerzeVsechny");
                // The reopened dialog must show the true value saved by the first OK.
                Assert.True(autoSave.Checked);
                autoSave.Checked = false;
                Ui.Click(d, "Zrušit");
            });
            Ui.Click(main, "Nastavení");
            Assert.Equal(saved, System.IO.File.ReadAllText(file));
        }
    }

    [Fact]
    public void GuideGoesThroughItsFourPagesAndHidesNextOnTheLast()
    {
        AppSession session = new AppSession();
        session.InitDataForPrint("kod", false);
        using (MainForm main = new MainForm(session))
        {
            int pages = 0;
            // This starts true, so the assertion fails if no "Pokračovat" item is found at all.
            bool nextVisibleAtEnd = true;
            Ui.OnDialog<WizardForm>(d =>
            {
                TabControl tabs = Ui.Find<TabControl>(d);
                pages = tabs.TabPages.Count;
                // With 4 pages, three clicks on next go from tab 0 to tab 3.
                for (int i = 1; i < pages; i++)
                    Ui.Click(d, "Pokračovat");
                Assert.Equal(pages - 1, tabs.SelectedIndex);
                foreach (ToolStripItem item in Ui.Find<ToolStrip>(d).Items)
                    if (item.Text == "Pokračovat")
                        nextVisibleAtEnd = item.Visible;
                Ui.Click(d, "Nápověda");
            });
            Ui.Click(main, "Průvodce");
            Assert.Equal(4, pages);
            Assert.False(nextVisibleAtEnd);
        }
    }
}
