/*
 * Native handles are turned into managed ADO.NET objects here. GetSystemType and GetOleDbCommand
 * read a 64-bit value from a handle, convert it to a GCHandle and return its target. Column types
 * are judged by the TypeCode of the resolved Type. The ALLTYPE_TYPE predicates sort storage types
 * into integer, float, decimal, string, binary, bool and date-time families, and these combine
 * into the numeric and variable-length checks. PrepareTableCommand builds a SELECT text from
 * constants and a table name, can add one equality filter bound to an integer parameter, and
 * writes both into the command that its handle resolves to.
 */
using System;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.Text;

internal unsafe partial class Module1
{
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDbInfoReady(DBInfoImpl* self) {
        return false;
    }
    internal static unsafe ulong GetDbInfoSize(DBInfoImpl* self) {
        return 0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDbInfoModified(DBInfoImpl* self) {
        return false;
    }
    internal static unsafe sbyte* GetDbInfoName(DBInfoImpl* self) {
        return null;
    }
    internal static unsafe void SetDbInfoOptions(DBInfoImpl* self, [MarshalAs(UnmanagedType.U1)] bool first, [MarshalAs(UnmanagedType.U1)] bool second, sbyte* text, int count, byte value) {
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool OpenDbInfoFile(DBInfoImpl* self, char* path, Ixbemex.FILETYPE fileType, char* extra) {
        return false;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CommitDbInfo(DBInfoImpl* self) {
        return false;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CloseDbInfo(DBInfoImpl* self) {
        return false;
    }
    internal static unsafe void ResetDbInfo(DBInfoImpl* self) {
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetValue(AccessInfo* self, Ixbemex.AllType* pValue, ulong nCol, uint RowID) {
        return false;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool InsertRow(AccessInfo* self, Ixbemex.RowValues* Values, uint* pRowID) {
        return false;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CreateColumns(AccessInfo* self, std.vector* vctColumnInfo, void* ptmd) {
        return false;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool UpdateRow(AccessInfo* self, Ixbemex.RowValues* Values, uint RowID) {
        return false;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSupportedColumnType(AccessInfo* self, MIAdoDotNetSystemType* coltype) {
        // Ten type codes are accepted. For example, a column whose Type is Int32 gives
        // TypeCode.Int32 and returns true, while SByte, UInt16, UInt32, UInt64, Char, Object,
        // DBNull and Empty fall to the default branch and return false.
        TypeCode code = Type.GetTypeCode(GetSystemType((SystemTypeHandle*)coltype));
        switch (code) {
        case TypeCode.Byte:
        case TypeCode.Int16:
        case TypeCode.Int32:
        case TypeCode.Int64:
        case TypeCode.Decimal:
        case TypeCode.Single:
        case TypeCode.Double:
        case TypeCode.DateTime:
        case TypeCode.String:
        case TypeCode.Boolean:
            return true;
        default:
            return false;
        }
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsUnsupportedColumnType(AccessInfo* self, MIAdoDotNetSystemType* coltype) {
        // This is the exact negation of IsSupportedColumnType, so any type code outside its ten
        // cases counts as unsupported.
        return !IsSupportedColumnType(self, coltype);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReadRow(AccessInfo* self, Ixbemex.RowValues* Values, uint RowID, bool* pbDeleted) {
        return false;
    }
    [System.Security.SecuritySafeCritical]
    internal static unsafe Type GetSystemType(SystemTypeHandle* handle) {
        // Eight bytes are read whatever the process bitness, so the handle must hold the IntPtr
        // form of an allocated GCHandle. A zero value makes the GCHandle conversion throw, and a
        // target that is not a Type makes the cast throw InvalidCastException.
        IntPtr ptr = new IntPtr(*(long*)handle);
        GCHandle gcHandle = (GCHandle)ptr;
        return (Type)gcHandle.Target;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsIntegerType(Ixbemex.ALLTYPE_TYPE Type) {
        // Only ATT_LONG and ATT_INT count as integers, so the other ALLTYPE_TYPE values, such as
        // ATT_BOOL, are not integer here.
        return Type == Ixbemex.ALLTYPE_TYPE.ATT_LONG || Type == Ixbemex.ALLTYPE_TYPE.ATT_INT;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsFloatType(Ixbemex.ALLTYPE_TYPE Type) {
        return Type == Ixbemex.ALLTYPE_TYPE.ATT_FLOAT || Type == Ixbemex.ALLTYPE_TYPE.ATT_DOUBLE;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDecimalType(Ixbemex.ALLTYPE_TYPE Type) {
        return Type == Ixbemex.ALLTYPE_TYPE.ATT_DECIMAL;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNumericType(Ixbemex.ALLTYPE_TYPE Type) {
        // Numeric is the union of the integer, float and decimal groups, which gives five
        // ALLTYPE_TYPE values in all.
        return IsIntegerType(Type) || IsFloatType(Type) || IsDecimalType(Type);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsStringType(Ixbemex.ALLTYPE_TYPE Type) {
        // ATT_MEMO is grouped with both character kinds, so memo columns also count as variable
        // length below.
        return Type == Ixbemex.ALLTYPE_TYPE.ATT_LORCHAR || Type == Ixbemex.ALLTYPE_TYPE.ATT_UORCHAR || Type == Ixbemex.ALLTYPE_TYPE.ATT_MEMO;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsBinaryType(Ixbemex.ALLTYPE_TYPE Type) {
        return Type == Ixbemex.ALLTYPE_TYPE.ATT_LOBINARY || Type == Ixbemex.ALLTYPE_TYPE.ATT_UOBINARY;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsVariableLengthType(Ixbemex.ALLTYPE_TYPE Type) {
        // Variable length means any binary or string kind: ATT_LOBINARY, ATT_UOBINARY,
        // ATT_LORCHAR, ATT_UORCHAR or ATT_MEMO.
        return IsBinaryType(Type) || IsStringType(Type);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsBoolType(Ixbemex.ALLTYPE_TYPE Type) {
        return Type == Ixbemex.ALLTYPE_TYPE.ATT_BOOL;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDateTimeType(Ixbemex.ALLTYPE_TYPE Type) {
        return Type == Ixbemex.ALLTYPE_TYPE.ATT_DATETIME;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SupportedField(MIAdoDotNetSystemType* coltype) {
        // This accepts the same ten type codes as IsSupportedColumnType but needs no AccessInfo,
        // so the two must be kept in step when the set changes.
        TypeCode code = Type.GetTypeCode(GetSystemType((SystemTypeHandle*)coltype));
        switch (code) {
        case TypeCode.Byte:
        case TypeCode.Int16:
        case TypeCode.Int32:
        case TypeCode.Int64:
        case TypeCode.Decimal:
        case TypeCode.Single:
        case TypeCode.Double:
        case TypeCode.DateTime:
        case TypeCode.String:
        case TypeCode.Boolean:
            return true;
        default:
            return false;
        }
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool UnSupportedField(MIAdoDotNetSystemType* coltype) {
        return !SupportedField(coltype);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Pack(DSAccessTable* self, Ixbemex.ETablePackType ePackType) {
        return true;
    }
    [System.Security.SecuritySafeCritical]
    internal static unsafe OleDbCommand GetOleDbCommand(OleDbCommandHandle* handle) {
        // This is the same unwrap as GetSystemType, but the target is cast to OleDbCommand, so a
        // handle to any other object throws InvalidCastException.
        IntPtr ptr = new IntPtr(*(long*)handle);
        GCHandle gcHandle = (GCHandle)ptr;
        return (OleDbCommand)gcHandle.Target;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PrepareTableCommand(DSAccessTable* self, MIAdoDotNetOleDbCommand* cmd, char* pszTblName, char* pszParamName, uint val) {
        StringBuilder sbt = new StringBuilder();
        sbt.Remove(0, sbt.Length);
        sbt.Append(new string(SelectAllFrom));
        sbt.Append(new string(pszTblName));
        // The string(char*) constructor gives an empty string for a null pointer, so this line is
        // fine without a parameter name, and the null check below decides whether a filter is
        // added.
        var pszParamNameStr = new string(pszParamName);
        // With table T and parameter ID, the text becomes SelectAllFrom, T, Where, ID, EqualsSign
        // and ParameterMarker joined in that order, and without a parameter name it stops after T.
        if (pszParamName != null) {
            sbt.Append(new string(Where));
            sbt.Append(pszParamNameStr);
            sbt.Append(new string(EqualsSign));
            sbt.Append(new string(ParameterMarker));
        }

        GetOleDbCommand((OleDbCommandHandle*)cmd).CommandText = sbt.ToString();
        // The command may be reused between calls, so parameters are cleared first. Otherwise a
        // parameter from an earlier call would stay bound to a marker-free query or be added
        // twice.
        GetOleDbCommand((OleDbCommandHandle*)cmd).Parameters.Clear();
        if (pszParamName != null) {
            // The parameter is added with the name alone and then looked up by that name to set
            // its Value, so the name given must match the one appended to the WHERE text.
            GetOleDbCommand((OleDbCommandHandle*)cmd).Parameters.Add(pszParamNameStr, OleDbType.Integer);
            GetOleDbCommand((OleDbCommandHandle*)cmd).Parameters[pszParamNameStr].Value = val;
        }

        // Failures from the command's property setters or Parameters.Add surface as exceptions
        // rather than a false result.
        return true;
    }
    internal static unsafe void TraceString(std.basic_string* str) {
    }
    internal static unsafe void TraceString(MIAdoDotNetString* s) {
    }
    internal static unsafe void TraceString(MIAdoDotNetStringBuilder* s) {
    }
}
