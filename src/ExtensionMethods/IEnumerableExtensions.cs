/*
 * Neighbour lookups and indexed iteration over any sequence. Each method first copies the sequence
 * into a list, so the source is enumerated once and the action can change it without breaking the
 * loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrotro.FunctionBuilder.Common.ExtensionMethods
{
    public static class IEnumerableExtensions
    {
        public static T PrecedingItem<T>(this IEnumerable<T> enumerable, T element)
        {
            return enumerable.PrecedingItem(element, default);
        }

        public static T PrecedingItem<T>(this IEnumerable<T> enumerable, T element, T defaultElement)
        {
            var enumerableList = enumerable.ToList();

            // IndexOf uses default equality and finds the first match, so with duplicates it
            // returns the neighbour of the first copy; for [a, b, c], b gives a, while a or a
            // missing element gives the default.
            int elementIndex = enumerableList.IndexOf(element);

            return elementIndex <= 0 ? defaultElement : enumerableList.ElementAt(elementIndex - 1);
        }

        public static T FollowingItem<T>(this IEnumerable<T> enumerable, T element)
        {
            return enumerable.FollowingItem(element, default);
        }

        public static T FollowingItem<T>(this IEnumerable<T> enumerable, T element, T defaultElement)
        {
            var enumerableList = enumerable.ToList();

            int elementIndex = enumerableList.IndexOf(element);

            // The default is returned for the last item and for an absent one (index -1).
            return elementIndex < 0 || elementIndex >= enumerableList.Count - 1 ? defaultElement : enumerableList.ElementAt(elementIndex + 1);
        }

        public static void ForEach<T>(this IEnumerable<T> enumerable, Action<T> action)
        {
            enumerable.ToList().ForEach(action);
        }

        public static void ForEach<T>(this IEnumerable<T> enumerable, Action<T, int> action)
        {
            var enumerableList = enumerable.ToList();

            int index = 0;

            // The captured counter starts at 0 and rises by one per call, so it gives each item's
            // list position.
            enumerableList.ForEach(o => action(o, index++));
        }
    }
}
