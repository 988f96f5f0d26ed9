/*
 * Filters the given field names down to those that allow overrides for one security string.
 */
using System.Collections.Generic;

namespace Talrotro.FunctionBuilder.Common.Interfaces {
	public interface IFieldOverridesLookupService {
		IEnumerable<string> GetFieldsThatCanHaveOverrides(IEnumerable<string> fields, string securityString);
	}
}
