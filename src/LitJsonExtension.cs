using System.Globalization;
using LitJson;

/// <summary>
/// Reads of JsonData values that accept both typed JSON values and their text.
/// </summary>
public static class LitJsonExtension
{
    /// <summary>
    /// The text of field key, or defaultValue when self is not an object, lacks the field or
    /// holds null there.
    /// </summary>
    public static string TryGetString(this JsonData self, string key, string defaultValue = "")
    {
        if (self == null || !self.IsObject || !self.ContainsKey(key) || self[key] == null)
        {
            return defaultValue;
        }
        return self[key].ToString();
    }

    public static int IntParse(this JsonData self)
    {
        if (self.IsInt)
        {
            return (int)self;
        }
        if (self.IsLong)
        {
            return (int)(long)self;
        }
        return int.Parse(self.ToString(), CultureInfo.InvariantCulture);
    }

    public static float FloatParse(this JsonData self)
    {
        if (self.IsDouble)
        {
            return (float)(double)self;
        }
        if (self.IsInt)
        {
            return (int)self;
        }
        if (self.IsLong)
        {
            return (long)self;
        }
        return float.Parse(self.ToString(), CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// A JSON boolean, or the text "true"/"false" (any case), "1" or "0".
    /// </summary>
    public static bool BoolParse(this JsonData self)
    {
        if (self.IsBoolean)
        {
            return (bool)self;
        }
        string text = self.ToString();
        if (text == "1")
        {
            return true;
        }
        if (text == "0")
        {
            return false;
        }
        return bool.Parse(text);
    }
}
