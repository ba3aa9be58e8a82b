/*
 * Represents one entry of the archive dictionary tree, with a type, a string key, a property bag
 * of arbitrary values and a list of children. Serialize writes only this node's own record: a
 * length prefix, type, parent offset, key, property count and key/value pairs. Deserialize reads
 * these fields back in the same order. Calling Serialize with a null stream just counts the bytes,
 * which is how the cached Length is filled in. A parent's Serialize stamps its stream offset into
 * each child's ParentOffset, so parents must be written before their children.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using de.syriRia.Diagnostics;
using Diag = System.Diagnostics;

namespace de.syriRia.Common.IO
{
	public class ArchiveDictionaryNode
	{
		public enum NodeType : short
		{
			Root = 0,
			Patient,
			Study,
			Series, 
			SeriesSettings,
			Image,
			Pixel,
			Meta,
			Thumb,
			Settings
		}

		List<ArchiveDictionaryNode> mChildren = new List<ArchiveDictionaryNode>();
		Dictionary<string, object> mProperties = new Dictionary<string, object>();

		/// <summary>
		/// Total byte size of the serialized record, including this length field itself; 0 means
		/// not yet computed.
		/// </summary>
		short mLength;
		NodeType mType;
		int mParentOffset;
		string mKey;

		public List<ArchiveDictionaryNode> Children
		{
			get
			{
				return mChildren;

			}
		}

		public Dictionary<string, object> Properties
		{
			get
			{
				return mProperties;
			}
		}

		public ArchiveDictionaryNode()
		{
			mProperties = new Dictionary<string, object>();
		}

		public ArchiveDictionaryNode(NodeType type, string key)
			: this()
		{
			Type = type;
			Key = key;
		}

		public short Length
		{
			get
			{
				return mLength;
			}
			set
			{
				mLength = value;
			}
		}

		public NodeType Type
		{
			get
			{
				return mType;
			}
			set
			{
				mType = value;
			}
		}

		public int ParentOffset
		{
			get
			{
				return mParentOffset;
			}
			set
			{
				mParentOffset = value;
			}
		}

		public string Key
		{
			get
			{
				return mKey;
			}
			set
			{
				mKey = value;
			}
		}

		public NodeType ParentType { get; set; }

		public int ParentKey { get; set; }

		public int Offset { get; set; }

		public void Add(ArchiveDictionaryNode n)
		{
			Children.Add(n);
		}

		public ArchiveDictionaryNode Find(string key)
		{
			foreach (var child in Children)
			{
				// Linear search using ordinal string equality; the first child with the key wins.
				if (child.Key == key) return child;
			}
			return null;
		}

		/// <summary>
		/// Returns the existing child with the same key, or adds and returns the passed node.
		/// </summary>
		public ArchiveDictionaryNode GetOrAdd(ArchiveDictionaryNode node)
		{
			ArchiveDictionaryNode other = Find(node.Key);
			if (other == null)
				Add(node);

			// Returns the existing node, not the argument, when the key is already taken, so
			// callers must continue with the returned node.
			return other ?? node;
		}

		public void UpdateProperties(ArchiveDictionaryNode node)
		{
			this.Properties.Clear();
			foreach (string key in node.Properties.Keys)
				this.Properties[key] = node.Properties[key];
			// The kept Length no longer fits the new properties; 0 makes Serialize recompute it.
			Length = 0;
		}

		public bool PropertiesEqual(ArchiveDictionaryNode node)
		{
			bool equalProperties = true;
			// Only keys of the argument are compared, so extra keys here are ignored and an
			// argument with no properties counts as equal; each of its keys must exist here or the
			// indexer throws.
			foreach (string key in node.Properties.Keys)
			{
				equalProperties = this.Properties[key].Equals(node.Properties[key]);
				if (!equalProperties) break;
			}
			return equalProperties;
		}

		public int Serialize(Stream stream)
		{
			int ret = 0;
			long pos = 0;
			try
			{
				if (stream != null)
				{
					// The offset is cast to int, so records must start within the range an int can
					// hold.
					Offset = (int)stream.Position;
					foreach (ArchiveDictionaryNode node in Children)
						node.ParentOffset = this.Offset;
					
					// Length is computed once and kept. If properties change after the first
					// Serialize, set Length to 0 so it is recomputed (UpdateProperties does so).
					if (Length == 0)
						// Berechnen des # Bytes
						Length = (short)Serialize(null);

				}

				// Length is written first and is part of the counted bytes, so the null pass
				// returns the full record size; the cast to short in the caller limits that size
				// to 32,767 bytes.
				ret += StreamFormatter.WriteValue(stream, Length);
				pos = stream != null ? stream.Position : 0L;
				ret += StreamFormatter.WriteValue(stream, (short)Type);
				ret += StreamFormatter.WriteValue(stream, ParentOffset);
				ret += StreamFormatter.WriteValue(stream, Key);
				ret += StreamFormatter.WriteValue(stream, mProperties.Count);
				foreach (KeyValuePair<string, object> kv in mProperties)
				{
					ret += StreamFormatter.WriteValue(stream, kv.Key);
					ret += StreamFormatter.WriteObject(stream, kv.Value);
				}
			}
			catch (Exception ex)
			{
				Verboser.WriteLineError(ex);
				throw ex;
			}
			return ret;
		}

		public int Deserialize(Stream stream)
		{
			int ret = -1;
			string propID;
			object propValue;

			long pos = stream.Position;
			try
			{
				Offset = (int)stream.Position;
				Length = StreamFormatter.ReadInt16(stream);
				Type = (NodeType)StreamFormatter.ReadInt16(stream);
				ParentOffset = StreamFormatter.ReadInt32(stream);
				Key = StreamFormatter.ReadString(stream);
				int len = StreamFormatter.ReadInt32(stream);
				for (int i = 0; i < len; i++)
				{
					propID = StreamFormatter.ReadString(stream);
					propValue = StreamFormatter.ReadObject(stream);
					// Add throws on a duplicate key, which is wrapped as a corrupt dictionary like
					// any other non-archive exception.
					mProperties.Add(propID, propValue);
				}
				ret = (int)(pos - stream.Position);
			}
			catch (ArchiveException ex)
			{
				Verboser.WriteLineError(ex);
				throw ex;
			}
			catch (Exception ex)
			{
				Verboser.WriteLineError(ex);
				throw ArchiveException.CorruptDictionary(null, ex);
			}
			return ret;
		}
	}
}
