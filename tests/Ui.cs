using System;
using System.Linq;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Finds controls in the running windows and answers the modal dialogs a job opens.</summary>
internal static class Ui
{
    public static T Find<T>(Control root, Func<T, bool> match = null) where T : Control
    {
        foreach (Control c in root.Controls)
        {
            if (c is T t && (match == null || match(t)))
                return t;
            T inner = Find(c, match);
            if (inner != null)
                return inner;
        }
        return null;
    }

    /// <summary>Clicks the toolbar item with the given text in any ToolStrip of the form.</summary>
    public static void Click(Control root, string text)
    {
        foreach (ToolStrip strip in All<ToolStrip>(root))
            foreach (ToolStripItem item in strip.Items)
                if (item.Text == text)
                {
                    item.PerformClick();
                    return;
                }
        throw new InvalidOperationException("No toolbar item " + text);
    }

    public static System.Collections.Generic.IEnumerable<T> All<T>(Control root) where T : Control
    {
        foreach (Control c in root.Controls)
        {
            if (c is T t)
                yield return t;
            foreach (T inner in All<T>(c))
                yield return inner;
        }
    }

    /// <summary>Answers the next message box with <paramref name="answer"/>; <paramref name="seen"/> gets its text.</summary>
    public static void OnMessage(DialogResult answer, Action<string> seen = null)
    {
        OnDialog<Form>(box =>
        {
            if (seen != null)
                seen((string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box));
            box.DialogResult = answer;
        }, f => f.GetType().Name == "MessageBoxForm");
    }

    /// <summary>Runs <paramref name="answer"/> on the next form of type T that is shown while a job runs.</summary>
    public static void OnDialog<T>(Action<T> answer, Func<T, bool> match = null) where T : Form
    {
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += delegate
        {
            T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (match == null || match(f)));
            if (form == null)
                return;
            timer.Stop();
            timer.Dispose();
            try
            {
                answer(form);
            }
            catch (Exception ex)
            {
                // A failed check closes the dialog, so the job returns and the test fails on its result.
                Console.WriteLine(ex);
                form.DialogResult = DialogResult.Abort;
                form.Close();
            }
        };
        timer.Start();
    }
}
