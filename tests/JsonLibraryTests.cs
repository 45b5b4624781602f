/*
 * Checks two JSON node libraries: the first parses escaped strings and mixed arrays, edits by
 * index and key, removes entries, prints compact and indented, and writes a binary form; the
 * second shows that reading a missing key does not add it until something is assigned beneath it,
 * and prints with a chosen indent.
 */
using System.IO;
using Xunit;

public class JsonLibraryTests
{
    [Fact]
    public void SimpleJsonReadsEditsRemovesPrintsAndSerializes()
    {
        SimpleJSON.JSONNode root = SimpleJSON.JSON.Parse("{\"name\":\"Tom \\\"T\\\"\",\"scores\":[1,2.5,true,null]}");
        // ToString on a string node re-escapes the quotes it unescaped when parsing.
        Assert.Equal("\"Tom \\\"T\\\"\"", root["name"].ToString());
        Assert.Equal("2.5", root["scores"][1].ToString());

        root["scores"][0] = SimpleJSON.JSON.Parse("7");
        root["scores"].Remove(3);
        root.Remove("name");
        // The compact form puts spaces after array commas but none inside objects.
        Assert.Equal("{\"scores\":[ 7, 2.5, true ]}", root.ToString());
        Assert.Equal("{ \n   \"scores\" : [ \n      7, \n      2.5, \n      true\n   ]\n}", root.ToString(""));

        MemoryStream stream = new MemoryStream();
        root.Serialize(new BinaryWriter(stream));
        BinaryReader reader = new BinaryReader(new MemoryStream(stream.ToArray()));
        // Binary layout: a tag byte, an Int32 child count, then each key as a BinaryWriter
        // length-prefixed string followed by the child's tag and count.
        Assert.Equal((byte)SimpleJSON.JSONBinaryTag.Class, reader.ReadByte());
        Assert.Equal(1, reader.ReadInt32());
        Assert.Equal("scores", reader.ReadString());
        Assert.Equal((byte)SimpleJSON.JSONBinaryTag.Array, reader.ReadByte());
        Assert.Equal(3, reader.ReadInt32());
    }

    [Fact]
    public void UmengJsonObjectReadsMissingKeyLazilyAndPrintsWithIndent()
    {
        Umeng.JSONNode root = Umeng.JSON.Parse("{\"id\":7,\"user\":{\"name\":\"x\"}}");
        Assert.Equal("\"x\"", root["user"]["name"].ToString());

        Umeng.JSONNode missing = root["extra"];
        // Reading "extra" did not add it, so the object still holds 2 keys.
        Assert.Equal(2, root.Count);
        missing["level"] = root["id"];
        // Assigning null prints as a null value while the key stays in place.
        root["id"] = null;
        Assert.Equal("{ \n  \"id\" : null, \n  \"user\" : { \n    \"name\" : \"x\"\n  }, \n  \"extra\" : { \n    \"level\" : 7\n  }\n}", root.ToString(2));
    }
}
