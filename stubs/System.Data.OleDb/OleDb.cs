// Stand-in for the System.Data.OleDb package, whose calls work on Windows only: a command's text
// and its parameters, the members that Module1 calls and what a test reads back. It runs no query.
using System.Collections.Generic;

namespace System.Data.OleDb
{
    public enum OleDbType { Integer = 3 }

    public class OleDbParameter
    {
        public OleDbParameter(string name, OleDbType type) { ParameterName = name; OleDbType = type; }
        public string ParameterName { get; }
        public OleDbType OleDbType { get; }
        public object Value { get; set; }
    }

    public class OleDbParameterCollection
    {
        private readonly List<OleDbParameter> items = new List<OleDbParameter>();
        public int Count => items.Count;
        public OleDbParameter this[int index] => items[index];
        public OleDbParameter this[string name] =>
            items.Find(p => p.ParameterName == name) ?? throw new IndexOutOfRangeException(name);
        public void Clear() => items.Clear();
        public OleDbParameter Add(string name, OleDbType type) {
            var parameter = new OleDbParameter(name, type);
            items.Add(parameter);
            return parameter;
        }
    }

    public class OleDbCommand
    {
        public string CommandText { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();
    }
}
