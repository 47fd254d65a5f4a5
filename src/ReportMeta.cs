/*
 * Describes a tabular report in a custom binary format. ColumnMeta holds one column's name,
 * caption, type and custom flag, and CustomReport pairs a list of those with rows stored as
 * string-keyed dictionaries. Each type writes its members in a fixed order and reads them back in
 * that same order, so the write and read methods must change together.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.ServerCluster.Client
{
    [Serializable]
    public class ColumnMeta:ICustomBinarySerializable
    {
        public virtual void WriteDataTo(CustomBinaryWriter writer)
        {
            writer.Write(ColumnName);
            writer.Write(ColumnCaption);
            // The Type goes through WriteObject and comes back through ReadObject with a cast,
            // unlike the strings and the bool.
            writer.WriteObject(ColumnType);
            writer.Write(IsCustom);
        }

        public virtual void SetDataFrom(CustomBinaryReader reader)
        {
            ColumnName = reader.ReadString();
            ColumnCaption = reader.ReadString();
            ColumnType = (Type)reader.ReadObject();
            IsCustom=reader.ReadBoolean();
        }

        public string ColumnName { get; set; }
        public string ColumnCaption { get; set; }
        public Type ColumnType { get; set; }
        public bool IsCustom { get; set; }
    }
}

namespace PELDEBEX.ServerCluster.Client
{
    [Serializable]
    [BinaryClass]
    public class CustomReport:IBinaryObjectCount
    {
        public IList<ColumnMeta> ColumnMetas { get; set; }
        public IList<IDictionary<string,object>> Rows { get; set; }
        public int Count 
        {
            get
            {
                // A null Rows counts as zero rather than throwing.
                return Rows == null ? 0 : Rows.Count;
            }
        }
        #region ICustomBinarySerializable Members

        public virtual void WriteDataTo(CustomBinaryWriter writer)
        {
            writer.WriteObject(ColumnMetas);
            writer.Write(Rows);
        }

        #endregion

        #region ICustomBinarySerializable Members

        public virtual void SetDataFrom(CustomBinaryReader reader)
        {
            // Reads in the same order as WriteDataTo, ColumnMetas first and then Rows; the cast
            // throws if the stream holds something other than an IList<ColumnMeta>.
            ColumnMetas = (IList<ColumnMeta>)reader.ReadObject();
            Rows = reader.ReadList<IDictionary<string, object>>();
            
        }

        #endregion


        public CustomReport()
        {
            // Both lists start empty, so Count is 0 and WriteDataTo has non-null lists to write.
            ColumnMetas = new List<ColumnMeta>();
            Rows = new List<IDictionary<string, object>>();
        }
    }
}
