/*
 * Checks the value equality of the client change records and the long views: Equals, == and != in
 * both operand orders, equal hashes for equal objects, and inequality when one member, one list
 * item or the list order differs. Each helper builds a fresh but equal object from shared static
 * parts, and AssertEqualAndHashAlike rejects a single object passed twice. Dictionaries are
 * expected to compare regardless of insertion order, null members to equal only null, and views to
 * read Id, Version, Timestamp and IsRemoved from the item they wrap.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Property;
using PELDEBEX.ServerCluster.Relation;
using Xunit;

namespace PELDEBEX.ServerCluster.Client.Tests
{
    public class EqualityTests
    {
        /// <summary>
        /// Static readonly members are created once for the class, so every helper call reuses the
        /// same Guids and objects.
        /// </summary>
        private static readonly Guid FirstUser = Guid.NewGuid();
        private static readonly Guid SecondUser = Guid.NewGuid();
        private static readonly Category SharedCategory = new Category { Id = Guid.NewGuid(), Version = 2, Timestamp = new DateTime(2026, 3, 1), IsRemoved = true };
        private static readonly Company SharedCompany = new Company { Id = Guid.NewGuid(), Version = 5, Timestamp = new DateTime(2026, 4, 2) };
        private static readonly Contact SharedContact = new Contact { Id = Guid.NewGuid(), Version = 7, Timestamp = new DateTime(2026, 5, 3) };
        private static readonly Project SharedProject = new Project { Id = Guid.NewGuid(), Version = 9, Timestamp = new DateTime(2026, 6, 4), IsRemoved = true };
        /// <summary>
        /// Written Object.Entity because, inside PELDEBEX.ServerCluster, a bare Entity names the
        /// PELDEBEX.ServerCluster.Entity namespace, and Object names the ServerCluster.Object
        /// namespace rather than System.Object.
        /// </summary>
        private static readonly Object.Entity Owner = new Object.Entity();
        /// <summary>
        /// EntityRelation, ContactOwner, EmailAddress and ProjectProperty declare no Equals, so
        /// they compare by reference. Two objects meant to be equal must reuse these single
        /// instances.
        /// </summary>
        private static readonly EntityRelation Relation = new EntityRelation();
        private static readonly ContactOwner ContactOwner = new ContactOwner();
        private static readonly EmailAddress Email = new EmailAddress();
        private static readonly ProjectProperty FirstProperty = new ProjectProperty();
        private static readonly ProjectProperty SecondProperty = new ProjectProperty();

        private static List<Guid> Users()
        {
            // Returns a new list on each call, so two notices hold separate but equal lists, and
            // reversing one below leaves the other alone.
            return new List<Guid> { FirstUser, SecondUser };
        }

        private static CategoryClientRecord CategoryNotice()
        {
            return new CategoryClientRecord(SharedCategory, CategoryMessageType.AddUsers, Users());
        }

        private static CompanyLong CompanyView()
        {
            // The { ... } initializers call Add on the lists the new view already holds.
            return new CompanyLong { Company = SharedCompany, OwnerEntity = Owner, EmailAddresses = { Email }, SharedToUsers = { FirstUser, SecondUser } };
        }

        private static ProjectLong ProjectView(params Guid[] propertyOrder)
        {
            var view = new ProjectLong { Project = SharedProject, OwnerEntity = Owner, BusinessEntities = { Owner }, SharedToUsers = { FirstUser } };
            view.Properties = new Dictionary<Guid, ProjectProperty>();
            foreach (Guid key in propertyOrder)
            {
                // The key picks FirstProperty or SecondProperty, so each key maps to the same
                // value whatever the order of insertion.
                view.Properties.Add(key, key == FirstUser ? FirstProperty : SecondProperty);
            }
            return view;
        }

        private static void AssertEqualAndHashAlike(object first, object second)
        {
            // NotSame rules out one object passed twice, which would pass every later check by
            // reference alone.
            Assert.NotSame(first, second);
            Assert.True(first.Equals(second));
            Assert.True(second.Equals(first));
            // Equal objects must hash alike, or they would not find each other as dictionary or
            // set keys.
            Assert.Equal(first.GetHashCode(), second.GetHashCode());
        }

        [Fact]
        public void ChangeNoticesCompareAndHashByValue()
        {
            CategoryClientRecord category = CategoryNotice(), otherCategory = CategoryNotice();
            AssertEqualAndHashAlike(category, otherCategory);
            Assert.True(category == otherCategory);
            Assert.False(category != otherCategory);

            var company = new CompanyClientRecord(new CompanyOwner(), CompanyMessageType.AddEntity, Relation);
            // Reuses company's CompanyOwner instance. Two new CompanyOwner objects would compare
            // unequal by reference.
            var otherCompany = new CompanyClientRecord(company.CompanyOwner, CompanyMessageType.AddEntity, Relation);
            AssertEqualAndHashAlike(company, otherCompany);
            Assert.True(company == otherCompany);

            var contact = new ContactClientRecord(ContactOwner, ContactMessageType.Update, FirstUser);
            var otherContact = new ContactClientRecord(ContactOwner, ContactMessageType.Update, FirstUser);
            AssertEqualAndHashAlike(contact, otherContact);
            Assert.True(contact == otherContact);
            Assert.False(contact != otherContact);

            var participants = new List<ProjectParticipant> { new ProjectParticipant() };
            var project = new ProjectClientRecord(SharedProject, ProjectMessageType.AddParticipant, participants);
            // The copied list holds the same items in the same order but is a different list
            // object, so equality has to compare contents.
            var otherProject = new ProjectClientRecord(SharedProject, ProjectMessageType.AddParticipant, new List<ProjectParticipant>(participants));
            AssertEqualAndHashAlike(project, otherProject);
            Assert.True(project == otherProject);
        }

        [Fact]
        public void LongViewsCompareByValueAndReadThroughTheWrappedItem()
        {
            Func<CategoryLong> categoryView = () => new CategoryLong { Category = SharedCategory, OwnerEntity = Owner, BusinessEntities = { Owner }, SharedToUsers = { FirstUser } };
            Func<ContactLong> contactView = () => new ContactLong { Contact = SharedContact, BusinessEntities = new List<Object.Entity> { Owner }, EmailAddresses = { Email }, CompanyName = "Acme" };
            // Each tuple holds a view, a separately built equal view, and the item both of them
            // wrap.
            var views = new (IObjectBase, IObjectBase, IObjectBase)[]
            {
                (categoryView(), categoryView(), SharedCategory),
                (CompanyView(), CompanyView(), SharedCompany),
                (contactView(), contactView(), SharedContact),
                (ProjectView(FirstUser), ProjectView(FirstUser), SharedProject),
            };
            foreach (var (view, otherView, item) in views)
            {
                AssertEqualAndHashAlike(view, otherView);
                Assert.Equal(item.Id, view.Id);
                Assert.Equal(item.Timestamp, view.Timestamp);
                Assert.Equal(item.IsRemoved, view.IsRemoved);
                // After the setters run, the view must still report the wrapped item's Version and
                // Id.
                view.Version = 100;
                view.Id = Guid.NewGuid();
                Assert.Equal(item.Version, view.Version);
                Assert.Equal(item.Id, view.Id);
            }
            Assert.True(CompanyView() == CompanyView());
            Assert.True(contactView() == contactView());

            // Views with nothing wrapped are expected to give Guid.Empty, 0, DateTime.MinValue and
            // false.
            foreach (IObjectBase empty in new IObjectBase[] { new CategoryLong(), new CompanyLong(), new ContactLong(), new ProjectLong() })
            {
                Assert.Equal(Guid.Empty, empty.Id);
                Assert.Equal(0, empty.Version);
                Assert.Equal(DateTime.MinValue, empty.Timestamp);
                Assert.False(empty.IsRemoved);
            }
        }

        [Fact]
        public void OneDifferingMemberOrListItemMakesThemUnequal()
        {
            var failed = CategoryNotice();
            // Only ExceptionMessage differs from a fresh notice, and that alone must make them
            // unequal.
            failed.ExceptionMessage = "Category is locked";
            Assert.False(CategoryNotice().Equals(failed));
            Assert.True(CategoryNotice() != failed);

            var reordered = CategoryNotice();
            // List.Reverse works in place, leaving the same users in the opposite order. Because
            // list equality counts order, this notice must differ.
            reordered.ShareToUsers.Reverse();
            Assert.True(CategoryNotice() != reordered);

            var morePhones = CompanyView();
            // One extra phone number is enough to make the views unequal.
            morePhones.PhoneNumbers.Add(new PhoneNumber());
            Assert.False(CompanyView().Equals(morePhones));
            Assert.True(CompanyView() != morePhones);
        }

        [Fact]
        public void NullOnEitherSide()
        {
            CompanyLong view = CompanyView(), missing = null;
            // A null CompanyLong on either side of == must give false without throwing.
            Assert.False(view == missing);
            Assert.False(missing == view);
            Assert.True(missing == null);
            Assert.False(view.Equals(null));
            Assert.False(CategoryNotice() == null);

            var noUsers = CompanyView();
            // A null list on one side only makes the views unequal. The same list null on both
            // sides counts as equal and must hash alike.
            noUsers.SharedToUsers = null;
            Assert.False(view.Equals(noUsers));
            Assert.False(noUsers.Equals(view));
            var alsoNoUsers = CompanyView();
            alsoNoUsers.SharedToUsers = null;
            AssertEqualAndHashAlike(noUsers, alsoNoUsers);

            var noContact = new ContactLong();
            AssertEqualAndHashAlike(noContact, new ContactLong());
            // An empty view equals another empty view but not one that wraps a contact.
            Assert.False(noContact.Equals(new ContactLong { Contact = SharedContact }));
        }

        [Fact]
        public void DictionaryFilledInAnotherOrderIsEqual()
        {
            // The same two entries are added in opposite orders. The views must be equal and hash
            // alike, so neither test may depend on insertion order.
            ProjectLong view = ProjectView(FirstUser, SecondUser), otherOrder = ProjectView(SecondUser, FirstUser);
            AssertEqualAndHashAlike(view, otherOrder);

            var otherValue = ProjectView(FirstUser, SecondUser);
            // A new ProjectProperty differs by reference from SecondProperty, so one changed value
            // must break equality.
            otherValue.Properties[SecondUser] = new ProjectProperty();
            Assert.False(view.Equals(otherValue));
            // One entry fewer must also make the views unequal.
            Assert.False(view.Equals(ProjectView(FirstUser)));
        }

        [Fact]
        public void ObjectTypedOperatorsCompareByValue()
        {
            // With object as the static type of one operand, a == overload taking only the record
            // type can't apply, and object's own == would compare references. These results need
            // operators that accept object.
            object boxedNotice = CategoryNotice();
            Assert.True(CategoryNotice() == boxedNotice);
            Assert.True(boxedNotice == CategoryNotice());
            Assert.False(CategoryNotice() != boxedNotice);

            object boxedView = CompanyView();
            Assert.True(CompanyView() == boxedView);
            Assert.True(boxedView == CompanyView());
            // Against a plain object of another type, == gives false and != gives true, whichever
            // side it is on.
            Assert.False(CompanyView() == new object());
            Assert.True(new object() != CompanyView());
        }
    }
}
