/// <summary>
/// Rozsah řádků, na které působí další příkaz (ChoiceDialog).
/// </summary>
internal enum ChoiceKind
{
    AllRows,
    CurrentRow,
    SelectedRows
}
