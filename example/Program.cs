// Stands in for SQL Server, the host: calls SplitString, then SplitStringFillRow once a row.
using System;
using System.Collections;
using System.Data.SqlTypes;

public class Program
{
    public static void Main(string[] args)
    {
        IEnumerator rows = UserDefinedFunctions.SplitString(new SqlString(args[0]), args[1].ToCharArray());
        while (rows.MoveNext())
        {
            SqlString value;
            SqlInt32 valueIndex;
            UserDefinedFunctions.SplitStringFillRow(rows.Current, out value, out valueIndex);
            Console.WriteLine(value.Value + "\t" + valueIndex.Value);
        }
    }
}
