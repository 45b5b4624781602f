/*
 * Writes and reads objects as XML files with the framework serializer and reports failure by a
 * return value instead of throwing.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// 序列化
/// </summary>
public class XmlSerializer {

	/// <summary>
	/// Writes data as XML to path, replacing any existing contents. Serializer exceptions are
	/// caught and return false.
	/// </summary>
	public static bool Serialize<T> (T data, string path) {
		if (!File.Exists (path)) {
			File.Create (path).Close ();
		}
		System.Xml.Serialization.XmlSerializer xml = new System.Xml.Serialization.XmlSerializer(typeof(T));
		FileStream fs;
		if (!File.Exists (path)) {
			fs = File.Create (path);
		} else {
			// FileMode.Create truncates an existing file, so a shorter document leaves no trailing
			// old bytes.
			fs = new FileStream (path, FileMode.Create);
		}
		using (fs) {
			fs.Flush ();
			TextWriter writer = new StreamWriter(fs);
			writer.Flush();
			if (xml != null && writer != null) {
				try {
					xml.Serialize (writer, data);
				} catch (Exception) {
					return false;
				}	
				return true;
			}
			writer.Close ();
			fs.Close ();
		}
		return false;
	}

	public static T Deserialize<T> (string path) {
		// A missing file gives default(T), which is null for reference types, the same result as a
		// parse failure.
		if (!File.Exists (path)) {
			return default(T);
		}
		System.Xml.Serialization.XmlSerializer xml = new System.Xml.Serialization.XmlSerializer(typeof(T));
		FileStream fs = new FileStream (path, FileMode.Open);
		using (fs) {
			fs.Flush ();
			TextReader reader = new StreamReader (fs);
			if (xml != null && reader != null) {
				try {
					XmlReaderSettings settings = new XmlReaderSettings ();
					// DTDs are rejected and no resolver is set, so documents with a DTD fail and
					// fall through to default(T).
					settings.DtdProcessing = DtdProcessing.Prohibit;
					settings.XmlResolver = null;
					XmlReader xmlReader = XmlReader.Create (reader, settings);
					return ((T)(xml.Deserialize (xmlReader)));
				} catch (Exception) {

				}
			}
			reader.Close ();
			fs.Close ();
		}
		return default(T);
	}
}
