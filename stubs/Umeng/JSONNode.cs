// Stands in for the node base of Umeng's JSON copy, its node types, null, lazy creator, binary tags and value nodes; parsing is done by Newtonsoft.Json.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Umeng
{
	public enum JSONNodeType
	{
		Array,
		Object,
		String,
		Number,
		NullValue,
		Boolean,
		None
	}

	public enum JSONBinaryTag
	{
		Array = 1,
		Class = 2,
		Value = 3,
		Number = 4,
		Bool = 5,
		Null = 6
	}

	public abstract class JSONNode
	{
		public abstract JSONNodeType Tag { get; }
		public virtual bool IsObject { get { return false; } }
		public virtual JSONNode this[int aIndex] { get { return null; } set { } }
		public virtual JSONNode this[string aKey] { get { return null; } set { } }
		public virtual int Count { get { return 0; } }
		public virtual void Add(string aKey, JSONNode aItem) { }
		public virtual JSONNode Remove(string aKey) { return null; }
		public virtual JSONNode Remove(int aIndex) { return null; }
		public virtual JSONNode Remove(JSONNode aNode) { return null; }
		public virtual IEnumerable<JSONNode> Children { get { yield break; } }
		public abstract void Serialize(BinaryWriter aWriter);

		public string ToString(int aIndent)
		{
			return ToString(new string(' ', aIndent), "");
		}

		internal virtual string ToString(string aIndent, string aPrefix)
		{
			return ToString();
		}

		public static string Escape(string aText)
		{
			string quoted = JsonConvert.ToString(aText);
			return quoted.Substring(1, quoted.Length - 2);
		}

		public static JSONNode Parse(string aJSON)
		{
			return FromToken(JsonConvert.DeserializeObject<JToken>(aJSON, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None }));
		}

		private static JSONNode FromToken(JToken aToken)
		{
			JSONNode node;
			switch (aToken.Type)
			{
				case JTokenType.Object:
					node = new JSONObject();
					foreach (JProperty p in ((JObject)aToken).Properties())
						node[p.Name] = FromToken(p.Value);
					return node;
				case JTokenType.Array:
					node = new JSONArray();
					foreach (JToken t in aToken)
						node.Add(null, FromToken(t));
					return node;
				case JTokenType.String:
					return new JSONValue(JSONNodeType.String, (string)aToken);
				case JTokenType.Integer:
				case JTokenType.Float:
					return new JSONValue(JSONNodeType.Number, aToken.ToString(Formatting.None));
				case JTokenType.Boolean:
					return new JSONValue(JSONNodeType.Boolean, aToken.ToString(Formatting.None));
				default:
					return new JSONNull();
			}
		}
	}

	public class JSONNull : JSONNode
	{
		public override JSONNodeType Tag { get { return JSONNodeType.NullValue; } }

		public override string ToString()
		{
			return "null";
		}

		public override void Serialize(BinaryWriter aWriter)
		{
			aWriter.Write((byte)JSONBinaryTag.Null);
		}
	}

	/// <summary>A string, number or boolean, kept as its text.</summary>
	public class JSONValue : JSONNode
	{
		private JSONNodeType m_Tag;
		private string m_Value;

		public JSONValue(JSONNodeType aTag, string aValue)
		{
			m_Tag = aTag;
			m_Value = aValue;
		}

		public override JSONNodeType Tag { get { return m_Tag; } }

		public override string ToString()
		{
			return m_Tag == JSONNodeType.String ? "\"" + Escape(m_Value) + "\"" : m_Value;
		}

		public override void Serialize(BinaryWriter aWriter)
		{
			if (m_Tag == JSONNodeType.String)
			{
				aWriter.Write((byte)JSONBinaryTag.Value);
				aWriter.Write(m_Value);
			}
			else if (m_Tag == JSONNodeType.Number)
			{
				aWriter.Write((byte)JSONBinaryTag.Number);
				aWriter.Write(double.Parse(m_Value, CultureInfo.InvariantCulture));
			}
			else
			{
				aWriter.Write((byte)JSONBinaryTag.Bool);
				aWriter.Write(m_Value == "true");
			}
		}
	}

	/// <summary>
	/// What a missing key or index reads as: null until something is written through it, which
	/// first puts a new object (by key) or array (by index, or a null key) into its parent.
	/// </summary>
	public class JSONLazyCreator : JSONNode
	{
		private JSONNode m_Node;
		private string m_Key;
		private JSONNode m_Created;

		public JSONLazyCreator(JSONNode aNode)
		{
			m_Node = aNode;
		}

		public JSONLazyCreator(JSONNode aNode, string aKey)
		{
			m_Node = aNode;
			m_Key = aKey;
		}

		public override JSONNodeType Tag { get { return JSONNodeType.None; } }

		public override JSONNode this[int aIndex]
		{
			get { return new JSONLazyCreator(this); }
			set { this[null] = value; }
		}

		public override JSONNode this[string aKey]
		{
			get { return new JSONLazyCreator(this, aKey); }
			set
			{
				if (m_Created == null)
				{
					m_Created = aKey == null ? (JSONNode)new JSONArray() : new JSONObject();
					m_Node[m_Key] = m_Created;
				}
				m_Created[aKey] = value;
			}
		}

		public override string ToString()
		{
			return "null";
		}

		public override void Serialize(BinaryWriter aWriter)
		{
			aWriter.Write((byte)JSONBinaryTag.Null);
		}
	}
}
