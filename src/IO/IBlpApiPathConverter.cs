/*
 * Contract that maps one path string to another for the caller.
 */
namespace Talrotro.FunctionBuilder.Common.IO {
	public interface IBlpApiPathConverter {
		string ConvertPath(string path);
	}

}
