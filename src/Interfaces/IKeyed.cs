/*
 * Exposes a settable key, a reference type that is both comparable and equatable with itself.
 */
using System;

namespace Talrotro.FunctionBuilder.Common.Interfaces {
	public interface IKeyed<TKey> where TKey : class, IComparable<TKey>, IEquatable<TKey> {
		TKey Key { get; set; }
	}
}
