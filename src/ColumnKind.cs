/// <summary>
/// Datový typ pole (ukládá se jako celé číslo v OperativeDataType); jména z různých částí
/// programu jsou synonyma téže hodnoty.
/// </summary>
internal enum ColumnKind
{
    Text = 0,
    Normal = 0,
    Integer = 1,
    Int = 1,
    Cislo = 1,
    Decimal = 2,
    DecimalNumbers = 2,
    Prava = 2,
    Date = 3,
    DateTime = 3,
    Datum = 3
}
