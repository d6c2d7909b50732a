/*
 * Checks MiscUtils helpers that find rows of a LitJson table by column position or by key, helpers
 * that parse comma-separated strings into a Color or a Vector3, and MultilingualManager's result
 * for unknown text ids. The shared three-row Table feeds both lookup tests.
 */
using LitJson;
using UnityEngine;
using Xunit;

public class UtilTests
{
    /// <summary>
    /// Values are strings, so lookups match strings. Column positions follow the written key order,
    /// so 0 is ItemId and 1 is Type.
    /// </summary>
    private static readonly JsonData Table = JsonMapper.ToObject(
        "[{\"ItemId\":\"1\",\"Type\":\"7\",\"Name\":\"a\"}," +
        "{\"ItemId\":\"2\",\"Type\":\"7\",\"Name\":\"b\"}," +
        "{\"ItemId\":\"3\",\"Type\":\"8\",\"Name\":\"c\"}]");

    [Fact]
    public void MathJsonByIndexFindsRowsByColumnIndex()
    {
        // With true, every match comes back as an array. Two rows have Type 7, and rows[1] is the
        // second of them.
        JsonData rows = MiscUtils.MathJsonByIndex(Table, "7", 1, true);
        Assert.True(rows.IsArray);
        Assert.Equal(2, rows.Count);
        Assert.Equal("b", rows[1]["Name"].ToString());

        // With false, or when the flag is left out, the single matching row comes back.
        Assert.Equal("c", MiscUtils.MathJsonByIndex(Table, "3", 0, false)["Name"].ToString());
        Assert.Equal("c", MiscUtils.MathJsonByIndex(Table, "3", 0)["Name"].ToString());
        Assert.Equal("a", MiscUtils.MathJsonByIndex(Table, "1")[0]["Name"].ToString());
        // No match gives null even when all matches are asked for.
        Assert.Null(MiscUtils.MathJsonByIndex(Table, "9", 0, true));
    }

    [Fact]
    public void MathJsonByIndexFindsRowsByKey()
    {
        Assert.Equal("b", MiscUtils.MathJsonByIndex(Table, "2", "ItemId")["Name"].ToString());
        Assert.Equal(2, MiscUtils.MathJsonByIndex(Table, "7", "Type", true).Count);
        // An unknown key and an unmatched value both give null.
        Assert.Null(MiscUtils.MathJsonByIndex(Table, "2", "Missing", false));
        Assert.Null(MiscUtils.MathJsonByIndex(Table, "9", "ItemId", false));
    }

    [Fact]
    public void StringsParseToColourAndVector()
    {
        // Each part is divided by 255, so 51 becomes 0.2. With three parts, alpha is 1.
        Color color = MiscUtils.StrToColor("255,0,51");
        Assert.Equal(1f, color.r, 3);
        Assert.Equal(0.2f, color.b, 3);
        Assert.Equal(1f, color.a, 3);
        // A fourth part sets alpha: 127.5 / 255 = 0.5.
        Assert.Equal(0.5f, MiscUtils.StrToColor("0,0,0,127.5", ',').a, 3);

        Vector3 v = MiscUtils.StrToV3("1.5,-2,3");
        Assert.Equal(1.5f, v.x);
        Assert.Equal(-2f, v.y);
        Assert.Equal(3f, v.z);
    }

    [Fact]
    public void MissingTextShowsItsId()
    {
        // Empty and null ids come back unchanged, and an unknown id comes back as itself.
        Assert.Equal("", MultilingualManager.Instance.GetTextDescribeFromId(""));
        Assert.Null(MultilingualManager.Instance.GetTextDescribeFromId(null));
        Assert.Equal("no-such-text", MultilingualManager.Instance.GetTextDescribeFromId("no-such-text"));
    }
}
