/*
 * Turns a recipe string into a Recipe. The text is split on ';' into statements, each statement is
 * parsed into a RecipeElement with a Delete, Set or SetFunction verb, and the first {...} tag of
 * each element's value is collected into a tag set. Any malformed statement aborts the whole parse
 * with a RecipeParserException that carries the offending statement text.
 */
namespace Talrotro.FunctionBuilder.Common.Parsers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Talrotro.FunctionBuilder.Common.Data.Recipe;

    public class RecipeParser
    {
        public Recipe Parse(string recipeString)
        {
            // Blank segments are dropped, so "a:b;;c:d;" yields two statements; the final ToArray
            // parses eagerly, so a syntax error surfaces here and not later during enumeration.
            var recipeElements = recipeString
                                    .Split(';')
                                    .Select(l => l.Trim())
                                    .Where(l => l.Length > 0)
                                    .ToArray()
                                    .Select(l => ParseRecipeLine(l.Trim()))
                                    .ToArray();

            var tags = this.ExtractTags(recipeElements);

            return new Recipe(recipeElements, tags);
        }

        private RecipeElement ParseRecipeLine(string recipeLine)
        {
            // At most three tokens, so a value keeps any ':' it holds.
            var tokens = recipeLine
                            .Split(new[] { ':' }, 3)
                            .Select(t => t.Trim())
                            .ToArray();
            
            // A statement with no ':' at all, such as "delete", lands here.
            if (tokens.Length < 2)
            {
                throw new RecipeParserException("Insufficient tokens", recipeLine);
            }

            // Every verb needs a non-blank name; delete takes only verb and name and ignores any
            // third token.
            if (!string.IsNullOrWhiteSpace(tokens[1]))
            {
                if (tokens[0].Equals("delete", StringComparison.InvariantCultureIgnoreCase))
                {
                    return new RecipeElement()
                    {
                        Verb = RecipeVerb.Delete,
                        Name = tokens[1]
                    };
                }

                // Set forms need a non-blank value, e.g. "Set : Width : 10" gives Set with name
                // "Width" and value "10".
                if (tokens.Length > 2 && !string.IsNullOrWhiteSpace(tokens[2]))
                {
                    if (tokens[0].Equals("set", StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (tokens[1].Equals("function", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // Name keeps the literal second token, so "set:function:f" gives
                            // SetFunction with Name "function" in whatever case was written.
                            return new RecipeElement
                            {
                                Verb = RecipeVerb.SetFunction,
                                Name = tokens[1],
                                Value = tokens[2]
                            };
                        }

                        return new RecipeElement
                        {
                            Verb = RecipeVerb.Set,
                            Name = tokens[1],
                            Value = tokens[2]
                        };
                    }
                }
            }

            // Reached for an unknown verb, a blank name, or a set without a value.
            throw new RecipeParserException("Syntax error", recipeLine);
        }

        /// <summary>
        /// Builds a dictionary mapping each tag to itself, so repeated tags collapse into one
        /// entry.
        /// </summary>
        private Dictionary<string, string> ExtractTags(IEnumerable<RecipeElement> elements)
        {
            var rv = new Dictionary<string, string>();
            elements.ToList().ForEach(e =>
                                      {
                                              if (!string.IsNullOrWhiteSpace(e.Value))
                                              {
                                                  var opens = e.Value.IndexOf('{');
                                                  var closes = e.Value.IndexOf('}');

                                                  // Only the first '{' and first '}' of a value count,
                                                  // so "a{x}b{y}" yields only "{x}", "{}" yields
                                                  // nothing, and a '}' before the first '{' hides the
                                                  // tag.
                                                  if (closes > opens + 1 && opens >= 0)
                                                  {
                                                      var tag = e.Value.Substring(opens, closes - opens + 1);

                                                      rv[tag] = tag;
                                                  }
                                              }
                                          });
            return rv;
        }

    }

    /// <summary>
    /// Exception whose message appends the statement that failed to parse; the constructor itself
    /// throws when that statement is null.
    /// </summary>
    public class RecipeParserException : Exception
    {
        private string _recipeLine;

        public RecipeParserException(string msg, string recipeLine) : base(msg)
        {
            if (recipeLine == null)
            {
                throw new ArgumentNullException("recipeLine");
            }

            _recipeLine = recipeLine;
        }

        public override string Message
        {
            get
            {
                return base.Message + " in recipeLine: " + _recipeLine;
            }
        }
    }
}
