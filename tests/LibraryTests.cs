/*
 * Covers the helper library: plane math, a JSON array wrapper and node cutter, an XML file
 * serializer, an in-memory file store, an SDK info dictionary round trip, and prefab loading by
 * path. The constructor resets the engine host and clears the file store's static dictionary, read
 * by reflection, so no stored file or log line leaks between tests.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using TorriRo.IO;
using UnityEngine;
using Xunit;

public class LibraryTests
{
    public LibraryTests()
    {
        EngineHost.Reset();
        // AVFile keeps files in this static dictionary instead of on disk.
        Field.Get<IDictionary>(typeof(AVFile), "m_FakeFileIO").Clear();
    }

    [Fact]
    public void MathGroupsDigitsAndWorksThePlaneGeometry()
    {
        // Digits are grouped in threes from the right with the given separator.
        Assert.Equal("1,234,567", AVMathFunctions.NumberCoder(1234567, ","));
        // Rotating (2,1) by 90 degrees about (1,1) turns the offset (1,0) into (0,1), giving
        // (1,2); four decimals absorb float error.
        Vector2 turned = AVMathFunctions.RotatePoint(new Vector2(2f, 1f), new Vector2(1f, 1f), 90);
        Assert.Equal(1f, turned.x, 4);
        Assert.Equal(2f, turned.y, 4);
        // A 3-4-5 triangle: distance 5, squared distance 25.
        Assert.Equal(5f, AVMathFunctions.DistanceBetweenPoints(new Vector2(1f, 1f), new Vector2(4f, 5f)));
        Assert.Equal(25.0, AVMathFunctions.DistanceBetweenPointsSqr(new Vector2(1f, 1f), new Vector2(4f, 5f)));
        // These fix the sign convention: a second point straight above the first gives -90, and
        // equal points give 0 rather than failing.
        Assert.Equal(-90.0, AVMathFunctions.AngleBetweenTwoPoints(new Vector2(0f, 0f), new Vector2(0f, 1f)), 4);
        Assert.Equal(0.0, AVMathFunctions.AngleBetweenTwoPoints(new Vector2(3f, 3f), new Vector2(3f, 3f)));
        // With control points (0,0), (1,2), (2,0), the quadratic curve's midpoint is 0.25·P0 +
        // 0.5·P1 + 0.25·P2 = (1,1), so 50 acts as the halfway point.
        Assert.Equal(new Vector2(1f, 1f), AVMathFunctions.bezierCurvePoint(new Vector2(0f, 0f), new Vector2(1f, 2f), new Vector2(2f, 0f), 50f));
    }

    [Fact]
    public void JsonHelperWrapsArraysAndCutsANamedNode()
    {
        // The array is wrapped in an object under "Items", and FromJson unwraps it back to the
        // elements.
        string json = JsonHelper.ToJson(new[] { 3, 5 });
        Assert.Equal("{\"Items\":[3,5]}", json);
        Assert.Equal(new[] { 3, 5 }, JsonHelper.FromJson<int>(json));

        // GetJSONNode takes the quoted key and returns it with its value wrapped in braces; an
        // absent key gives an empty string.
        Assert.Equal("{\"a\":{\"b\":[1]}}", JsonHelper.GetJSONNode("\"a\"", "{\"x\":1,\"a\":{\"b\":[1]},\"c\":2}"));
        Assert.Equal("", JsonHelper.GetJSONNode("\"z\"", "{\"x\":1}"));
    }

    [Fact]
    public void XmlSaveOverwritesWholeFileAndLoadsItBack()
    {
        // A unique temp path keeps runs apart, and finally deletes the file whatever the outcome.
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
        try
        {
            // Deserializing a missing file returns null rather than throwing.
            Assert.Null(XmlSerializer.Deserialize<string[]>(path));
            Assert.True(XmlSerializer.Serialize(new[] { "a long first save", "b" }, path));
            // The shorter second save must replace the whole file; leftover bytes from the longer
            // first save would make the read fail or differ.
            Assert.True(XmlSerializer.Serialize(new[] { "c" }, path));
            Assert.Equal(new[] { "c" }, XmlSerializer.Deserialize<string[]>(path));
            // U+0001 cannot appear in XML 1.0, so Serialize reports failure with false.
            Assert.False(XmlSerializer.Serialize(new[] { "\u0001" }, path));

            // Malformed XML also yields null instead of an exception.
            File.WriteAllText(path, "<broken");
            Assert.Null(XmlSerializer.Deserialize<string[]>(path));
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void FileStoreKeepsTheLastWriteInMemory()
    {
        Assert.False(AVFile.Exists("save.json"));
        AVFile.WriteAllText("save.json", "1");
        AVFile.WriteAllText("save.json", "2");
        Assert.True(AVFile.Exists("save.json"));
        Assert.Equal("2", AVFile.ReadAllText("save.json"));
        // Reading a name that was never written throws, as the dictionary lookup does.
        Assert.Throws<KeyNotFoundException>(() => AVFile.ReadAllText("other.json"));
    }

    [Fact]
    public void SdkInfoGoesToStringsAndBack()
    {
        // toDict stores the values as strings: the enum's name and the bool's "True".
        Dictionary<string, object> dict = new SdkInfo(AdSdkType.VIVO, true).toDict();
        Assert.Equal("VIVO", dict["sdkType"]);
        Assert.Equal("True", dict["noAd"]);

        SdkInfo back = SdkInfo.toSdkInfo(dict);
        Assert.Equal(AdSdkType.VIVO, back.sdkType);
        Assert.True(back.noAd);
        dict.Remove("noAd");
        // Every key is needed on the way back; without "noAd" the lookup throws.
        Assert.Throws<KeyNotFoundException>(() => SdkInfo.toSdkInfo(dict));
    }

    [Fact]
    public void PetPrefabLoadsByNameAndAWrongPathLogsAndGivesNull()
    {
        var pet = new BMXCharacterAssetData { Path = BMXBikeCharacterPrefabPaths.Unicorn };
        Assert.False(pet.IsLoaded());
        pet.Load();
        Assert.True(pet.IsLoaded());
        Assert.Equal("Unicorn", pet.ObjectData.name);
        pet.Unload();
        Assert.False(pet.IsLoaded());
        // A successful load and unload writes no log line.
        Assert.Empty(EngineHost.Log);

        var wrong = new BMXCharacterAssetData { Path = "Characters/Pet/Kitten" };
        // A bad path logs the failed load, then a second error when the missing object is
        // returned, and ObjectData stays null.
        wrong.Load();
        Assert.Null(wrong.ObjectData);
        Assert.Equal(new[] { "Error:  Issue loading GameObject from path: Characters/Pet/Kitten", "Error:  Returning a GameObject that hasn't yet been loaded! [Characters/Pet/Kitten]" }, EngineHost.Log);
    }
}
