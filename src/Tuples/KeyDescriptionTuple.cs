/*
 * A keyed list item carrying display text, search text and field metadata, plus two static filters
 * that narrow item lists by a search string. Identity comes from Key and Description only, through
 * Equals, GetHashCode, the operators and MatchItemComparer, while ordering uses Key alone without
 * regard to case. Items marked IsNotFilterable survive every filter.
 */
namespace Talrotro.FunctionBuilder.Common.Tuples
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Talrotro.FunctionBuilder.Common.Enumerations;
    using Talrotro.FunctionBuilder.Common.ExtensionMethods;
    using Talrotro.FunctionBuilder.Common.Interfaces;

    public class KeyDescriptionTuple : IKeyed<string>, IEquatable<KeyDescriptionTuple>, IComparable<KeyDescriptionTuple>
    {
        #region Fields
        /// <summary>
        /// Same identity rule as the instance Equals, but it also requires both items to be of the
        /// same runtime type.
        /// </summary>
        private static readonly IEqualityComparer<KeyDescriptionTuple> MatchItemComparerInstance = new MatchItemEqualityComparer();

        private string _displayName;
        #endregion

        #region details
        /// <summary>
        /// Returns a deferred query, so the filter runs when the result is enumerated; an empty or
        /// null match string returns the input as is. DisplayName is not searched here.
        /// </summary>
        public static IEnumerable<KeyDescriptionTuple> GetMatchingTuples(IEnumerable<KeyDescriptionTuple> tuples, string matchString)
        {
            if (!string.IsNullOrEmpty(matchString))
            {
                tuples = tuples.Where(kdt => kdt.IsNotFilterable ||
                                            kdt.Key.Contains(matchString, StringComparison.InvariantCultureIgnoreCase) ||
                                            (kdt.Description != null && kdt.Description.Contains(matchString, StringComparison.InvariantCultureIgnoreCase)) ||
                                            (kdt.AltValue != null && kdt.AltValue.Contains(matchString, StringComparison.InvariantCultureIgnoreCase)));
            }

            return tuples;
        }

        /// <summary>
        /// Tiered search: keys starting with the text, else display names starting with it, else
        /// the text anywhere in key, display name, description or alternate value; non-filterable
        /// items are always added and the result is sorted by key. Example: for "px", keys PX_LAST
        /// and LAST_PX give only PX_LAST.
        /// </summary>
        public static IEnumerable<KeyDescriptionTuple> GetMatchingTuplesWithKeyStartPreference(IEnumerable<KeyDescriptionTuple> tuples, string matchString)
        {
            if (!string.IsNullOrEmpty(matchString))
            {
                var allTuples = tuples.ToList();

                // Also true for an empty list, so both cases return the items unsorted.
                if (allTuples.All(kdt => kdt.IsNotFilterable))
                {
                    return allTuples;
                }

                var filterableTuples = allTuples.Where(kdt => !kdt.IsNotFilterable).ToList();

                var rv = new List<KeyDescriptionTuple>(filterableTuples.Where(kdt => kdt.Key.StartsWith(matchString, StringComparison.InvariantCultureIgnoreCase)));

                if (rv.Count == 0)
                {
                    // DisplayName falls back to Key, and no key matched in the first tier, so in
                    // practice only items with their own display name can match here.
                    rv.AddRange(filterableTuples.Where(kdt => kdt.DisplayName != null && kdt.DisplayName.StartsWith(matchString, StringComparison.InvariantCultureIgnoreCase)));
                }

                if (rv.Count == 0)
                {
                    rv.AddRange(filterableTuples.Where(kdt => kdt.Key.Contains(matchString, StringComparison.InvariantCultureIgnoreCase) ||
                                                              (kdt.DisplayName != null && kdt.DisplayName.Contains(matchString, StringComparison.InvariantCultureIgnoreCase)) ||
                                                              (kdt.Description != null && kdt.Description.Contains(matchString, StringComparison.InvariantCultureIgnoreCase)) ||
                                                              (kdt.AltValue != null && kdt.AltValue.Contains(matchString, StringComparison.InvariantCultureIgnoreCase))));
                }

                // Non-filterable items are added whatever the tiers found, so the result is never
                // empty unless the input had none of them and nothing matched.
                rv.AddRange(allTuples.Where(kdt => kdt.IsNotFilterable));

                // Sorting by key mixes non-filterable items in among the matches instead of
                // leaving them last; List.Sort is not stable, so items with the same key may
                // change order.
                rv.Sort();

                return rv.AsEnumerable();
            }

            return tuples;
        }

        public static IEqualityComparer<KeyDescriptionTuple> MatchItemComparer
        {
            get { return MatchItemComparerInstance; }
        }
        #endregion

        public string Key { get; set; }

        public string DisplayName
        {
            set { _displayName = value; }
            // Setting null restores the fallback to Key.
            get { return _displayName ?? Key; }
        }

        public string Description { get; set; }

        public string Category { get; set; }

        public string Header { get; set; }

        public string ExtendedDescription { get; set; }

        public bool DoShowExtendedDescription { get; set; }

        public string AltValue { get; set; }

        /// <summary>
        /// Starts empty so IsRealtime is false rather than failing before DataSources is set.
        /// </summary>
        private BbApiDataSource[] _dataSources = new BbApiDataSource[0];

        public bool IsRealtime
        {
            get
            {
                return DataSources.Any(ds => ds == BbApiDataSource.Realtime);
            }
        }

        public bool IsOverride { get; set; }
        public bool CanHaveOverrides { get; set; }
        public FieldDataTypeEnum FieldDataType { get; set; }

        public KeyDescriptionActionEnum Action { get; set; }

        public bool IsNotFilterable { get; set; }

        public bool IsValueLiteral { get; set; }

        public bool IsDefaultValue { get; set; }

        public bool IsExactMatch { get; set; }

        public IEnumerable<BbApiDataSource> DataSources
        {
            get { return _dataSources.AsEnumerable(); }
            // Copies the sequence into an array, so later changes to the caller's collection are
            // not seen; a null value throws.
            set { _dataSources = value.ToArray(); }
        }

        public string BbHelpId { get; set; }

        public Dictionary<FunctionFlavorEnum, string> BbHelpIds { get; set; }

        public string BbHelpTooltip { get; set; }

        public int Id { get; set; }

        public BqlFieldDataTypeEnum BqlFieldDataType { get; set; }

        public bool Equals(KeyDescriptionTuple other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Ordinal, case-sensitive comparison; every other property is ignored, so items
            // differing only in DisplayName or metadata are equal.
            return string.Equals(Key, other.Key)
                    && string.Equals(Description, other.Description);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((KeyDescriptionTuple)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Built from the same two properties as Equals so equal items hash alike;
                // unchecked lets the multiply wrap.
                return ((Key != null ? Key.GetHashCode() : 0) * 397) ^ (Description != null ? Description.GetHashCode() : 0);
            }
        }

        public static bool operator ==(KeyDescriptionTuple left, KeyDescriptionTuple right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(KeyDescriptionTuple left, KeyDescriptionTuple right)
        {
            return !Equals(left, right);
        }

        #region Comparer
        /// <summary>
        /// Compares keys only and ignores case, so items that sort as equal can still be unequal by
        /// Equals.
        /// </summary>
        public int CompareTo(KeyDescriptionTuple other)
        {
            return string.Compare(Key, other.Key, StringComparison.InvariantCultureIgnoreCase);
        }
        #endregion

        #region IEqualityComparer
        private sealed class MatchItemEqualityComparer : IEqualityComparer<KeyDescriptionTuple>
        {
            public bool Equals(KeyDescriptionTuple x, KeyDescriptionTuple y)
            {
                if (ReferenceEquals(x, y))
                {
                    return true;
                }

                if (ReferenceEquals(x, null))
                {
                    return false;
                }

                if (ReferenceEquals(y, null))
                {
                    return false;
                }

                if (x.GetType() != y.GetType())
                {
                    return false;
                }

                return string.Equals(x.Key, y.Key) && string.Equals(x.Description, y.Description);
            }

            public int GetHashCode(KeyDescriptionTuple obj)
            {
                unchecked
                {
                    return ((obj.Key != null ? obj.Key.GetHashCode() : 0) * 397) ^ (obj.Description != null ? obj.Description.GetHashCode() : 0);
                }
            }
        }
        #endregion
    }
}
