/*
 * Types of key/description tuple, with Unknown as the zero default.
 */
namespace Talrotro.FunctionBuilder.Common.Tuples {
	public enum KeyDescriptionTupleTypeEnum { Unknown, OptionalParameterId, OverrideId }
}
