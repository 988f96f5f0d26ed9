/*
 * Asynchronous contract that takes a sequence of external values and returns a sequence of
 * external values as a Task.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Talrotro.FunctionBuilder.Common.Data;

namespace Talrotro.FunctionBuilder.Common.Interfaces {
	public interface IExternalValueService{
		Task<IEnumerable<ExternalValue>> GetExternalValueAsync(IEnumerable<ExternalValue> externalValues);
	}
}
