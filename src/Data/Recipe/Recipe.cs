/*
 * Pairs recipe elements with tags: the elements are copied into an array on construction, but the
 * tag dictionary is shared with the caller by reference.
 */
using System.Collections.Generic;
using System.Linq;

namespace Talrotro.FunctionBuilder.Common.Data.Recipe
{
    public class Recipe
    {
        private RecipeElement[] _elements;
        private Dictionary<string, string> _tags;

        public Recipe(IEnumerable<RecipeElement> elements, Dictionary<string, string> tags)
        {
            _elements = elements.ToArray();
            _tags = tags;
        }

        public IEnumerable<RecipeElement> Elements => _elements.AsEnumerable();

        public Dictionary<string, string> Tags => _tags;
    }
}
