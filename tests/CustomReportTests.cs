/*
 * Round-trips CustomReport through CustomBinaryWriter and CustomBinaryReader over a MemoryStream.
 * The tests check that columns, rows, cell types, DateTime kinds and a null row set come back, and
 * that writing an unsupported cell throws. RoundTrip does the write, flush, rewind and read that
 * every test shares, and Report puts the same two column definitions around the given rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Utils.Common;
using Xunit;

namespace PELDEBEX.ServerCluster.Client.Tests
{
    public class CustomReportTests
    {
        private static CustomReport RoundTrip(CustomReport report)
        {
            var stream = new MemoryStream();
            var writer = new CustomBinaryWriter(stream);
            report.WriteDataTo(writer);
            writer.Flush();
            // Without the rewind, the reader would start at the end of the written bytes.
            stream.Position = 0;
            var copy = new CustomReport();
            copy.SetDataFrom(new CustomBinaryReader(stream));
            return copy;
        }

        private static CustomReport Report(params IDictionary<string, object>[] rows)
        {
            var report = new CustomReport();
            report.ColumnMetas.Add(new ColumnMeta { ColumnName = "Name", ColumnCaption = "Firm", ColumnType = typeof(string) });
            report.ColumnMetas.Add(new ColumnMeta { ColumnName = "Due", ColumnCaption = "Next task", ColumnType = typeof(DateTime), IsCustom = true });
            // Rows is replaced whole. Report(null) passes null as the params array itself, so that
            // report's Rows is null.
            report.Rows = rows;
            return report;
        }

        [Fact]
        public void ReportComesBackWithItsColumnsRowsAndCount()
        {
            var report = Report(
                new Dictionary<string, object> { { "Name", "Acme" }, { "Due", new DateTime(2026, 12, 24, 9, 30, 0, DateTimeKind.Local) } },
                new Dictionary<string, object> { { "Name", null }, { "Due", new DateTime(2027, 1, 5, 0, 0, 0, DateTimeKind.Utc) } });

            var copy = RoundTrip(report);

            // The copy's ColumnMetas must come back as a List<ColumnMeta>, not some other IList.
            Assert.IsType<List<ColumnMeta>>(copy.ColumnMetas);
            Assert.Equal(
                report.ColumnMetas.Select(c => (c.ColumnName, c.ColumnCaption, c.ColumnType, c.IsCustom)),
                copy.ColumnMetas.Select(c => (c.ColumnName, c.ColumnCaption, c.ColumnType, c.IsCustom)));
            Assert.Equal(2, copy.Count);
            Assert.Equal(report.Rows, copy.Rows);
            // The writer stores the Kind as a byte beside the ticks, so a Utc value must stay Utc
            // instead of turning Local or Unspecified.
            Assert.Equal(DateTimeKind.Utc, ((DateTime)copy.Rows[1]["Due"]).Kind);
        }

        [Fact]
        public void EveryKindOfCellComesBackEqualAndOfItsType()
        {
            var cells = new Dictionary<string, object>
            {
                { "bool", true }, { "char", '\uD800' }, { "byte", (byte)200 }, { "sbyte", (sbyte)-5 },
                { "short", (short)-300 }, { "ushort", (ushort)60000 }, { "int", -70000 }, { "uint", 4000000000u },
                { "long", long.MinValue }, { "ulong", ulong.MaxValue }, { "float", 1.5f }, { "double", -0.25 },
                { "decimal", 12.345m }, { "guid", Guid.NewGuid() },
            };

            var row = RoundTrip(Report(cells)).Rows.Single();

            Assert.Equal(cells.Keys, row.Keys);
            foreach (var cell in cells)
            {
                // IsType demands the exact type, so a byte that came back as an int would fail
                // here even though the values compare equal.
                Assert.IsType(cell.Value.GetType(), row[cell.Key]);
                Assert.Equal(cell.Value, row[cell.Key]);
            }
        }

        [Fact]
        public void NullRowsComeBackAsNullWithCountZero()
        {
            var copy = RoundTrip(Report(null));

            Assert.Null(copy.Rows);
            // For null Rows, Count is expected to be 0, while the columns still come back.
            Assert.Equal(0, copy.Count);
            Assert.Equal(2, copy.ColumnMetas.Count);
        }

        [Fact]
        public void UnsupportedValueThrows()
        {
            // A boxed enum matches no case in WriteObject's switch, not even int. It falls to the
            // default branch, whose message names the type's full name.
            var report = Report(new Dictionary<string, object> { { "Name", ItemType.Task } });

            var error = Assert.Throws<NotSupportedException>(() => report.WriteDataTo(new CustomBinaryWriter(new MemoryStream())));
            Assert.Contains(typeof(ItemType).FullName, error.Message);
        }
    }
}
