/// <summary>
/// Druh nastavení stránky (úroveň kontroly A, AM, AME, AMEE); jména z různých částí programu
/// jsou synonyma téže hodnoty, pořadí určuje výběr v SettingsDialog.
/// </summary>
internal enum PageKind
{
    Production = 0,
    Basic = 0,
    JedenZtotiz = 0,
    Name = 0,
    Components = 1,
    Advanced = 1,
    JedenZiKazdyText = 1,
    Function = 1,
    Specification = 2,
    JedenZpevny = 2,
    FunctionSkojc = 2,
    Custom = 3,
    UplnaKontrolaObsazeni = 3
}
