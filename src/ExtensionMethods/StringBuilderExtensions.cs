/*
 * Appends each item of a sequence to a StringBuilder through a writer the caller supplies, with an
 * optional delimiter between items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Talrotro.FunctionBuilder.Common.ExtensionMethods
{
    public static class StringBuilderExtensions
    {
        public static void AppendItems<T>(this StringBuilder b, IEnumerable<T> items, Action<StringBuilder, T> itemApppender)
        {
            items.ToList().ForEach(item => itemApppender(b, item));
        }

        public static void AppendItemsDelimited<T>(this StringBuilder b, IEnumerable<T> items, string delimiter, Action<StringBuilder, T> itemApppender)
        {
            bool isFirstLine = true;

            foreach (var item in items.ToList())
            {
                // The delimiter goes before every item but the first, so [1, 2, 3] with ", " gives
                // "1, 2, 3"; an empty sequence appends nothing.
                if (isFirstLine)
                    isFirstLine = false;
                else
                    b.Append(delimiter);

                itemApppender(b, item);
            }
        }
    }
}
