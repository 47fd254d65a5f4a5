/*
 * Sends a project change through a DataContractSerializer round trip in memory and prints what
 * came back, then prints how == judges two ProjectLong views. It then writes a two-column, two-row
 * CustomReport with CustomBinaryWriter, reads it into a new report with CustomBinaryReader, and
 * prints the byte size, the counts and each row.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.Utils.Common;

// A project change notice sent over the wire, compared, and a custom report written and read back.
var user = Guid.NewGuid();
// Both hold the same Id and one shared user, and differ only in Version: the values sent are
// version 1 before and version 2 after.
var before = new ProjectLong { Project = new Project { Id = Guid.NewGuid(), Version = 1 }, SharedToUsers = { user } };
var after = new ProjectLong { Project = new Project { Id = before.Project.Id, Version = 2 }, SharedToUsers = { user } };

var serializer = new DataContractSerializer(typeof(ProjectChangedMessage));
var wire = new MemoryStream();
serializer.WriteObject(wire, new ProjectChangedMessage(before, after));
// Rewinds the stream; otherwise ReadObject would start at the end of the written data.
wire.Position = 0;
var received = (ProjectChangedMessage)serializer.ReadObject(wire);
Console.WriteLine($"Project {received.UpdatedObject.Project.Id}: version {received.PreviousObject.Version} -> {received.UpdatedObject.Version}, shared to {received.UpdatedObject.SharedToUsers.Count} user(s)");
// A separate view around the same Project and the same user. By contrast, before wraps a Project
// with a different version.
var sameAsAfter = new ProjectLong { Project = after.Project, SharedToUsers = { user } };
Console.WriteLine($"Two views of the updated project are equal: {after == sameAsAfter}; the update equals the previous state: {after == before}");

var report = new CustomReport();
report.ColumnMetas.Add(new ColumnMeta { ColumnName = "Name", ColumnCaption = "Firm", ColumnType = typeof(string) });
report.ColumnMetas.Add(new ColumnMeta { ColumnName = "Due", ColumnCaption = "Next task", ColumnType = typeof(DateTime), IsCustom = true });
report.Rows.Add(new Dictionary<string, object> { { "Name", "Acme" }, { "Due", new DateTime(2026, 12, 24) } });
report.Rows.Add(new Dictionary<string, object> { { "Name", "Globex" }, { "Due", new DateTime(2027, 1, 5) } });

var file = new MemoryStream();
var writer = new CustomBinaryWriter(file);
report.WriteDataTo(writer);
// Flush pushes every written byte into the stream before it is rewound and its Length is read.
writer.Flush();
file.Position = 0;
var copy = new CustomReport();
copy.SetDataFrom(new CustomBinaryReader(file));
Console.WriteLine($"Report of {file.Length} bytes read back: {copy.ColumnMetas.Count} columns, {copy.Count} rows");
foreach (var row in copy.Rows)
{
    // The cast needs the cell to come back as a DateTime, which CustomReportTests checks for each
    // kind of cell.
    Console.WriteLine($"  {row["Name"]}: {(DateTime)row["Due"]:yyyy-MM-dd}");
}
