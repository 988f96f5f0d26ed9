/*
 * Kinds of host application, with Unknown as the zero default value.
 */
namespace Talrotro.FunctionBuilder.Common.Enumerations {
	public enum HostingAppEnum { Unknown, StandaloneApp, Excel, Word, PowerPoint }
}
