/*
 * Converts arrays to and from JSON through Unity's JsonUtility by wrapping them in an object with
 * one Items field, and cuts a single named node out of raw JSON text. FromJson needs JSON whose
 * top level is an object holding an Items array; ToJson produces that same shape.
 */
using UnityEngine;

public static class JsonHelper
{
    public static T[] FromJson<T>(string json)
    {
        // The input must look like {"Items":[...]}; a bare top-level array will not fill Items.
        Wrapper<T> wrapper = JsonUtility.FromJson<Wrapper<T>>(json);
        return wrapper.Items;
    }
    public static string ToJson<T>(T[] array)
    {
        Wrapper<T> wrapper = new Wrapper<T>();
        wrapper.Items = array;
        return JsonUtility.ToJson(wrapper);
    }
    public static string ToJson<T>(T[] array, bool prettyPrint)
    {
        Wrapper<T> wrapper = new Wrapper<T>();
        wrapper.Items = array;
        return JsonUtility.ToJson(wrapper, prettyPrint);
    }
    public static string GetJSONNode(string name, string json)
    {
        if (json.Contains(name))
        {
            // Only the first place where name appears is used.
            int startIndex = json.IndexOf(name);
            int length = 0;
            int depth = 0;
            bool foundBracket = false;
            // Counts nesting from the name onward and stops once the first bracket group closes.
            // For {"x":[1,2],"y":3} with name "x" in quotes, it takes "x":[1,2] and returns
            // {"x":[1,2]}.
            for (int i = startIndex; i < json.Length; i++)
            {
                if (json[i] == '{' || json[i] == '[')
                {
                    if (!foundBracket)
                    {
                        foundBracket = true;
                    }
                    depth++;
                }
                else if (json[i] == '}' || json[i] == ']')
                {
                    depth--;
                }
                length++;
                if (foundBracket && depth <= 0)
                {
                    break;
                }
            }
            // If no bracket follows, length runs to the end of the text.
            return "{" + json.Substring(startIndex, length) + "}";
        }
        return string.Empty;
    }
    /// <summary>
    /// Serializable so JsonUtility will write it; the field name Items becomes the JSON key.
    /// </summary>
    [System.Serializable]
    private class Wrapper<T>
    {
        public T[] Items;
    }
}
