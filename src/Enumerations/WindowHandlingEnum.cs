/*
 * Window handling choice: Default, which is zero, or NoResize.
 */
namespace Talrotro.FunctionBuilder.Common.Enumerations {
	public enum WindowHandlingEnum { Default, NoResize }
}
