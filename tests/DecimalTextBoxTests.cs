using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class DecimalTextBoxTests
{
    // Passes a key through the box's own key handling; a key it leaves unhandled is typed the way
    // the text box underneath would type it.
    private static void Type(DecimalTextBox box, Keys key, char ch)
    {
        // OnKeyDown and OnKeyPress are protected, so they are reached by reflection. A key that
        // KeyDown marks as handled never gets a KeyPress, as in WinForms.
        BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
        KeyEventArgs down = new KeyEventArgs(key);
        typeof(DecimalTextBox).GetMethod("OnKeyDown", flags).Invoke(box, new object[] { down });
        if (down.Handled)
            return;
        KeyPressEventArgs press = new KeyPressEventArgs(ch);
        typeof(DecimalTextBox).GetMethod("OnKeyPress", flags).Invoke(box, new object[] { press });
        if (!press.Handled)
            box.SelectedText = ch.ToString();
    }

    [Fact]
    public void TypingDigitsAndThePointGivesTheDecimalValue()
    {
        using (Form form = new Form())
        {
            DecimalTextBox box = new DecimalTextBox();
            box.SetDecimalPlaces(2);
            form.Controls.Add(box);
            form.Show();
            box.SelectAll();
            // The keys 1, 2, point, 5, Back and 7 leave 12.7. The letter must not reach the text,
            // and two decimal places pad the text to "12.70".
            Type(box, Keys.D1, '1');
            Type(box, Keys.D2, '2');
            Type(box, Keys.OemPeriod, '.');
            Type(box, Keys.D5, '5');
            Type(box, Keys.Back, '\b');
            Type(box, Keys.D7, '7');
            Type(box, Keys.A, 'x');
            Assert.Equal(12.7m, box.GetValue());
            Assert.Equal("12.70", box.Text);
        }
    }
}
