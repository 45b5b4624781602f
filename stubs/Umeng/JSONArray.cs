// Stands in for the array node of Umeng's JSON copy.
using System.Collections.Generic;
using System.IO;

namespace Umeng
{
	public class JSONArray : JSONNode
	{
		private List<JSONNode> m_List = new List<JSONNode>();

		public override JSONNodeType Tag { get { return JSONNodeType.Array; } }

		public override JSONNode this[int aIndex]
		{
			get { return aIndex < 0 || aIndex >= m_List.Count ? new JSONLazyCreator(this) : m_List[aIndex]; }
			set
			{
				if (aIndex < 0 || aIndex >= m_List.Count)
					Add(null, value);
				else
					m_List[aIndex] = value ?? new JSONNull();
			}
		}

		// The key is ignored: the item is appended.
		public override JSONNode this[string aKey]
		{
			set { Add(aKey, value); }
		}

		public override int Count { get { return m_List.Count; } }

		public override void Add(string aKey, JSONNode aItem)
		{
			m_List.Add(aItem ?? new JSONNull());
		}

		public override IEnumerable<JSONNode> Children { get { return m_List; } }

		public override string ToString()
		{
			return "[" + string.Join(", ", m_List) + "]";
		}

		internal override string ToString(string aIndent, string aPrefix)
		{
			string tmp = "[ ";
			foreach (JSONNode N in m_List)
			{
				if (tmp.Length > 2)
					tmp += ", ";
				tmp += "\n" + aPrefix + aIndent + N.ToString(aIndent, aPrefix + aIndent);
			}
			return tmp + "\n" + aPrefix + "]";
		}

		public override void Serialize(BinaryWriter aWriter)
		{
			aWriter.Write((byte)JSONBinaryTag.Array);
			aWriter.Write(m_List.Count);
			foreach (JSONNode N in m_List)
				N.Serialize(aWriter);
		}
	}
}
