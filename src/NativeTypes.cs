using System.Runtime.InteropServices;

// Types of the native caller, which owns them: Module1 takes them only by pointer and never reads them.
internal struct DBInfoImpl { }
internal struct AccessInfo { }
internal struct DSAccessTable { }
internal struct MIAdoDotNetString { }
internal struct MIAdoDotNetStringBuilder { }

// Handles: their first 8 bytes hold the GCHandle value of a managed object.
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct MIAdoDotNetSystemType { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct SystemTypeHandle { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct MIAdoDotNetOleDbCommand { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct OleDbCommandHandle { }

namespace Ixbemex
{
    internal struct AllType { }
    internal struct RowValues { }
    internal enum ALLTYPE_TYPE
    {
        ATT_INT, ATT_LONG, ATT_FLOAT, ATT_DOUBLE, ATT_DECIMAL, ATT_LORCHAR,
        ATT_UORCHAR, ATT_MEMO, ATT_LOBINARY, ATT_UOBINARY, ATT_BOOL, ATT_DATETIME
    }
    internal enum FILETYPE { }
    internal enum ETablePackType { }
}

namespace std
{
    internal struct vector { }
    internal struct basic_string { }
}
