// STAND-IN for the program's hidden string table (see README): it decodes nothing and holds no
// texts; every id stands for the token "s" + the absolute value of the id.
internal static class StringTable
{
    public static string GetString(int id)
    {
        return "s" + System.Math.Abs((long)id);
    }
}
