/*
 * Checks KeyDescriptionTuple filtering, ordering and equality against four fixed tuples: one
 * matched only through AltValue, one only through DisplayName, and A_MORE, which is marked
 * IsNotFilterable. The expected results show that A_MORE is returned for every search text. They
 * also show that the key-start search falls back to wider matching when its first tier finds
 * nothing.
 */
namespace Talrotro.FunctionBuilder.Common.Tests
{
    using System.Linq;
    using Talrotro.FunctionBuilder.Common.Enumerations;
    using Talrotro.FunctionBuilder.Common.Tuples;
    using Xunit;

    public class KeyDescriptionTupleTests
    {
        private static readonly KeyDescriptionTuple[] Tuples =
        {
            new KeyDescriptionTuple { Key = "PX_LAST", Description = "Last Price" },
            new KeyDescriptionTuple { Key = "VOLUME", Description = "Volume", AltValue = "PX_VOLUME" },
            new KeyDescriptionTuple { Key = "A_MORE", Description = "More...", IsNotFilterable = true },
            new KeyDescriptionTuple { Key = "NAME", DisplayName = "Px Name", Description = "Name" },
        };

        private static string[] Keys(System.Collections.Generic.IEnumerable<KeyDescriptionTuple> tuples)
        {
            return tuples.Select(t => t.Key).ToArray();
        }

        [Fact]
        public void GetMatchingTuples_KeepsContainsMatchesAndUnfilterable()
        {
            // "px_" matches PX_LAST by key regardless of case and VOLUME through its AltValue
            // "PX_VOLUME". A_MORE is kept only because it cannot be filtered, and NAME drops out
            // because "Px Name" has a space, not an underscore.
            Assert.Equal(new[] { "PX_LAST", "VOLUME", "A_MORE" }, Keys(KeyDescriptionTuple.GetMatchingTuples(Tuples, "px_")));
            // "name" matches NAME; A_MORE is again kept, and the results stay in array order.
            Assert.Equal(new[] { "A_MORE", "NAME" }, Keys(KeyDescriptionTuple.GetMatchingTuples(Tuples, "name")));
            // Empty search text returns the same array instance, not a filtered copy.
            Assert.Same(Tuples, KeyDescriptionTuple.GetMatchingTuples(Tuples, string.Empty));
        }

        [Fact]
        public void GetMatchingTuplesWithKeyStartPreference_UsesFirstTierThatMatches()
        {
            // For "px" only keys that start with the text are kept, so VOLUME and NAME are left
            // out even though their AltValue and DisplayName start with "px". A_MORE is listed
            // ahead of PX_LAST although it comes later in the array.
            Assert.Equal(new[] { "A_MORE", "PX_LAST" }, Keys(KeyDescriptionTuple.GetMatchingTuplesWithKeyStartPreference(Tuples, "px")));
            // No key starts with "px n", so a later tier is used, and it finds NAME through its
            // display name "Px Name".
            Assert.Equal(new[] { "A_MORE", "NAME" }, Keys(KeyDescriptionTuple.GetMatchingTuplesWithKeyStartPreference(Tuples, "px n")));
            // No key starts with "_", so the search falls to substring matching: PX_LAST by key
            // and VOLUME through "PX_VOLUME".
            Assert.Equal(new[] { "A_MORE", "PX_LAST", "VOLUME" }, Keys(KeyDescriptionTuple.GetMatchingTuplesWithKeyStartPreference(Tuples, "_")));
            // With only the unfilterable tuple and no match at all, that tuple is still returned.
            Assert.Equal(new[] { "A_MORE" }, Keys(KeyDescriptionTuple.GetMatchingTuplesWithKeyStartPreference(Tuples.Skip(2).Take(1), "zz")));
        }

        [Fact]
        public void Equality_UsesKeyAndDescription_OrderUsesKey()
        {
            var a = new KeyDescriptionTuple { Key = "PX_LAST", Description = "Last Price", Category = "Price" };
            var b = new KeyDescriptionTuple { Key = "PX_LAST", Description = "Last Price" };

            // Equality ignores Category, and the match comparer's hash equals the tuple's own
            // GetHashCode, so both can be used together in hashed collections.
            Assert.True(a == b);
            Assert.True(KeyDescriptionTuple.MatchItemComparer.Equals(a, b));
            Assert.Equal(KeyDescriptionTuple.MatchItemComparer.GetHashCode(a), b.GetHashCode());
            // Equality compares keys with case, while CompareTo orders keys without case, so
            // "px_last" compares as 0 but is not equal.
            Assert.NotEqual(a, new KeyDescriptionTuple { Key = "px_last", Description = "Last Price" });
            Assert.Equal(0, a.CompareTo(new KeyDescriptionTuple { Key = "px_last" }));
            Assert.True(a.CompareTo(new KeyDescriptionTuple { Key = "VOLUME" }) < 0);

            // IsRealtime turns true once DataSources includes Realtime.
            Assert.False(a.IsRealtime);
            a.DataSources = new[] { BbApiDataSource.History, BbApiDataSource.Realtime };
            Assert.True(a.IsRealtime);
        }
    }
}
