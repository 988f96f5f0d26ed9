/*
 * Search contract that takes a search string and a maxNumber count and returns key/description
 * entries, either directly or as a Task. The settings dictionary is optional and defaults to null.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Talrotro.FunctionBuilder.Common.Tuples;

namespace Talrotro.FunctionBuilder.Common.Interfaces {
	public interface ISearchService{
		IEnumerable<KeyDescriptionTuple> GetMatchingEntries(string searchString, int maxNumber, Dictionary<string, object> settings = null);
		Task<IEnumerable<KeyDescriptionTuple>> GetMatchingEntriesAsync(string searchString, int maxNumber, Dictionary<string, object> settings = null);
	}
}
