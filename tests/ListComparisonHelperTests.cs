/*
 * Checks six rules for comparing lists of Guid lists, and three equality comparers, on fixed
 * patterns of A, B and C. A rule is applied to two outer lists whose inner lists may repeat items,
 * be empty or be null. Each test pins down which differences a rule ignores: outer order, inner
 * order, inner repeats, or values beyond counts. Lists and L only build the lists from their
 * arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaviNia.XTime.AIStudy.Helper;
using Xunit;

namespace QuaviNia.XTime.AIStudy
{
    public class ListComparisonHelperTests
    {
        /// <summary>
        /// These are created once for the class and are distinct in practice, so each pattern is
        /// told apart by identity alone.
        /// </summary>
        private static readonly Guid A = Guid.NewGuid();
        private static readonly Guid B = Guid.NewGuid();
        private static readonly Guid C = Guid.NewGuid();

        private static List<List<Guid>> Lists(params List<Guid>[] inner) => inner.ToList();

        private static List<Guid> L(params Guid[] guids) => guids.ToList();

        [Fact]
        public void Every_rule_takes_two_nulls_as_equal_and_rejects_one_null_or_other_outer_counts()
        {
            var rules = new Func<List<List<Guid>>, List<List<Guid>>, bool>[]
            {
                ListComparisonHelper.AreEquivalent, ListComparisonHelper.AreSameInOrder,
                ListComparisonHelper.AreSameWithInnerOrder, ListComparisonHelper.AreIdentical,
                ListComparisonHelper.AreEquivalentWithCounts, ListComparisonHelper.AreSameByCount
            };

            Assert.All(rules, rule =>
            {
                Assert.True(rule(null, null));
                Assert.False(rule(Lists(L(A)), null));
                Assert.False(rule(null, Lists(L(A))));
                // An outer count of one against two is rejected before any inner list is looked
                // at.
                Assert.False(rule(Lists(L(A)), Lists(L(A), L(A))));
                // Two empty outer lists are equal under every rule.
                Assert.True(rule(Lists(), Lists()));
            });
        }

        [Fact]
        public void AreEquivalent_ignores_outer_and_inner_order_but_not_inner_duplicates()
        {
            // The order of A and B inside a list, and the position of the null inner list, are
            // both ignored; null is matched to null.
            Assert.True(ListComparisonHelper.AreEquivalent(Lists(L(A, B), L(C), null), Lists(null, L(C), L(B, A))));
            // A,A,B and A,B,B hold the same set with the same length, yet they differ, so repeat
            // counts matter here.
            Assert.False(ListComparisonHelper.AreEquivalent(Lists(L(A, A, B)), Lists(L(A, B, B))));
            // A null inner list and an empty one are not treated as equal.
            Assert.False(ListComparisonHelper.AreEquivalent(Lists((List<Guid>)null), Lists(L())));
        }

        [Fact]
        public void AreSameInOrder_compares_inner_lists_as_sets_position_by_position()
        {
            // A,A,B against A,B,B passes because both hold the set {A,B} with length 3, while 522
            // fails A,A,B against A,B on length.
            Assert.True(ListComparisonHelper.AreSameInOrder(Lists(L(A, A, B), null), Lists(L(A, B, B), null)));
            // Inner lists are paired by position, so swapping them fails.
            Assert.False(ListComparisonHelper.AreSameInOrder(Lists(L(A), L(C)), Lists(L(C), L(A))));
            Assert.False(ListComparisonHelper.AreSameInOrder(Lists(L(A, A, B)), Lists(L(A, B))));
            Assert.False(ListComparisonHelper.AreSameInOrder(Lists(L(A), null), Lists(L(A), L())));
        }

        [Fact]
        public void AreSameWithInnerOrder_ignores_outer_order_but_keeps_inner_order_and_repeats()
        {
            Assert.True(ListComparisonHelper.AreSameWithInnerOrder(Lists(L(A, B), L(C)), Lists(L(C), L(A, B))));
            Assert.False(ListComparisonHelper.AreSameWithInnerOrder(Lists(L(A, B)), Lists(L(B, A))));
            // Outer lists are matched as multisets: {A},{A} cannot pair with {A},{B}.
            Assert.False(ListComparisonHelper.AreSameWithInnerOrder(Lists(L(A), L(A)), Lists(L(A), L(B))));
            Assert.True(ListComparisonHelper.AreSameWithInnerOrder(Lists(null, L(A)), Lists(L(A), null)));
            // The null list may move, but it cannot match an empty list.
            Assert.False(ListComparisonHelper.AreSameWithInnerOrder(Lists(null, L(A)), Lists(L(), L(A))));
        }

        [Fact]
        public void AreIdentical_needs_the_same_order_outside_and_inside()
        {
            Assert.True(ListComparisonHelper.AreIdentical(Lists(L(A, B), null), Lists(L(A, B), null)));
            // Swapping the outer lists fails here, unlike under AreSameWithInnerOrder.
            Assert.False(ListComparisonHelper.AreIdentical(Lists(L(A), L(B)), Lists(L(B), L(A))));
            Assert.False(ListComparisonHelper.AreIdentical(Lists(L(A, B)), Lists(L(B, A))));
            Assert.False(ListComparisonHelper.AreIdentical(Lists(L(A)), Lists((List<Guid>)null)));
        }

        [Fact]
        public void AreEquivalentWithCounts_compares_multisets_of_inner_multisets()
        {
            // Inner lists compare as multisets: A,A,B equals B,A,A, and the outer lists match in
            // any order.
            Assert.True(ListComparisonHelper.AreEquivalentWithCounts(
                Lists(L(A, A, B), L(C)), Lists(L(C), L(B, A, A))));
            Assert.False(ListComparisonHelper.AreEquivalentWithCounts(Lists(L(A, A, B)), Lists(L(A, B, B))));
            Assert.False(ListComparisonHelper.AreEquivalentWithCounts(Lists(L(A), L(A)), Lists(L(A), L(B))));
            Assert.True(ListComparisonHelper.AreEquivalentWithCounts(Lists(null, L(A)), Lists(L(A), null)));
            Assert.False(ListComparisonHelper.AreEquivalentWithCounts(Lists(null, L(A)), Lists(L(), L(A))));
        }

        [Fact]
        public void AreSameByCount_compares_only_inner_counts_position_by_position()
        {
            // Only lengths are compared: A,B and C,C both have 2.
            Assert.True(ListComparisonHelper.AreSameByCount(Lists(L(A, B), null), Lists(L(C, C), null)));
            // Lengths 1,2 against 2,1 fail, so position still matters.
            Assert.False(ListComparisonHelper.AreSameByCount(Lists(L(A), L(B, C)), Lists(L(B, C), L(A))));
            // A null inner list is not taken as count 0.
            Assert.False(ListComparisonHelper.AreSameByCount(Lists((List<Guid>)null), Lists(L())));
        }

        [Fact]
        public void Comparers_keep_equal_lists_as_one_key_of_a_hashed_collection()
        {
            // Distinct hashes its items, so lists that compare equal must also hash equal to fall
            // together. The result 2 fits a same-set, same-length rule: the three length-3 lists
            // collapse, and A,B stays apart.
            var asSets = new[] { L(A, A, B), L(A, B, B), L(B, A, A), L(A, B) }.Distinct(new ListGuidComparer());
            Assert.Equal(2, asSets.Count());

            // Add returns false for the repeated A,B without throwing, and B,A counts as a
            // separate list.
            var inOrder = new HashSet<List<Guid>>(new ListGuidOrderedComparer()) { L(A, B), L(B, A), L(A, B) };
            Assert.Equal(2, inOrder.Count);

            // Dictionaries with the same counts are equal whatever their insertion order, while
            // A=1,B=2 stays distinct, which gives 2.
            var multisets = new HashSet<Dictionary<Guid, int>>(new ListGuidOrderedComparer.MultisetComparer())
            {
                new Dictionary<Guid, int> { [A] = 2, [B] = 1 },
                new Dictionary<Guid, int> { [B] = 1, [A] = 2 },
                new Dictionary<Guid, int> { [A] = 1, [B] = 2 }
            };
            Assert.Equal(2, multisets.Count);
        }
    }
}
