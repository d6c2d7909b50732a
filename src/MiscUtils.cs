using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using LitJson;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Assorted helpers: config table lookups, downloads, hashes, files and string parsing.
/// </summary>
public static class MiscUtils
{
    /// <summary>
    /// The channel this build is published on. "Own" is the company's own build.
    /// </summary>
    private const string Channel = "Own";

    /// <summary>
    /// Finds the rows of a config table whose first column equals value, as an array of rows.
    /// Returns null when nothing matches.
    /// </summary>
    public static JsonData MathJsonByIndex(JsonData table, string value)
    {
        return MathJsonByIndex(table, value, 0, true);
    }

    /// <summary>
    /// Finds the rows of a config table whose column columnIndex (the position of the field in
    /// the row) equals value. With isMultiple the result is an array of every matching row,
    /// otherwise it is the first matching row. Returns null when nothing matches.
    /// </summary>
    public static JsonData MathJsonByIndex(JsonData table, string value, int columnIndex, bool isMultiple = false)
    {
        if (table == null)
        {
            return null;
        }
        JsonData result = null;
        for (int i = 0; i < table.Count; i++)
        {
            JsonData row = table[i];
            if (row == null || row.Count <= columnIndex || row[columnIndex] == null || row[columnIndex].ToString() != value)
            {
                continue;
            }
            if (!isMultiple)
            {
                return row;
            }
            if (result == null)
            {
                result = new JsonData();
                result.SetJsonType(JsonType.Array);
            }
            result.Add(row);
        }
        return result;
    }

    /// <summary>
    /// Finds the rows of a config table whose field key equals value. With isMultiple the result
    /// is an array of every matching row, otherwise it is the first matching row. Returns null
    /// when nothing matches.
    /// </summary>
    public static JsonData MathJsonByIndex(JsonData table, string value, string key, bool isMultiple = false)
    {
        if (table == null)
        {
            return null;
        }
        JsonData result = null;
        for (int i = 0; i < table.Count; i++)
        {
            JsonData row = table[i];
            if (row == null || !row.IsObject || !row.ContainsKey(key) || row[key] == null || row[key].ToString() != value)
            {
                continue;
            }
            if (!isMultiple)
            {
                return row;
            }
            if (result == null)
            {
                result = new JsonData();
                result.SetJsonType(JsonType.Array);
            }
            result.Add(row);
        }
        return result;
    }

    /// <summary>
    /// Downloads an image and hands it to callback as a sprite, or null when the download fails.
    /// </summary>
    public static IEnumerator DownloadImage(string url, Action<Sprite> callback)
    {
        WWW www = new WWW(url);
        yield return www;
        Sprite sprite = null;
        if (string.IsNullOrEmpty(www.error) && www.texture != null)
        {
            sprite = TextureToSprite(www.texture);
        }
        if (callback != null)
        {
            callback(sprite);
        }
    }

    /// <summary>
    /// Seconds since 1970-01-01 UTC.
    /// </summary>
    public static long GetTimeStampByDateTime(DateTime time)
    {
        return (long)(time.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
    }

    /// <summary>
    /// MD5 of the UTF-8 bytes of input, as lowercase hex.
    /// </summary>
    public static string GetMd5Hash(string input)
    {
        using (MD5 md5 = MD5.Create())
        {
            return ToHex(md5.ComputeHash(Encoding.UTF8.GetBytes(input)));
        }
    }

    /// <summary>
    /// MD5 of a file's bytes, as lowercase hex; null when the file does not exist.
    /// </summary>
    public static string GetMD5HashFromFile(string path)
    {
        if (!File.Exists(path))
        {
            return null;
        }
        using (MD5 md5 = MD5.Create())
        using (FileStream file = File.OpenRead(path))
        {
            return ToHex(md5.ComputeHash(file));
        }
    }

    private static string ToHex(byte[] hash)
    {
        StringBuilder sb = new StringBuilder(hash.Length * 2);
        foreach (byte b in hash)
        {
            sb.Append(b.ToString("x2"));
        }
        return sb.ToString();
    }

    /// <summary>
    /// A sprite showing the whole texture, pivot in the centre.
    /// </summary>
    public static Sprite TextureToSprite(Texture2D texture)
    {
        return Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
    }

    /// <summary>
    /// Writes bytes to path, creating its folder if needed.
    /// </summary>
    public static void CreateBytesFile(string path, byte[] bytes)
    {
        string folder = Path.GetDirectoryName(path);
        if (!string.IsNullOrEmpty(folder))
        {
            Directory.CreateDirectory(folder);
        }
        File.WriteAllBytes(path, bytes);
    }

    /// <summary>
    /// Renders camera into a new screen-sized render texture shown by image.
    /// </summary>
    public static void GetCameraRawImage(ref RawImage image, Camera camera)
    {
        RenderTexture renderTexture = new RenderTexture(Screen.width, Screen.height, 24);
        camera.targetTexture = renderTexture;
        image.texture = renderTexture;
    }

    /// <summary>
    /// The channel name of this build, sent with the version check and used in the APK name.
    /// </summary>
    public static string GetChannel()
    {
        return Channel;
    }

    /// <summary>
    /// Bytes to megabytes.
    /// </summary>
    public static float GetMillionFromByte(long bytes)
    {
        return bytes / 1024f / 1024f;
    }

    /// <summary>
    /// Asks the server where this device is and hands callback a string[] {longitude, latitude,
    /// province, city, cityCode}. Nothing is handed over when the request fails.
    /// </summary>
    public static void GetLocationByIP(Action<object> callback)
    {
        PageManager.Instance.StartCoroutine(RequestLocation(callback));
    }

    private static IEnumerator RequestLocation(Action<object> callback)
    {
        WWW www = new WWW(NetWorkConfigUtils.ipAndPort + "/ip/location");
        yield return www;
        if (!string.IsNullOrEmpty(www.error))
        {
            UIUtils.Log(www.error);
            yield break;
        }
        JsonData jd = JsonMapper.ToObject(www.text);
        if (jd.TryGetString("status") != "1")
        {
            UIUtils.Log(jd.TryGetString("message"));
            yield break;
        }
        JsonData data = jd["data"];
        callback(new string[]
        {
            data.TryGetString("longitude"),
            data.TryGetString("latitude"),
            data.TryGetString("province"),
            data.TryGetString("city"),
            data.TryGetString("cityCode")
        });
    }

    /// <summary>
    /// Cuts s to maxLength characters and marks the cut with "...".
    /// </summary>
    public static string ReduceStringToLength(string s, int maxLength)
    {
        if (string.IsNullOrEmpty(s) || s.Length <= maxLength)
        {
            return s;
        }
        return s.Substring(0, maxLength) + "...";
    }

    /// <summary>
    /// Parses "x,y,z"; a missing component is 0.
    /// </summary>
    public static Vector3 StrToV3(string s)
    {
        float[] values = ParseFloats(s, ',');
        return new Vector3(values.Length > 0 ? values[0] : 0, values.Length > 1 ? values[1] : 0, values.Length > 2 ? values[2] : 0);
    }

    /// <summary>
    /// Parses "r,g,b[,a]" with components from 0 to 255; without alpha the colour is opaque.
    /// </summary>
    public static Color StrToColor(string s, char separator = ',')
    {
        float[] values = ParseFloats(s, separator);
        return new Color(values[0] / 255f, values[1] / 255f, values[2] / 255f, values.Length > 3 ? values[3] / 255f : 1f);
    }

    /// <summary>
    /// Parses "x,y".
    /// </summary>
    public static Vector2Int StrToV2Int(string s)
    {
        string[] parts = s.Split(',');
        return new Vector2Int(int.Parse(parts[0].Trim()), int.Parse(parts[1].Trim()));
    }

    private static float[] ParseFloats(string s, char separator)
    {
        string[] parts = s.Split(separator);
        float[] values = new float[parts.Length];
        for (int i = 0; i < parts.Length; i++)
        {
            values[i] = float.Parse(parts[i].Trim(), CultureInfo.InvariantCulture);
        }
        return values;
    }

    /// <summary>
    /// The clockwise angle in degrees, from -180 to 180, that turns from onto to in the XY plane.
    /// </summary>
    public static float VectorAngle(Vector3 from, Vector3 to)
    {
        double counterClockwise = Math.Atan2(from.x * to.y - from.y * to.x, from.x * to.x + from.y * to.y);
        return (float)(-counterClockwise * 180.0 / Math.PI);
    }
}
