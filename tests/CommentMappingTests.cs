/*
 * Checks that Comment carries ItemAttribute, and that its [Field] members, public or not, map
 * exactly onto the Constants.Comment keys and hold the values set on the object, reading each
 * member through reflection.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using PELDEBEX.ServerCluster.Object;
using Xunit;

namespace PELDEBEX.ServerCluster.Client.Tests
{
    public class CommentMappingTests
    {
        [Fact]
        public void FieldNamesAreTheCommentKeys()
        {
            var comment = new Comment { CommentId = Guid.NewGuid(), BinaryFileId = Guid.NewGuid(), ItemId = Guid.NewGuid(), Name = "Call back", ItemType = ItemType.Contact, Timestamp = new DateTime(2026, 12, 1) };
            Assert.NotNull(typeof(Comment).GetCustomAttribute<ItemAttribute>());

            var values = new Dictionary<string, object>();
            // NonPublic also finds private fields and properties. Only instance members are
            // scanned, so a static [Field] member would go uncounted.
            foreach (MemberInfo member in typeof(Comment).GetMembers(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                var field = member.GetCustomAttribute<FieldAttribute>();
                if (field != null)
                {
                    // FieldAttribute targets only fields and properties, so the member is one or
                    // the other. Add throws if two members share a field name.
                    values.Add(field.Name, member is FieldInfo info ? info.GetValue(comment) : ((PropertyInfo)member).GetValue(comment));
                }
            }

            // Since duplicates throw above, six keys means exactly six mapped members.
            Assert.Equal(6, values.Count);
            Assert.Equal(comment.CommentId, values[Constants.Comment.CommentId]);
            Assert.Equal(comment.BinaryFileId, values[Constants.Comment.BinaryFileId]);
            Assert.Equal(comment.ItemId, values[Constants.Comment.ItemId]);
            Assert.Equal(comment.ItemType, values[Constants.Comment.ItemType]);
            Assert.Equal(comment.Name, values[Constants.Comment.Name]);
            Assert.Equal(comment.Timestamp, values[Constants.Comment.Timestamp]);
            Assert.Equal(typeof(ItemType), typeof(Comment).GetProperty(nameof(Comment.ItemType)).GetCustomAttribute<FieldAttribute>().Type);
        }
    }
}
