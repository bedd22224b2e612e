// Calls Module1 as its native caller does: a GCHandle to each managed object, whose value is laid
// in an 8-byte handle, and null for the pointers that Module1 ignores.
// Arguments: table [parameter rowid] [type names...]
using System;
using System.Data.OleDb;
using System.Runtime.InteropServices;

internal static unsafe class Program
{
    private static long Handle(object target) => (long)GCHandle.ToIntPtr(GCHandle.Alloc(target));

    private static int Main(string[] args) {
        if (args.Length == 0) {
            Console.Error.WriteLine("usage: example table [parameter rowid] [type names...]");
            return 2;
        }
        bool withParameter = args.Length > 2 && uint.TryParse(args[2], out _);
        var command = new OleDbCommand();
        long cmd = Handle(command);
        fixed (char* table = args[0], parameter = withParameter ? args[1] : null)
            Module1.PrepareTableCommand(null, (MIAdoDotNetOleDbCommand*)&cmd, table, parameter, withParameter ? uint.Parse(args[2]) : 0);
        Console.WriteLine(command.CommandText);
        for (int i = 0; i < command.Parameters.Count; i++)
            Console.WriteLine($"{command.Parameters[i].ParameterName} = {command.Parameters[i].Value}");
        for (int i = withParameter ? 3 : 1; i < args.Length; i++) {
            long type = Handle(Type.GetType(args[i], true));
            bool supported = Module1.SupportedField((MIAdoDotNetSystemType*)&type);
            Console.WriteLine($"{args[i]} {(supported ? "supported" : "not supported")}");
        }
        return 0;
    }
}
