/*
 * Try-pattern cache lookup that returns whether the override id was found and fills kdt.
 */
using Talrotro.FunctionBuilder.Common.Tuples;

namespace Talrotro.FunctionBuilder.Common.Interfaces {
	public interface IOverrideCacheService {
 		bool TryGetOverrideFromCache(string overrideId, out KeyDescriptionTuple kdt);
	}
}
