using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaviNia.XTime.AIStudy.Helper
{
    /// <summary>
    /// Treats each list as a set, so duplicates are ignored once counts match: [a,a,b] equals
    /// [a,b,b].
    /// </summary>
    public class ListGuidComparer : IEqualityComparer<List<Guid>>
    {
        public bool Equals(List<Guid> x, List<Guid> y)
        {
            // Null is never equal to anything, not even another null.
            if (x == null || y == null)
                return false;

            if (x.Count != y.Count)
                return false;

            // Compare contents using HashSet for O(1) lookups
            var hashSet = new HashSet<Guid>(x);
            return hashSet.SetEquals(y);
        }

        /// <summary>
        /// Distinct elements are sorted before hashing so lists that Equals calls equal, such as
        /// [a,a,b] and [a,b,b], hash alike.
        /// </summary>
        public int GetHashCode(List<Guid> obj)
        {
            if (obj == null)
                return 0;

            // Combine hash codes of the distinct elements
            int hash = 17;
            foreach (var guid in obj.Distinct().OrderBy(g => g))
            {
                hash = hash * 23 + guid.GetHashCode();
            }
            return hash;
        }
    }

    /// <summary>
    /// Comparisons of lists of identifier lists, each with its own rule for outer order, inner
    /// order and counts. Two nulls count as equal; one null does not.
    /// </summary>
    public static class ListComparisonHelper
    {
        // Check if two lists are equivalent (unordered, ignoring order)
        public static bool AreEquivalent(List<List<Guid>> list1, List<List<Guid>> list2)
        {
            // Handle null cases
            if (list1 == null && list2 == null) return true;
            // Sort and SequenceEqual below would throw on null, so this check must come first.
            if (list1 == null || list2 == null) return false;
            // Equal outer counts are needed because normalized strings are matched one to one.
            if (list1.Count != list2.Count) return false;
            if (list1.Count == 0 && list2.Count == 0) return true;

            // Normalize and sort for comparison
            var normalized1 = NormalizeList(list1);
            var normalized2 = NormalizeList(list2);

            // Sorting the normalized strings removes outer order; inner order was already removed
            // inside NormalizeList. Duplicates are kept, so [[a],[a],[b]] differs from
            // [[a],[b],[b]].
            normalized1.Sort();
            normalized2.Sort();

            return normalized1.SequenceEqual(normalized2);
        }

        // Check if two lists are the same in order (inner lists compared as sets)
        public static bool AreSameInOrder(List<List<Guid>> list1, List<List<Guid>> list2)
        {
            if (list1 == null && list2 == null) return true;
            if (list1 == null || list2 == null) return false;
            // Position i of one list is paired with position i of the other, so the lengths must
            // match.
            if (list1.Count != list2.Count) return false;
            if (list1.Count == 0 && list2.Count == 0) return true;

            for (int i = 0; i < list1.Count; i++)
            {
                var inner1 = list1[i];
                var inner2 = list2[i];

                // Handle null inner lists
                if (inner1 == null && inner2 == null) continue;
                // A null inner list only matches a null at the same position.
                if (inner1 == null || inner2 == null) return false;

                // Check if inner lists contain the same Guids (order doesn't matter for inner lists)
                if (!AreGuidSetsEqual(inner1, inner2))
                {
                    return false;
                }
            }

            return true;
        }

        // Check if two lists hold the same inner lists (outer order ignored, inner order maintained)
        public static bool AreSameWithInnerOrder(List<List<Guid>> list1, List<List<Guid>> list2)
        {
            if (list1 == null && list2 == null) return true;
            if (list1 == null || list2 == null) return false;
            if (list1.Count != list2.Count) return false;
            if (list1.Count == 0 && list2.Count == 0) return true;
            // A dictionary takes no null key, so null inner lists are counted apart.
            if (list1.Count(inner => inner == null) != list2.Count(inner => inner == null)) return false;

            // Inner lists are keys compared element by element, so [a,b] and [b,a] are different
            // keys.
            var comparer = new ListGuidOrderedComparer(); // Use the ordered comparer

            var dict1 = new Dictionary<List<Guid>, int>(comparer);
            var dict2 = new Dictionary<List<Guid>, int>(comparer);

            // Counts each inner list so repeats must occur as often on both sides: [[a],[a]] does
            // not match [[a],[b]].
            foreach (var item in list1.Where(inner => inner != null))
            {
                if (dict1.ContainsKey(item))
                    dict1[item]++;
                else
                    dict1[item] = 1;
            }

            foreach (var item in list2.Where(inner => inner != null))
            {
                if (dict2.ContainsKey(item))
                    dict2[item]++;
                else
                    dict2[item] = 1;
            }

            // Equal key counts plus the per-key check below make the two tallies identical.
            if (dict1.Count != dict2.Count) return false;

            foreach (var kvp in dict1)
            {
                if (!dict2.TryGetValue(kvp.Key, out int value) || value != kvp.Value)
                {
                    return false;
                }
            }

            return true;
        }

        // Strict equality check (references must be same or deeply equal)
        public static bool AreIdentical(List<List<Guid>> list1, List<List<Guid>> list2)
        {
            // Covers two nulls and the same instance without a walk.
            if (ReferenceEquals(list1, list2)) return true;
            if (list1 == null || list2 == null) return false;
            if (list1.Count != list2.Count) return false;

            for (int i = 0; i < list1.Count; i++)
            {
                var inner1 = list1[i];
                var inner2 = list2[i];

                // Two null inner lists at one position count as equal here.
                if (ReferenceEquals(inner1, inner2)) continue;

                if (inner1 == null || inner2 == null) return false;
                if (inner1.Count != inner2.Count) return false;

                for (int j = 0; j < inner1.Count; j++)
                {
                    // Inner order and duplicates both matter: [a,b] differs from [b,a].
                    if (!inner1[j].Equals(inner2[j])) return false;
                }
            }

            return true;
        }

        // Helper method to compare Guid sets (unordered comparison)
        private static bool AreGuidSetsEqual(List<Guid> list1, List<Guid> list2)
        {
            // Count is checked before building sets, so [a,a,b] and [a,b] differ, yet [a,a,b] and
            // [a,b,b] pass as equal sets.
            if (list1.Count != list2.Count) return false;

            var set1 = new HashSet<Guid>(list1);
            var set2 = new HashSet<Guid>(list2);

            return set1.SetEquals(set2);
        }

        // Compare as multisets of inner multisets (order ignored, counts matter)
        public static bool AreEquivalentWithCounts(List<List<Guid>> list1, List<List<Guid>> list2)
        {
            if (ReferenceEquals(list1, list2)) return true;
            if (list1 == null || list2 == null) return false;
            if (list1.Count != list2.Count) return false;
            if (list1.Count == 0 && list2.Count == 0) return true;
            // A dictionary takes no null key, so null inner lists are counted apart; an empty
            // inner list is not null.
            if (list1.Count(inner => inner == null) != list2.Count(inner => inner == null)) return false;

            // Each inner list becomes a Guid-to-count map, so [a,a,b] and [a,b,a] match but
            // [a,b,b] does not.
            var comparer = new ListGuidOrderedComparer.MultisetComparer();

            // Count occurrences of each list (using multiset comparison for inner lists)
            var counts1 = new Dictionary<Dictionary<Guid, int>, int>(comparer);
            var counts2 = new Dictionary<Dictionary<Guid, int>, int>(comparer);

            foreach (var list in list1.Where(inner => inner != null))
            {
                var multiset = CreateMultiset(list);
                if (counts1.ContainsKey(multiset))
                    counts1[multiset]++;
                else
                    counts1[multiset] = 1;
            }

            foreach (var list in list2.Where(inner => inner != null))
            {
                var multiset = CreateMultiset(list);
                if (counts2.ContainsKey(multiset))
                    counts2[multiset]++;
                else
                    counts2[multiset] = 1;
            }

            // Check dictionaries have same counts
            if (counts1.Count != counts2.Count) return false;

            foreach (var kvp in counts1)
            {
                if (!counts2.TryGetValue(kvp.Key, out int value) || value != kvp.Value)
                {
                    return false;
                }
            }

            return true;
        }

        // Compare lists position by position where only the inner list counts matter
        public static bool AreSameByCount(List<List<Guid>> list1, List<List<Guid>> list2)
        {
            // Identifier values are never compared: [[a,b]] equals [[c,d]] because both inner
            // lists hold two items.
            if (ReferenceEquals(list1, list2)) return true;
            if (list1 == null || list2 == null) return false;
            if (list1.Count != list2.Count) return false;

            for (int i = 0; i < list1.Count; i++)
            {
                var inner1 = list1[i];
                var inner2 = list2[i];

                // Two null inner lists at one position count as equal.
                if (ReferenceEquals(inner1, inner2)) continue;

                if (inner1 == null || inner2 == null) return false;
                if (inner1.Count != inner2.Count) return false;
            }

            return true;
        }

        // Helper method to create a dictionary of Guid counts (multiset)
        private static Dictionary<Guid, int> CreateMultiset(List<Guid> list)
        {
            // Maps each Guid to how often it occurs: [a,b,a] gives {a:2, b:1}.
            var multiset = new Dictionary<Guid, int>();
            foreach (var guid in list)
            {
                if (multiset.ContainsKey(guid))
                    multiset[guid]++;
                else
                    multiset[guid] = 1;
            }
            return multiset;
        }

        // Helper method to normalize list for comparison (sort inner lists)
        private static List<string> NormalizeList(List<List<Guid>> list)
        {
            var normalized = new List<string>();
            foreach (var innerList in list)
            {
                // A null inner list becomes "null", which no joined Guid string can equal, and an
                // empty inner list becomes "".
                if (innerList == null)
                {
                    normalized.Add("null");
                }
                else
                {
                    // Sort inner list and create a string representation
                    var sortedInner = innerList.OrderBy(g => g).ToList();
                    // Guid strings have a fixed length with no commas, so the joined text matches
                    // only when the sorted Guids are the same.
                    string innerStr = string.Join(",", sortedInner.Select(g => g.ToString()));
                    normalized.Add(innerStr);
                }
            }
            return normalized;
        }
    }

    // Comparer that considers element order
    public class ListGuidOrderedComparer : IEqualityComparer<List<Guid>>
    {
        /// <summary>
        /// Inner order and duplicates both matter, unlike ListGuidComparer.
        /// </summary>
        public bool Equals(List<Guid> x, List<Guid> y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (x == null || y == null) return false;

            if (x.Count != y.Count) return false;

            // Element order matters
            return x.SequenceEqual(y);
        }

        /// <summary>
        /// The hash is order-sensitive to match Equals; int overflow only wraps, as the project is
        /// not compiled checked.
        /// </summary>
        public int GetHashCode(List<Guid> obj)
        {
            if (obj == null) return 0;

            int hash = 17;
            foreach (var guid in obj)
            {
                hash = hash * 23 + guid.GetHashCode();
            }
            return hash;
        }

        // Comparer for multisets (counts matter, order doesn't)
        public class MultisetComparer : IEqualityComparer<Dictionary<Guid, int>>
        {
            /// <summary>
            /// Two maps are equal only when every Guid has the same count in both.
            /// </summary>
            public bool Equals(Dictionary<Guid, int> x, Dictionary<Guid, int> y)
            {
                if (ReferenceEquals(x, y)) return true;
                if (x == null || y == null) return false;

                if (x.Count != y.Count) return false;

                foreach (var kvp in x)
                {
                    if (!y.TryGetValue(kvp.Key, out int value) || value != kvp.Value)
                    {
                        return false;
                    }
                }

                return true;
            }

            public int GetHashCode(Dictionary<Guid, int> obj)
            {
                if (obj == null) return 0;

                int hash = 17;
                // Keys are sorted because dictionary order is not fixed; equal maps must produce
                // the same hash.
                foreach (var kvp in obj.OrderBy(k => k.Key))
                {
                    hash = hash * 23 + kvp.Key.GetHashCode();
                    hash = hash * 23 + kvp.Value.GetHashCode();
                }
                return hash;
            }
        }
    }
}
