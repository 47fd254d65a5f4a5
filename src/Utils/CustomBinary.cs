using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace PELDEBEX.Utils.Common
{
    /// <summary>
    /// An object that writes its own data to the custom binary format and reads it back.
    /// </summary>
    public interface ICustomBinarySerializable
    {
        void WriteDataTo(CustomBinaryWriter writer);
        void SetDataFrom(CustomBinaryReader reader);
    }

    /// <summary>
    /// A custom binary object that holds a number of entries.
    /// </summary>
    public interface IBinaryObjectCount : ICustomBinarySerializable
    {
        int Count { get; }
    }

    /// <summary>
    /// Marks a class that travels in the custom binary format.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class BinaryClassAttribute : Attribute
    {
    }

    /// <summary>
    /// The tag written before each value by CustomBinaryWriter.WriteObject.
    /// </summary>
    internal enum BinaryTag : byte
    {
        Null,
        String,
        Boolean,
        Char,
        Byte,
        SByte,
        Int16,
        UInt16,
        Int32,
        UInt32,
        Int64,
        UInt64,
        Single,
        Double,
        Decimal,
        DateTime,
        Guid,
        Type,
        Serializable,
        List,
        Dictionary
    }

    /// <summary>
    /// Writes values to the custom binary format, each behind a tag that tells what follows.
    /// </summary>
    public class CustomBinaryWriter : BinaryWriter
    {
        public CustomBinaryWriter(Stream output) : base(output)
        {
        }

        /// <summary>
        /// Writes null, a report cell value, a Type, an ICustomBinarySerializable, a list or a
        /// dictionary; lists, dictionaries and serializable objects keep their runtime type.
        /// </summary>
        public void WriteObject(object value)
        {
            switch (value)
            {
                case null: WriteTag(BinaryTag.Null); break;
                case string text: WriteTag(BinaryTag.String); Write(text); break;
                case bool flag: WriteTag(BinaryTag.Boolean); Write(flag); break;
                case char letter: WriteTag(BinaryTag.Char); Write((ushort)letter); break;
                case byte number: WriteTag(BinaryTag.Byte); Write(number); break;
                case sbyte number: WriteTag(BinaryTag.SByte); Write(number); break;
                case short number: WriteTag(BinaryTag.Int16); Write(number); break;
                case ushort number: WriteTag(BinaryTag.UInt16); Write(number); break;
                case int number: WriteTag(BinaryTag.Int32); Write(number); break;
                case uint number: WriteTag(BinaryTag.UInt32); Write(number); break;
                case long number: WriteTag(BinaryTag.Int64); Write(number); break;
                case ulong number: WriteTag(BinaryTag.UInt64); Write(number); break;
                case float number: WriteTag(BinaryTag.Single); Write(number); break;
                case double number: WriteTag(BinaryTag.Double); Write(number); break;
                case decimal number: WriteTag(BinaryTag.Decimal); Write(number); break;
                case DateTime time: WriteTag(BinaryTag.DateTime); Write(time.Ticks); Write((byte)time.Kind); break;
                // base.Write: in this class, Write(byte[]) would resolve to Write<T>(IList<T>).
                case Guid id: WriteTag(BinaryTag.Guid); base.Write(id.ToByteArray()); break;
                case Type type: WriteTag(BinaryTag.Type); Write(type.AssemblyQualifiedName); break;
                case ICustomBinarySerializable item:
                    WriteTag(BinaryTag.Serializable);
                    Write(item.GetType().AssemblyQualifiedName);
                    item.WriteDataTo(this);
                    break;
                case IDictionary dictionary:
                    WriteTag(BinaryTag.Dictionary);
                    Write(dictionary.GetType().AssemblyQualifiedName);
                    Write(dictionary.Count);
                    foreach (DictionaryEntry entry in dictionary)
                    {
                        WriteObject(entry.Key);
                        WriteObject(entry.Value);
                    }
                    break;
                case IList list:
                    WriteTag(BinaryTag.List);
                    Write(list.GetType().AssemblyQualifiedName);
                    WriteItems(list.Count, list);
                    break;
                default:
                    throw new NotSupportedException("The custom binary format can't hold a value of type " + value.GetType() + ".");
            }
        }

        /// <summary>
        /// Writes the count, -1 for a null list, then each item with WriteObject.
        /// </summary>
        public void Write<T>(IList<T> list)
        {
            if (list == null)
            {
                Write(-1);
                return;
            }
            WriteItems(list.Count, list);
        }

        /// <summary>
        /// The count, then each item with WriteObject: how every list is written.
        /// </summary>
        private void WriteItems(int count, IEnumerable items)
        {
            Write(count);
            foreach (object item in items)
            {
                WriteObject(item);
            }
        }

        private void WriteTag(BinaryTag tag)
        {
            Write((byte)tag);
        }
    }

    /// <summary>
    /// Reads back what CustomBinaryWriter wrote.
    /// </summary>
    public class CustomBinaryReader : BinaryReader
    {
        public CustomBinaryReader(Stream input) : base(input)
        {
        }

        public object ReadObject()
        {
            var tag = (BinaryTag)ReadByte();
            switch (tag)
            {
                case BinaryTag.Null: return null;
                case BinaryTag.String: return ReadString();
                case BinaryTag.Boolean: return ReadBoolean();
                case BinaryTag.Char: return (char)ReadUInt16();
                case BinaryTag.Byte: return ReadByte();
                case BinaryTag.SByte: return ReadSByte();
                case BinaryTag.Int16: return ReadInt16();
                case BinaryTag.UInt16: return ReadUInt16();
                case BinaryTag.Int32: return ReadInt32();
                case BinaryTag.UInt32: return ReadUInt32();
                case BinaryTag.Int64: return ReadInt64();
                case BinaryTag.UInt64: return ReadUInt64();
                case BinaryTag.Single: return ReadSingle();
                case BinaryTag.Double: return ReadDouble();
                case BinaryTag.Decimal: return ReadDecimal();
                case BinaryTag.DateTime: return new DateTime(ReadInt64(), (DateTimeKind)ReadByte());
                case BinaryTag.Guid: return new Guid(ReadBytes(16));
                case BinaryTag.Type: return ReadType();
                case BinaryTag.Serializable:
                    var item = (ICustomBinarySerializable)Activator.CreateInstance(ReadType());
                    item.SetDataFrom(this);
                    return item;
                case BinaryTag.Dictionary:
                    var dictionary = (IDictionary)Activator.CreateInstance(ReadType());
                    for (int count = ReadInt32(); count > 0; count--)
                    {
                        object key = ReadObject();
                        dictionary.Add(key, ReadObject());
                    }
                    return dictionary;
                case BinaryTag.List:
                    return ReadItems((IList)Activator.CreateInstance(ReadType()), ReadInt32());
                default:
                    throw new InvalidDataException("Unknown tag " + tag + " in the custom binary data.");
            }
        }

        /// <summary>
        /// Reads what CustomBinaryWriter.Write(IList) wrote; a count of -1 gives null.
        /// </summary>
        public List<T> ReadList<T>()
        {
            int count = ReadInt32();
            if (count < 0)
            {
                return null;
            }
            return (List<T>)ReadItems(new List<T>(), count);
        }

        /// <summary>
        /// Reads count items with ReadObject into list: what CustomBinaryWriter.WriteItems wrote.
        /// </summary>
        private IList ReadItems(IList list, int count)
        {
            for (; count > 0; count--)
            {
                list.Add(ReadObject());
            }
            return list;
        }

        private Type ReadType()
        {
            return Type.GetType(ReadString(), true);
        }
    }
}
