using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Talrotro.FunctionBuilder.Common.ExtensionMethods
{
    public static class ObservableCollectionExtensions
    {
        /// <summary>
        /// Safer way to get an IEnumerable for an ObservableCollection by making a copy
        /// instead of creating an enumerator referencing the same collection.
        /// </summary>
        public static IEnumerable<T> AsEnumerable<T>(this ObservableCollection<T> observableCollection)
        {
            // The copy is a snapshot, so later adds and removes are not seen and cannot break an
            // ongoing enumeration.
            return new List<T>(observableCollection).AsEnumerable();
        }
    }
}
