/*
 * Tests call Module1 the way its native caller does, putting the GCHandle value of a managed
 * object in an 8-byte local and passing a pointer to it. Each column type is checked through four
 * entry points whose verdicts must agree. Every ALLTYPE_TYPE member is sorted into numeric,
 * variable-length or neither. One command is prepared twice to show the second run keeps nothing
 * from the first.
 */
using System;
using System.Data.OleDb;
using System.Linq;
using System.Runtime.InteropServices;
using Ixbemex;
using Xunit;
using static Ixbemex.ALLTYPE_TYPE;

public unsafe class Module1Tests
{
    // The native caller's part: a GCHandle to the object, whose value goes in an 8-byte handle.
    private static long Handle(object target) => (long)GCHandle.ToIntPtr(GCHandle.Alloc(target));

    /// <summary>
    /// The pointer targets a local, so it is valid only inside this call. The two Unsupported
    /// verdicts are negated so that all four entries equal the expected support flag.
    /// </summary>
    private static bool[] Supported(object target) {
        long handle = Handle(target);
        var coltype = (MIAdoDotNetSystemType*)&handle;
        return new[] {
            Module1.IsSupportedColumnType(null, coltype), !Module1.IsUnsupportedColumnType(null, coltype),
            Module1.SupportedField(coltype), !Module1.UnSupportedField(coltype) };
    }

    [Theory]
    [InlineData(typeof(int), true)]
    [InlineData(typeof(string), true)]
    [InlineData(typeof(DateTime), true)]
    [InlineData(typeof(char), false)]
    [InlineData(typeof(uint), false)]
    [InlineData(typeof(object), false)]
    public void ColumnTypeSupportFollowsTheTypeCode(Type type, bool supported) =>
        Assert.All(Supported(type), verdict => Assert.Equal(supported, verdict));

    /// <summary>
    /// A string is not a Type, so the handle's target fails the cast.
    /// </summary>
    [Fact]
    public void HandleToAnotherObjectThanATypeThrows() =>
        Assert.Throws<InvalidCastException>(() => Supported("System.Int32"));

    [Fact]
    public void FieldKinds() {
        var numeric = new[] { ATT_INT, ATT_LONG, ATT_FLOAT, ATT_DOUBLE, ATT_DECIMAL };
        var variableLength = new[] { ATT_LORCHAR, ATT_UORCHAR, ATT_MEMO, ATT_LOBINARY, ATT_UOBINARY };
        // Members in neither list, such as ATT_BOOL and ATT_DATETIME, must be neither numeric nor
        // variable-length.
        foreach (var kind in Enum.GetValues<ALLTYPE_TYPE>()) {
            Assert.Equal(numeric.Contains(kind), Module1.IsNumericType(kind));
            Assert.Equal(variableLength.Contains(kind), Module1.IsVariableLengthType(kind));
        }
    }

    [Fact]
    public void TableCommandKeepsNoParameterFromAnEarlierRun() {
        var command = new OleDbCommand();
        long handle = Handle(command);
        var cmd = (MIAdoDotNetOleDbCommand*)&handle;
        fixed (char* table = "Cities", param = "RowID") {
            Assert.True(Module1.PrepareTableCommand(null, cmd, table, param, 7));
            Assert.Equal("SELECT * FROM Cities WHERE RowID = ?", command.CommandText);
            Assert.Equal(1, command.Parameters.Count);
            Assert.Equal(OleDbType.Integer, command.Parameters["RowID"].OleDbType);
            Assert.Equal(7u, command.Parameters["RowID"].Value);

            // With a null parameter name on the same command, the WHERE clause and the earlier
            // RowID parameter are expected to be gone.
            Assert.True(Module1.PrepareTableCommand(null, cmd, table, null, 0));
            Assert.Equal("SELECT * FROM Cities", command.CommandText);
            Assert.Equal(0, command.Parameters.Count);
        }
    }
}
