/*
 * Splits a SQL string on delimiter characters into rows of trimmed pieces numbered from 1.
 * SplitString lazily yields position/text pairs, and SQL Server passes each one to
 * SplitStringFillRow to fill the part and ID_ORDER columns.
 */
using System.Collections;
using System.Collections.Generic;
using Microsoft.SqlServer.Server;
using System.Data.SqlTypes;

public class UserDefinedFunctions
{
    [SqlFunction(
               FillRowMethodName = "SplitStringFillRow",
               TableDefinition = "part NVARCHAR(MAX), ID_ORDER INT"
            )]
    public static IEnumerator SplitString(SqlString text, System.Char[] delimiter)
    {
        if (text.IsNull)
        {
            yield break;
        }
        int valueIndex = 1;
        // Empty pieces are dropped before trimming, so "a,,b" gives 1 "a" and 2 "b", but a
        // whitespace-only piece still yields an empty part.
        foreach (string value in text.Value.Split(delimiter, System.StringSplitOptions.RemoveEmptyEntries))
        {
            yield return new KeyValuePair<int, string>(valueIndex++, value.Trim());
        }
    }

    /// <summary>
    /// The out parameters follow the TableDefinition column order: part first, then ID_ORDER.
    /// </summary>
    public static void SplitStringFillRow(object oKeyValuePair, out SqlString value, out SqlInt32 valueIndex)
    {
        KeyValuePair<int, string> currentKeyValuePair = (KeyValuePair<int, string>)oKeyValuePair;
        valueIndex = currentKeyValuePair.Key;
        value = currentKeyValuePair.Value;
    }
}
