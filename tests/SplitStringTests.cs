/*
 * Checks the splitter through the example host, comparing its captured console output, and
 * directly, where null input must yield no rows.
 */
using System;
using System.Collections;
using System.Data.SqlTypes;
using System.IO;
using Xunit;

public class SplitStringTests
{
    [Fact]
    public void ExamplePrintsOneRowPerKeptPiece()
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Program.Main(new string[] { "x; y,,z ;  ;", ";," });
        // Windows line endings are turned into plain newlines so the expected text matches on any
        // platform.
        Assert.Equal("x\t1\ny\t2\nz\t3\n\t4\n", output.ToString().Replace("\r\n", "\n"));
    }

    [Fact]
    public void NullTextGivesNoRows()
    {
        IEnumerator rows = UserDefinedFunctions.SplitString(SqlString.Null, new char[] { ',' });
        Assert.False(rows.MoveNext());
    }
}
