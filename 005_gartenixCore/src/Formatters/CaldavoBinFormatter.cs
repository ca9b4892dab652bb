/*
 * Turns an object graph into a compact binary form and rebuilds it by flattening every reachable
 * value into one table of descriptors. Serialize walks the graph depth first through public
 * read-write properties, public fields, list elements and dictionary entries, adding each child
 * before its parent, so the root is always the last entry. SaveInfo then writes a type-name table,
 * a member-name table and the descriptor table. Deserialize reads those parts in the same order,
 * resolves type names through a static cache, and rebuilds objects on demand starting from the
 * root index. Both directions clear and refill the same instance lists, so calls on one instance
 * must not overlap.
 */
using System;
using System.IO;
using System.Text;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace gartenix.Core.Formatters
{
	/// <summary>
	/// Links one member to its value: NameIndex points into the member-name table and ObjectIndex
	/// into the object table, with -1 standing for a null value.
	/// </summary>
	struct FieldDescriptor
	{
		public int NameIndex;
		public int ObjectIndex;

		public FieldDescriptor(int pNameIndex, int pObjectIndex)
		{
			NameIndex = pNameIndex;
			ObjectIndex = pObjectIndex;
		}
	}

	/// <summary>
	/// One entry of the flat object table. Primitives and strings keep their value in Value. Other
	/// objects record their members in Properties and Fields. Their collection contents go into
	/// ArrayObjectIndexes or the two dictionary index arrays; a list of plain values is held in
	/// Value while writing and in TagList after reading. Once restored, Value holds the rebuilt
	/// object and acts as the cache that stops it being built twice.
	/// </summary>
	class ObjectDescriptor
	{
		public EPrimitiveType PrimitiveType;
		public int TypeNameID;
		public object Value;

		public List<FieldDescriptor> Properties;
		public List<FieldDescriptor> Fields;

		public EReferenceFlags ReferenceFlags;

		public int[] ArrayObjectIndexes;

		public int[] DictionaryKeysIndexes;
		public int[] DictionaryValuesIndexes;

		public IList TagList;
	}

	class CaldavoBinWriter : BinaryWriter
	{
		public CaldavoBinWriter(Stream pStream)
			: base(pStream)
		{
		}

		/// <summary>
		/// Values below 128 take one byte. The -1 used for null indexes takes five bytes and reads
		/// back as -1.
		/// </summary>
		public void WritePackedInt(int pInt)
		{
			Write7BitEncodedInt(pInt);
		}

		/// <summary>
		/// The prefix is the UTF-8 byte count, not the character count, so "é" gets a prefix of 2.
		/// Null member values never reach this method, because SerializeRecursive stores them as
		/// index -1 and a string list holding null is stored element by element.
		/// </summary>
		public override void Write(string value)
		{
			var lBytes = Encoding.UTF8.GetBytes(value);

			Write7BitEncodedInt(lBytes.Length);
			Write(lBytes);
		}
	}

	class CaldavoBinReader : BinaryReader
	{
		public CaldavoBinReader(Stream pStream)
			: base(pStream)
		{
		}

		public int ReadPackedInt32()
		{
			return Read7BitEncodedInt();
		}

		/// <summary>
		/// Mirrors the writer's Write(string): it reads the packed byte count, then that many
		/// bytes, and decodes them as UTF-8.
		/// </summary>
		public override string ReadString()
		{
			int lLen = Read7BitEncodedInt();

			var lBytes = new byte[lLen];
			Read(lBytes, 0, lLen);

			return Encoding.UTF8.GetString(lBytes);
		}
	}

	public class CaldavoBinFormatter : IFormatter
	{
		/// <summary>
		/// Names listed here are skipped by Serialize on every type, for properties and fields
		/// alike.
		/// </summary>
		public List<string> DropProps = new List<string>();

		#region IFormatter Members

		/// <summary>
		/// The IFormatter hooks are not used. Binder and SurrogateSelector read as null and ignore
		/// assignment, and reading Context throws NotSupportedException.
		/// </summary>
		public SerializationBinder Binder
		{
			get{ return null; }
			set{}
		}

		public StreamingContext Context
		{
			get{throw new NotSupportedException();}
			set{}
		}

		/// <summary>
		/// When true, unresolved type names and members missing from the target type are left out.
		/// When false, an unresolved type name makes ReadTypes throw TypeLoadException.
		/// </summary>
		public bool DropUnknownPropsOnDeserialize;

		/// <summary>
		/// The read order must match the order SaveInfo writes: types, then member names, then
		/// objects.
		/// </summary>
		public object Deserialize(Stream pStream)
		{
			mObjects.Clear();
			mFieldNames.Clear();
			mTypeNames.Clear();
			mTypes.Clear();

			var lReader = new CaldavoBinReader(pStream);
			ReadTypes(lReader);
			ReadFieldNames(lReader);
			return ReadObjects(lReader);
		}

		public void Serialize(Stream pStream, object pObj)
		{
			mObjects.Clear();
			mFieldNames.Clear();
			mTypeNames.Clear();
			mSerializingRefs.Clear();

			// This is the index of the last descriptor added, or -1 when pObj is null; in that
			// case the table is empty and Deserialize returns null.
			int lRootObjectID = SerializeRecursive(pObj);
			SaveInfo(pStream, lRootObjectID);
		}

		public ISurrogateSelector SurrogateSelector
		{
			get { return null; }
			set { }
		}

		#endregion

		private string GetTypeName(Type pType)
		{
			return pType.FullName;
		}

		/// <summary>
		/// Picks the wire tag from the type's short Name, with an enum mapped through its
		/// underlying type, so an int-based enum gets Int32. Any other name, including other
		/// structs, falls to Reference and is saved member by member.
		/// </summary>
		private EPrimitiveType GetPrimitiveType(Type pRuntimeType)
		{
			if (pRuntimeType.IsEnum)
				pRuntimeType = Enum.GetUnderlyingType(pRuntimeType);

			string lTypeName = pRuntimeType.Name.Replace("System", "");

			switch (lTypeName)
			{
				case "Byte":
					return EPrimitiveType.UInt8;
				case "Int16":
					return EPrimitiveType.Int16;
				case "UInt16":
					return EPrimitiveType.UInt16;
				case "Int32":
					return EPrimitiveType.Int32;
				case "UInt32":
					return EPrimitiveType.UInt32;
				case "Int64":
					return EPrimitiveType.Int64;
				case "UInt64":
					return EPrimitiveType.UInt64;
				case "Double":
					return EPrimitiveType.Double;
				case "Single":
					return EPrimitiveType.Float;
				case "String":
					return EPrimitiveType.String;
				case "Char":
					return EPrimitiveType.Char;
				case "Guid":
					return EPrimitiveType.Guid;
				case "DateTime":
					return EPrimitiveType.DateTime;
				case "Boolean":
					return EPrimitiveType.Boolean;
				case "SByte":
					return EPrimitiveType.Int8;
				case "Decimal":
					return EPrimitiveType.Decimal;
				case "TimeSpan":
					return EPrimitiveType.TimeSpan;
				default: 
					return EPrimitiveType.Reference;
			}
		}

		/// <summary>
		/// Layout: a packed count followed by the strings, for type names and then for member
		/// names; then the object count, the root index, and for each object a tag byte, its packed
		/// type-name index and its payload. Objects go out in table order, so every stored index
		/// names a position the reader will fill.
		/// </summary>
		private void SaveInfo(Stream pStream, int pRootObjectID)
		{
			var lWr = new CaldavoBinWriter(pStream);

			lWr.WritePackedInt(mTypeNames.Count);
			for (int i = 0; i < mTypeNames.Count; i++)
				lWr.Write(mTypeNames[i]);

			lWr.WritePackedInt(mFieldNames.Count);
			for (int i = 0; i < mFieldNames.Count; i++)
				lWr.Write(mFieldNames[i]);

			lWr.WritePackedInt(mObjects.Count);
			lWr.WritePackedInt(pRootObjectID);
			for (int i = 0; i < mObjects.Count; i++)
			{
				ObjectDescriptor xdesc = mObjects[i];

				lWr.Write((byte)xdesc.PrimitiveType);
				lWr.WritePackedInt(xdesc.TypeNameID);
				if (xdesc.PrimitiveType == EPrimitiveType.Reference)
				{
					SaveRefObject(lWr, xdesc);
				}
				else
				{
					WritePrimitiveType(xdesc.PrimitiveType, xdesc.Value, lWr);
				}
			}
		}

		/// <summary>
		/// Writes a bare value with no tag, and ReadValueObject must read the same widths back.
		/// DateTime writes its Kind byte before the ticks, so Utc and Local survive the round trip.
		/// TimeSpan keeps only its ticks and Guid its 16 bytes. An unlisted tag writes nothing.
		/// </summary>
		private void WritePrimitiveType(EPrimitiveType pPrimitiveType, object pValue, CaldavoBinWriter pWr)
		{
			switch (pPrimitiveType)
			{
				case EPrimitiveType.Char:
					pWr.Write((char)pValue);
					break;
				case EPrimitiveType.Double:
					pWr.Write((double)pValue);
					break;
				case EPrimitiveType.Float:
					pWr.Write(((float)pValue));
					break;
				case EPrimitiveType.Guid:
					pWr.Write(((Guid)pValue).ToByteArray());
					break;
				case EPrimitiveType.Int16:
					pWr.Write((Int16)pValue);
					break;
				case EPrimitiveType.Int32:
					pWr.Write((Int32)pValue);
					break;
				case EPrimitiveType.Int64:
					pWr.Write((Int64)pValue);
					break;
				case EPrimitiveType.String:
					pWr.Write((string)pValue);
					break;
				case EPrimitiveType.UInt16:
					pWr.Write((UInt16)pValue);
					break;
				case EPrimitiveType.UInt32:
					pWr.Write((UInt32)pValue);
					break;
				case EPrimitiveType.UInt64:
					pWr.Write((UInt64)pValue);
					break;
				case EPrimitiveType.UInt8:
					pWr.Write((byte)pValue);
					break;
				case EPrimitiveType.DateTime:
					pWr.Write((byte)((DateTime)pValue).Kind);
					pWr.Write(((DateTime)pValue).Ticks);
					break;
				case EPrimitiveType.Boolean:
					pWr.Write((bool)pValue);
					break;
				case EPrimitiveType.Int8:
					pWr.Write((sbyte)pValue);
					break;
				case EPrimitiveType.Decimal:
					pWr.Write((decimal)pValue);
					break;
				case EPrimitiveType.TimeSpan:
					pWr.Write(((TimeSpan)pValue).Ticks);
					break;
			}
		}

		/// <summary>
		/// Both counts and the flags byte come before any pairs, because ReadRefObject needs them
		/// to know how much follows. A missing list counts as zero. The collection payload is
		/// picked by an exact match on the flags and must agree case by case with ReadRefObject.
		/// </summary>
		private void SaveRefObject(CaldavoBinWriter pWr, ObjectDescriptor pDesc)
		{
			if (pDesc.Properties == null)
				pWr.WritePackedInt(0);
			else
				pWr.WritePackedInt(pDesc.Properties.Count);

			if (pDesc.Fields == null)
				pWr.WritePackedInt(0);
			else
				pWr.WritePackedInt(pDesc.Fields.Count);

			pWr.Write((byte)pDesc.ReferenceFlags);

			if (pDesc.Properties != null)
			{
				for (int i = 0; i < pDesc.Properties.Count; i++)
				{
					pWr.WritePackedInt(pDesc.Properties[i].NameIndex);
					pWr.WritePackedInt(pDesc.Properties[i].ObjectIndex);
				}
			}

			if (pDesc.Fields != null)
			{
				for (int i = 0; i < pDesc.Fields.Count; i++)
				{
					pWr.WritePackedInt(pDesc.Fields[i].NameIndex);
					pWr.WritePackedInt(pDesc.Fields[i].ObjectIndex);
				}
			}
			switch (pDesc.ReferenceFlags)
			{
				case EReferenceFlags.IDictionary:
					pWr.WritePackedInt(pDesc.DictionaryKeysIndexes.Length);
					for (int i = 0; i < pDesc.DictionaryKeysIndexes.Length; i++)
					{
						pWr.WritePackedInt(pDesc.DictionaryKeysIndexes[i]);
						pWr.WritePackedInt(pDesc.DictionaryValuesIndexes[i]);
					}
					break;
				case EReferenceFlags.IList:
					pWr.WritePackedInt(pDesc.ArrayObjectIndexes.Length);
					for (int i = 0; i < pDesc.ArrayObjectIndexes.Length; i++)
						pWr.WritePackedInt(pDesc.ArrayObjectIndexes[i]);
					break;
				// The values are written inline after one element tag. For example, int[] {5, 7}
				// becomes count 2, the Int32 tag, then two four-byte ints, with no descriptor per
				// element.
				case EReferenceFlags.IListValue:
					{
						var xlist = pDesc.Value as IList;
						var xprimType = GetElementType(xlist.GetType());
						pWr.WritePackedInt(xlist.Count);
						pWr.Write((byte)xprimType);
						for (int i = 0; i < xlist.Count; i++)
							WritePrimitiveType(xprimType, xlist[i], pWr);
					}
					break;
			}
		}

		/// <summary>
		/// There is no sharing of objects: an object reached along two separate paths gets two
		/// descriptors and comes back as two separate instances. Every value registers its type
		/// name, even a primitive, because the reader uses that type to turn numbers back into enum
		/// values.
		/// </summary>
		private int SerializeRecursive(object pObj)
		{
			if (pObj == null)
				return -1;

			Type t = pObj.GetType();

			var xdesc = new ObjectDescriptor();
			xdesc.PrimitiveType = GetPrimitiveType(t);
			xdesc.TypeNameID = AddTypeName(t);

			switch (xdesc.PrimitiveType)
			{
				case EPrimitiveType.Reference:
					// An object met again while its own members are being written is a
					// back-reference, which this format cannot hold.
					if (mSerializingRefs.Exists(x => ReferenceEquals(x, pObj)))
						throw new SerializationException("Back-reference to an object of type " + t.FullName + " cannot be serialized");
					// Popping after SerializeReference keeps this list to the current path only,
					// so a sibling that repeats an object is allowed and only a true cycle is
					// rejected.
					mSerializingRefs.Add(pObj);
					SerializeReference(pObj, t, xdesc);
					mSerializingRefs.RemoveAt(mSerializingRefs.Count - 1);
					break;
				default:
					xdesc.Value = pObj;
					break;
			}

			return AddSerializedObject(xdesc);
		}

		/// <summary>
		/// Returns the name's position in mTypeNames and adds the name only on first sight, so all
		/// descriptors of one type share a single entry.
		/// </summary>
		private int AddTypeName(Type pType)
		{
			string lName = pType.FullName;

			Type[] types = pType.GetGenericArguments();
			if (types.Length > 0)
				lName = GetGenericTypeName(pType);

			int lIndex = mTypeNames.IndexOf(lName);
			if (lIndex >= 0)
				return lIndex;

			mTypeNames.Add(lName);
			return mTypeNames.Count - 1;
		}

		/// <summary>
		/// Flattens a type and its generic arguments, depth first, into segments joined by '|'.
		/// Each segment is the namespace plus the short name with its backtick arity, so
		/// List&lt;int&gt; gives System.Collections.Generic.List`1|System.Int32. That arity is what
		/// lets GetGenericTypeRecursive split the segments back into a tree.
		/// </summary>
		private string GetGenericTypeName(Type pType)
		{
			var s = string.Format("{0}.{1}", pType.Namespace, pType.Name);

			Type[] types = pType.GetGenericArguments();
			if (types.Length == 0)
				return s;

			foreach (Type t in types)
				s += "|" + GetGenericTypeName(t);

			return s;
		}

		private int AddSerializedObject(ObjectDescriptor pDesc)
		{
			mObjects.Add(pDesc);
			return mObjects.Count - 1;
		}

		/// <summary>
		/// Properties and Fields are created only when the type has some public property or field
		/// at all; otherwise they stay null and SaveRefObject writes a count of zero. A property is
		/// saved only if it can be read and written, is not static and takes no index. Collection
		/// contents are recorded after the members.
		/// </summary>
		private void SerializeReference(object pObj, Type pType, ObjectDescriptor pDesc)
		{
			var lprops = pType.GetProperties();
			if (lprops.Length > 0)
				pDesc.Properties = new List<FieldDescriptor>();

			foreach (PropertyInfo p in lprops)
			{
				if (DropProps.Contains(p.Name))
					continue;

				if (p.CanRead && p.CanWrite && !p.GetGetMethod().IsStatic && p.GetIndexParameters().Length == 0)
				{
					object lVal = p.GetValue(pObj, null);
					pDesc.Properties.Add(new FieldDescriptor(AddFieldName(p.Name), SerializeRecursive(lVal)));
				}
			}

			FieldInfo[] fields = pType.GetFields();
			if (fields.Length > 0)
				pDesc.Fields = new List<FieldDescriptor>();

			foreach (FieldInfo field in fields)
			{
				if (DropProps.Contains(field.Name))
					continue;

				if (!field.IsLiteral && !field.IsStatic)
				{
					object lVal = field.GetValue(pObj);
					pDesc.Fields.Add(new FieldDescriptor(AddFieldName(field.Name), SerializeRecursive(lVal)));
				}
			}

			SerializeList(pObj, pType, pDesc);
			SerializeDictionary(pObj, pType, pDesc);
		}

		/// <summary>
		/// Keys and values are stored in two parallel arrays, so position i pairs key i with value
		/// i. They follow the dictionary's own key order, and each value is fetched through the
		/// indexer.
		/// </summary>
		private void SerializeDictionary(object pObj, Type pType, ObjectDescriptor pDesc)
		{
			IDictionary lidic = pObj as IDictionary;

			if (lidic == null)
				return;

			pDesc.ReferenceFlags |= EReferenceFlags.IDictionary;

			pDesc.DictionaryKeysIndexes = new int[lidic.Count];
			pDesc.DictionaryValuesIndexes = new int[lidic.Count];

			int i = 0;

			foreach (object k in lidic.Keys)
			{
				pDesc.DictionaryKeysIndexes[i] = SerializeRecursive(k);
				pDesc.DictionaryValuesIndexes[i] = SerializeRecursive(lidic[k]);
				i++;
			}
		}

		/// <summary>
		/// The element type comes from GetElementType. Elements of reference type, or of unknown
		/// type as in ArrayList, each get a descriptor index. Lists of primitive values keep the
		/// list itself in Value, and SaveRefObject writes it inline.
		/// </summary>
		private void SerializeList(object pObj, Type pType, ObjectDescriptor pDesc)
		{
			IList lIlist = pObj as IList;

			if (lIlist == null)
				return;

			EPrimitiveType ptype = GetElementType(pType);

			// A null string has no value form, so a list of strings that holds one is a list of
			// references. Only strings are searched: a byte array would box every byte.
			if (ptype == EPrimitiveType.Reference || (ptype == EPrimitiveType.String && lIlist.Contains(null)))
			{
				pDesc.ReferenceFlags |= EReferenceFlags.IList;
				pDesc.ArrayObjectIndexes = new int[lIlist.Count];

				for (int i = 0; i < lIlist.Count; i++)
				{
					pDesc.ArrayObjectIndexes[i] = SerializeRecursive(lIlist[i]);
				}
			}
			else
			{
				pDesc.ReferenceFlags |= EReferenceFlags.IListValue;
				pDesc.Value = pObj;
			}
		}

		/// <summary>
		/// Tries the array element type first, then the first generic argument. So List&lt;byte&gt;
		/// gives UInt8, and a non-generic collection falls back to Reference.
		/// </summary>
		private EPrimitiveType GetElementType(Type pType)
		{
			var xelmtype = pType.GetElementType();
			if (xelmtype == null)
			{
				var ext = pType.GetGenericArguments();
				if (ext.Length > 0)
					xelmtype = ext[0];
			}

			if (xelmtype != null)
				return GetPrimitiveType(xelmtype);

			return EPrimitiveType.Reference;
		}

		private int AddFieldName(string pFieldName)
		{
			int lIndx = mFieldNames.IndexOf(pFieldName);
			if (lIndx < 0)
			{
				mFieldNames.Add(pFieldName);
				lIndx = mFieldNames.Count - 1;
			}
			return lIndx;
		}

		/// <summary>
		/// All descriptors are read before any object is built, because payloads hold only indexes
		/// and every index must already exist in mObjects.
		/// </summary>
		private object ReadObjects(CaldavoBinReader pRd)
		{
			int lCount = pRd.ReadPackedInt32();
			int lRootObjId = pRd.ReadPackedInt32();

			for (int i = 0; i < lCount; i++)
			{
				var xdesc = new ObjectDescriptor();

				xdesc.PrimitiveType = (EPrimitiveType)pRd.ReadByte();
				xdesc.TypeNameID = pRd.ReadPackedInt32();

				switch (xdesc.PrimitiveType)
				{
					case EPrimitiveType.Reference:
						ReadRefObject(pRd, xdesc);
						break;
					default:
						ReadValueObject(pRd, xdesc);
						break;
				}

				mObjects.Add(xdesc);
			}

			return RestoreObject(lRootObjId);
		}

		/// <summary>
		/// A primitive already carries its value from reading. A reference descriptor is built on
		/// its first request and reused afterwards. If its type was unresolved and unknowns are
		/// dropped, Value stays null and the member comes back as null.
		/// </summary>
		private object RestoreObject(int pObjID)
		{
			if (pObjID < 0)
				return null;

			var x = mObjects[pObjID];
			if ((x.PrimitiveType == EPrimitiveType.Reference) && (x.Value == null))
			{
				RestoreReferenceObject(x);
			}

			return x.Value;
		}

		/// <summary>
		/// The type needs a public parameterless constructor unless the IList bit is set. In that
		/// case the element count, taken from ArrayObjectIndexes or else from TagList, is passed as
		/// the one constructor argument; for an array type this sets its length. Members are set
		/// before collection contents.
		/// </summary>
		private void RestoreReferenceObject(ObjectDescriptor pDesc)
		{
			Type t = mTypes[pDesc.TypeNameID];
			if ((t == null) && (DropUnknownPropsOnDeserialize))
				return;

			object lVal = null;

			if ((pDesc.ReferenceFlags & EReferenceFlags.IList) == EReferenceFlags.IList)
			{
				lVal = Activator.CreateInstance(t, pDesc.ArrayObjectIndexes == null ? pDesc.TagList.Count : pDesc.ArrayObjectIndexes.Length);
			}
			else
			{
				lVal = Activator.CreateInstance(t);
			}

			RestoreProperties(pDesc, lVal, t);
			RestoreFields(pDesc, lVal, t);

			switch (pDesc.ReferenceFlags)
			{
				case EReferenceFlags.IDictionary:
					RestoreDictionary(pDesc, lVal);
					break;
				case EReferenceFlags.IList:
					RestoreList(pDesc, lVal);
					break;
				case EReferenceFlags.IListValue:
					RestoreListValue(pDesc, lVal);
					break;
			}

			pDesc.Value = lVal;
		}

		/// <summary>
		/// An array is filled by position because it was created with the right length; any other
		/// IList receives the values through Add.
		/// </summary>
		private void RestoreListValue(ObjectDescriptor pDesc, object pVal)
		{
			IList llist = pDesc.TagList;

			Array xa = pVal as Array;
			if (xa == null)
			{
				IList xl = pVal as IList;
				for (int i = 0; i < llist.Count; i++)
					xl.Add(llist[i]);
			}
			else
			{
				for (int i = 0; i < xa.Length; i++)
					xa.SetValue(llist[i], i);
			}
		}

		/// <summary>
		/// Each element is restored from its index, and -1 gives a null element.
		/// </summary>
		private void RestoreList(ObjectDescriptor pDesc, object pVal)
		{
			Array xa = pVal as Array;
			if (xa == null)
			{
				IList xl = pVal as IList;
				for (int i = 0; i < pDesc.ArrayObjectIndexes.Length; i++)
					xl.Add(RestoreObject(pDesc.ArrayObjectIndexes[i]));
			}
			else
			{
				for (int i = 0; i < pDesc.ArrayObjectIndexes.Length; i++)
					xa.SetValue(RestoreObject(pDesc.ArrayObjectIndexes[i]), i);
			}
		}

		/// <summary>
		/// Assigns through the indexer instead of calling Add, so a repeated key keeps its last
		/// value instead of throwing.
		/// </summary>
		private void RestoreDictionary(ObjectDescriptor pDesc, object pVal)
		{
			IDictionary lIdic = pVal as IDictionary;

			for (int i = 0; i < pDesc.DictionaryKeysIndexes.Length; i++)
			{
				lIdic[RestoreObject(pDesc.DictionaryKeysIndexes[i])] = RestoreObject(pDesc.DictionaryValuesIndexes[i]);
			}
		}

		/// <summary>
		/// Each saved name is looked up as a public field of the target type. For an enum field the
		/// restored value is turned to text and parsed, so both a number and an enum value are
		/// accepted.
		/// </summary>
		private void RestoreFields(ObjectDescriptor pDesc, object pVal, Type pType)
		{
			for (int i = 0; i < pDesc.Fields.Count; i++)
			{
				FieldInfo xf = pType.GetField(mFieldNames[pDesc.Fields[i].NameIndex]);

				if ((xf == null) && DropUnknownPropsOnDeserialize)
					continue;

				if (xf.FieldType.IsEnum)
					xf.SetValue(pVal, Enum.Parse(xf.FieldType, RestoreObject(pDesc.Fields[i].ObjectIndex).ToString()));
				else
					xf.SetValue(pVal, RestoreObject(pDesc.Fields[i].ObjectIndex));
			}
		}

		/// <summary>
		/// Works like RestoreFields, but through public properties. Properties run first, so a
		/// field that shares storage with a property gets the last write.
		/// </summary>
		private void RestoreProperties(ObjectDescriptor pDesc, object pVal, Type pType)
		{
			for (int i = 0; i < pDesc.Properties.Count; i++)
			{
				string xpropName = mFieldNames[pDesc.Properties[i].NameIndex];
				PropertyInfo xp = pType.GetProperty(xpropName);

				if ((xp == null) && DropUnknownPropsOnDeserialize)
					continue;

				if (xp.PropertyType.IsEnum)
					xp.SetValue(pVal, Enum.Parse(xp.PropertyType, RestoreObject(pDesc.Properties[i].ObjectIndex).ToString()), null);
				else
					xp.SetValue(pVal, RestoreObject(pDesc.Properties[i].ObjectIndex), null);
			}
		}

		/// <summary>
		/// The value is read by its wire tag, which for an enum is the underlying integer. When the
		/// recorded type is an enum, that number is parsed back: 2 becomes the member whose value
		/// is 2.
		/// </summary>
		private void ReadValueObject(CaldavoBinReader pRd, ObjectDescriptor pDesc)
		{
			pDesc.Value = ReadValueObject(pRd, pDesc.PrimitiveType);

			if (mTypes[pDesc.TypeNameID].IsEnum)
				pDesc.Value = Enum.Parse(mTypes[pDesc.TypeNameID], pDesc.Value.ToString());
		}

		/// <summary>
		/// Must consume exactly the bytes WritePrimitiveType wrote for the same tag, or every later
		/// object is read from the wrong offset. An unlisted tag reads nothing and yields null.
		/// </summary>
		private object ReadValueObject(CaldavoBinReader pRd, EPrimitiveType pPrimitiveType)
		{
			switch (pPrimitiveType)
			{
				case EPrimitiveType.Char:
					return pRd.ReadChar();
				case EPrimitiveType.Double:
					return pRd.ReadDouble();
				case EPrimitiveType.Float:
					return pRd.ReadSingle();
				case EPrimitiveType.Guid:
					return new Guid(pRd.ReadBytes(16));
				case EPrimitiveType.Int16:
					return pRd.ReadInt16();
				case EPrimitiveType.Int32:
					return pRd.ReadInt32();
				case EPrimitiveType.Int64:
					return pRd.ReadInt64();
				case EPrimitiveType.String:
					return pRd.ReadString();
				case EPrimitiveType.UInt16:
					return pRd.ReadUInt16();
				case EPrimitiveType.UInt32:
					return pRd.ReadUInt32();
				case EPrimitiveType.UInt64:
					return pRd.ReadUInt64();
				case EPrimitiveType.UInt8:
					return pRd.ReadByte();
				case EPrimitiveType.DateTime:
					var lkind = pRd.ReadByte();
					var lTicks = pRd.ReadInt64();
					return new DateTime(lTicks, (DateTimeKind)lkind);
				case EPrimitiveType.Boolean:
					return pRd.ReadBoolean();
				case EPrimitiveType.Int8:
					return pRd.ReadSByte();
				case EPrimitiveType.Decimal:
					return pRd.ReadDecimal();
				case EPrimitiveType.TimeSpan:
					return new TimeSpan(pRd.ReadInt64());
			}

			return null;
		}

		/// <summary>
		/// Properties and Fields are always created here, even when empty, so the restore loops
		/// never meet null. Inline list values go straight into an ArrayList kept as TagList, read
		/// with the element tag stored just before them.
		/// </summary>
		private void ReadRefObject(CaldavoBinReader pRd, ObjectDescriptor pDesc)
		{
			int lPropsCount = pRd.ReadPackedInt32();
			int lFieldsCount = pRd.ReadPackedInt32();

			pDesc.ReferenceFlags = (EReferenceFlags)pRd.ReadByte();

			pDesc.Properties = new List<FieldDescriptor>();
			pDesc.Fields = new List<FieldDescriptor>();

			for (int i = 0; i < lPropsCount; i++)
				pDesc.Properties.Add(new FieldDescriptor(pRd.ReadPackedInt32(), pRd.ReadPackedInt32()));

			for (int i = 0; i < lFieldsCount; i++)
				pDesc.Fields.Add(new FieldDescriptor(pRd.ReadPackedInt32(), pRd.ReadPackedInt32()));

			switch (pDesc.ReferenceFlags)
			{
				case EReferenceFlags.IList:
					int lCount = pRd.ReadPackedInt32();
					pDesc.ArrayObjectIndexes = new int[lCount];
					for (int i = 0; i < lCount; i++)
						pDesc.ArrayObjectIndexes[i] = pRd.ReadPackedInt32();
					break;
				case EReferenceFlags.IListValue:
					{
						lCount = pRd.ReadPackedInt32();
						EPrimitiveType xtype = (EPrimitiveType)pRd.ReadByte();
						var xlist = new ArrayList();
						for (int i = 0; i < lCount; i++)
							xlist.Add(ReadValueObject(pRd, xtype));
						pDesc.TagList = xlist;
					}
					break;
				case EReferenceFlags.IDictionary:
					lCount = pRd.ReadPackedInt32();
					pDesc.DictionaryKeysIndexes = new int[lCount];
					pDesc.DictionaryValuesIndexes = new int[lCount];
					for (int i = 0; i < lCount; i++)
					{
						pDesc.DictionaryKeysIndexes[i] = pRd.ReadPackedInt32();
						pDesc.DictionaryValuesIndexes[i] = pRd.ReadPackedInt32();
					}
					break;
			}
		}

		private void ReadFieldNames(CaldavoBinReader pRd)
		{
			int lCount = pRd.ReadPackedInt32();

			for (int i = 0; i < lCount; i++)
			{
				mFieldNames.Add(pRd.ReadString());
			}
		}

		private readonly List<string> mFieldNames = new List<string>();

		private readonly List<ObjectDescriptor> mObjects = new List<ObjectDescriptor>();

		private readonly List<string> mTypeNames = new List<string>();

		private readonly List<Type> mTypes = new List<Type>();

		/// <summary>
		/// Each name is resolved once per process through the static cache, which is locked because
		/// all instances share it. Names holding '|' are rebuilt by GetGenericType. Other names are
		/// tried with Type.GetType, then searched in every loaded assembly. A failed lookup is
		/// cached as null as well. mTypes gets one entry per name, so its positions match
		/// TypeNameID.
		/// </summary>
		private void ReadTypes(CaldavoBinReader pRd)
		{
			int lCount = pRd.ReadPackedInt32();

			lock (mTypeNameCacheLock)
			{
				for (int i = 0; i < lCount; i++)
				{
					Type t = null;
					var xname = pRd.ReadString();
					if (!mTypeNameCache.TryGetValue(xname, out t))
					{
						if (xname.Contains("|"))
						{
							t = GetGenericType(xname);
						}
						else
						{
							t = Type.GetType(xname, false);
							if (t == null)
								t = FindTypeInAssemblies(xname);
						}

						mTypeNameCache[xname] = t;
					}

					if ((t == null) && !DropUnknownPropsOnDeserialize)
						throw new TypeLoadException("Type " + xname + " not found in any assembly");

					mTypes.Add(t);
				}
			}
		}

		/// <summary>
		/// Returns the first match among the assemblies loaded at the time of the call, in the
		/// order GetAssemblies lists them.
		/// </summary>
		private Type FindTypeInAssemblies(string name)
		{
			var assemblies = AppDomain.CurrentDomain.GetAssemblies();
			foreach (var xasm in assemblies)
			{
				var xtype = xasm.GetType(name);
				if (xtype != null)
					return xtype;
			}
			return null;
		}

		/// <summary>
		/// Turns the segments into an assembly-qualified name and loads it. The result is null if
		/// any segment's type is not found.
		/// </summary>
		Type GetGenericType(string pName)
		{
			string[] typestr = pName.Split('|');
			int xcount;
			var lName = GetGenericTypeRecursive(typestr, 0, out xcount);
			return lName == null ? null : Type.GetType(lName);
		}

		/// <summary>
		/// Parses the segment at idx and, if it is generic, as many argument trees as the digits
		/// after its backtick say. passedidx reports how many segments the tree used. For example,
		/// List`1|Int32 uses 2 and yields List`1[[Int32, its assembly]], List's assembly.
		/// </summary>
		string GetGenericTypeRecursive(string[] typestr, int idx, out int passedidx)
		{
			string lNewType = "";
			string g = typestr[idx];
			var xIndex = g.IndexOf("`");

			if (xIndex >= 0)
			{
				string lCount = "";
				int ic = xIndex + 1;
				while ((ic < g.Length) && char.IsDigit(g[ic]))
					lCount += g[ic++];

				passedidx = CConvert.GetInt(lCount);

				// Anything after the arity digits, such as an array suffix, is cut from the name
				// and put back after the closing bracket.
				string lArraysign = g.Substring(xIndex + 1 + lCount.Length);

				if (lArraysign.Length > 0)
					g = g.Substring(0, g.Length - lArraysign.Length);

				int l = 1;
				lNewType += g + "[";
				for (int i = 0; i < passedidx; i++)
				{
					int xpassed;
					string xargTypeName = GetGenericTypeRecursive(typestr, idx + l, out xpassed);
					if (xargTypeName == null)
						return null;
					lNewType += "[" + xargTypeName + "],";
					// An argument may itself be generic, so the offset moves by the number of
					// segments that argument used, not by one.
					l = l + xpassed;
				}
				passedidx = l;

				// Drops the comma after the last argument.
				lNewType = lNewType.Substring(0, lNewType.Length - 1);

				Type xgenType = FindTypeInAssemblies(g);
				if (xgenType == null)
					return null;
				lNewType = string.Format("{0}]{2}, {1}", lNewType, xgenType.Assembly.GetName().Name, lArraysign);
			}
			else
			{
				passedidx = 1;
				Type xargType = FindTypeInAssemblies(g);
				if (xargType == null)
					return null;
				lNewType = string.Format("{0}, {1}", g, xargType.Assembly.GetName().Name);
			}

			return lNewType;
		}

		/// <summary>
		/// Shared by all formatter instances for the life of the process and guarded by
		/// mTypeNameCacheLock.
		/// </summary>
		private static readonly Dictionary<string, Type> mTypeNameCache = new Dictionary<string, Type>();
		private static readonly object mTypeNameCacheLock = new object();

		/// <summary>
		/// Holds the objects whose members are being written, outermost first.
		/// </summary>
		private readonly List<object> mSerializingRefs = new List<object>();
	}
}
