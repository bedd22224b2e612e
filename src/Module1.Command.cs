internal unsafe partial class Module1
{
    // The pieces of the command text that PrepareTableCommand builds:
    // SELECT * FROM table, and WHERE column = ? when a parameter name is given.
    internal static readonly char[] afc = "SELECT * FROM ".ToCharArray();
    internal static readonly char[] aef = " WHERE ".ToCharArray();
    internal static readonly char[] afk = " = ".ToCharArray();
    internal static readonly char[] afa = "?".ToCharArray();
}
