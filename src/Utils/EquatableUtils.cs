using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace PELDEBEX.Utils.Common
{
    /// <summary>
    /// Value equality and hashing for the members of contract classes: null equals only null,
    /// lists compare and hash by content in order, dictionaries by entries in any order.
    /// </summary>
    public static class EquatableUtils
    {
        public static bool IsObjectEqual(object a, object b)
        {
            return Equals(a, b);
        }

        /// <summary>
        /// Equal when both are null, or when both hold equal items in the same order.
        /// </summary>
        public static bool IsListEqual(IEnumerable a, IEnumerable b)
        {
            if (a == null || b == null)
            {
                return a == b;
            }
            return a.Cast<object>().SequenceEqual(b.Cast<object>());
        }

        /// <summary>
        /// Equal when both are null, or when both have the same keys with equal values.
        /// </summary>
        public static bool IsDictionaryEqual<TKey, TValue>(IDictionary<TKey, TValue> a, IDictionary<TKey, TValue> b)
        {
            if (a == null || b == null)
            {
                return a == b;
            }
            if (a.Count != b.Count)
            {
                return false;
            }
            foreach (var entry in a)
            {
                if (!b.TryGetValue(entry.Key, out TValue value) || !Equals(entry.Value, value))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Compares two lists by content, and any other two values, strings among them, with
        /// Equals.
        /// </summary>
        public static bool EqualTo(object a, object b)
        {
            if (a is IEnumerable first && b is IEnumerable second && !(a is string))
            {
                return IsListEqual(first, second);
            }
            return IsObjectEqual(a, b);
        }

        /// <summary>
        /// 0 for null; a list hashes by content, so that lists IsListEqual finds equal hash alike.
        /// </summary>
        public static int GetObjectHashCode(object o)
        {
            if (o is IEnumerable list && !(o is string))
            {
                return GetListHashCode(list);
            }
            return o == null ? 0 : o.GetHashCode();
        }

        /// <summary>
        /// Folds the hash of o into seed: (seed * 397) ^ hash.
        /// </summary>
        public static int GetObjectHashCode(object o, int seed)
        {
            unchecked
            {
                return (seed * 397) ^ GetObjectHashCode(o);
            }
        }

        /// <summary>
        /// Folds the item hashes in order; a null list hashes as 0.
        /// </summary>
        public static int GetListHashCode(IEnumerable list)
        {
            int result = 0;
            if (list != null)
            {
                foreach (object item in list)
                {
                    result = GetObjectHashCode(item, result);
                }
            }
            return result;
        }

        /// <summary>
        /// Sums the hashes of the entries, so the order they were added in does not count.
        /// </summary>
        public static int GetDictionaryHashCode<TKey, TValue>(IDictionary<TKey, TValue> dictionary)
        {
            int result = 0;
            if (dictionary != null)
            {
                foreach (var entry in dictionary)
                {
                    unchecked
                    {
                        result += GetObjectHashCode(entry.Value, GetObjectHashCode(entry.Key));
                    }
                }
            }
            return result;
        }
    }
}
