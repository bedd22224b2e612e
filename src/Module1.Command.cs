internal unsafe partial class Module1
{
    // The pieces of the command text that PrepareTableCommand builds:
    // SELECT * FROM table, and WHERE column = ? when a parameter name is given.
    internal static readonly char[] SelectAllFrom = "SELECT * FROM ".ToCharArray();
    internal static readonly char[] Where = " WHERE ".ToCharArray();
    internal static readonly char[] EqualsSign = " = ".ToCharArray();
    internal static readonly char[] ParameterMarker = "?".ToCharArray();
}
