/*
 * Lists the three kinds of recipe step: delete, set and set function.
 */
namespace Talrotro.FunctionBuilder.Common.Data.Recipe {
	public enum RecipeVerb {
		Delete,
		Set,
		SetFunction
	};
}
