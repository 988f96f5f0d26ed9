/*
 * Parses the recipe text given as the first argument, or an empty string when there is none, then
 * prints one line per element (verb, name, value) and the tag keys joined by commas. A
 * RecipeParserException is reported by its message with exit code 1; otherwise the exit code is 0.
 */
namespace Talrotro.FunctionBuilder.Common.Example
{
    using System;
    using Talrotro.FunctionBuilder.Common.Data.Recipe;
    using Talrotro.FunctionBuilder.Common.Parsers;

    /// <summary>
    /// Parses the recipe given as the argument and prints its elements and tags.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            try
            {
                Recipe recipe = new RecipeParser().Parse(args.Length > 0 ? args[0] : string.Empty);

                foreach (RecipeElement element in recipe.Elements)
                {
                    Console.WriteLine($"{element.Verb} {element.Name} {element.Value}");
                }

                Console.WriteLine("Tags: " + string.Join(", ", recipe.Tags.Keys));
                return 0;
            }
            catch (RecipeParserException e)
            {
                Console.WriteLine(e.Message);
                return 1;
            }
        }
    }
}
