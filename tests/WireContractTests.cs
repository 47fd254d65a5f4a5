/*
 * Checks that wire message and record types keep their values through a DataContractSerializer
 * round trip, and that TaskLong.Clone makes a deep copy. Each test builds an object, passes it
 * through RoundTrip or Clone, and compares the result with the source. The tests share no state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using PELDEBEX.ServerCluster.Calendar;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Relation;
using PELDEBEX.ServerCluster.Task;
using Xunit;

namespace PELDEBEX.ServerCluster.Client.Tests
{
    public class WireContractTests
    {
        /// <summary>
        /// The serializer is built for the static type T, so the value is written and read back as
        /// that type into a new instance.
        /// </summary>
        private static T RoundTrip<T>(T value)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                // WriteObject leaves the stream at its end, so reading without rewinding would
                // find no data.
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        [Fact]
        public void ProjectChangedMessageComesBackWithItsValues()
        {
            var user = Guid.NewGuid();
            var before = new ProjectLong { Project = new Project { Id = Guid.NewGuid(), Version = 3 }, SharedToUsers = { user } };
            var after = new ProjectLong { Project = new Project { Id = before.Project.Id, Version = 4, IsRemoved = true }, SharedToUsers = { user, Guid.NewGuid() } };

            var received = RoundTrip(new ProjectChangedMessage(before, after));

            Assert.Equal(before.Project.Id, received.PreviousObject.Project.Id);
            Assert.Equal(3, received.PreviousObject.Version);
            Assert.Equal(4, received.UpdatedObject.Version);
            // Id is read through IObjectBase, so this assertion goes through the interface member
            // of the received object.
            Assert.Equal(before.Project.Id, ((IObjectBase)received.UpdatedObject).Id);
            Assert.True(received.UpdatedObject.IsRemoved);
            // Collection equality compares elements in order, so both users must come back in the
            // same order.
            Assert.Equal(after.SharedToUsers, received.UpdatedObject.SharedToUsers);
        }

        [Fact]
        public void ItemSyncAndCalendarRecordsComeBackWithTheirValues()
        {
            var sync = RoundTrip(new ItemSyncRecord(ItemType.Opportunity, new List<ItemRelation> { new ItemRelation(), new ItemRelation() }));
            Assert.Equal(ItemType.Opportunity, sync.ItemType);
            // Both relations are default instances, so only the count is checked.
            Assert.Equal(2, sync.ItemRelations.Count);

            var owner = Guid.NewGuid();
            var calendar = RoundTrip(new CalendarClientRecord(CalendarMessageType.SetPrivateStatus, owner, new Calendar.Calendar()));
            Assert.Equal(CalendarMessageType.SetPrivateStatus, calendar.MessageType);
            Assert.Equal(owner, calendar.OwnerUserId);
            Assert.NotNull(calendar.Calendar);
        }

        [Fact]
        public void TaskCloneIsADeepCopy()
        {
            var task = new TaskLong { Task = new Task.Task(), ProjectID = Guid.NewGuid(), EmailReminder = new Reminder(), PopupReminderToDelete = new Reminder() };
            task.AssignedToUsers.Add(Guid.NewGuid());
            task.Attachments.Add(new TaskAttachment());

            var copy = task.Clone();

            // NotSame together with Equal shows the list was copied, not shared, and still holds
            // the same ids.
            Assert.NotSame(task.AssignedToUsers, copy.AssignedToUsers);
            Assert.Equal(task.AssignedToUsers, copy.AssignedToUsers);
            Assert.NotSame(task.Attachments, copy.Attachments);
            // Assert.Single also checks that the copy holds exactly one attachment, and returns it
            // for the identity check.
            Assert.NotSame(task.Attachments[0], Assert.Single(copy.Attachments));
            Assert.Equal(task.ProjectID, copy.ProjectID);
            Assert.NotNull(copy.Task);
            Assert.NotSame(task.EmailReminder, copy.EmailReminder);
            Assert.NotNull(copy.EmailReminder);
            Assert.NotNull(copy.PopupReminderToDelete);
            // PopupReminder was never set, so the copy must leave it null.
            Assert.Null(copy.PopupReminder);
            // Calling Clone through ICloneable checks that the interface path also returns a
            // TaskLong with the same values.
            Assert.Equal(task.ProjectID, ((TaskLong)((ICloneable)task).Clone()).ProjectID);
        }
    }
}
