/*
 * A verb, name and value triple with value equality over all three fields, using ordinal string
 * comparison.
 */
using System;

namespace Talrotro.FunctionBuilder.Common.Data.Recipe
{
    public class RecipeElement : IEquatable<RecipeElement>
    {
        private object _syncObject = new object();

        public RecipeVerb Verb { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }

        public bool Equals(RecipeElement other)
        {
            if (other == null)
                return false;

            if (ReferenceEquals(this, other))
                return true;

            return Verb == other.Verb && string.Equals(Name, other.Name) && string.Equals(Value, other.Value);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (ReferenceEquals(this, obj))
                return true;

            // The types must match exactly, so a subclass instance never equals a base instance
            // through this overload.
            if (obj.GetType() != GetType())
                return false;

            return Equals((RecipeElement) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Mixes the fields with the multiplier 397; for Verb 2 with null Name and Value
                // the result is 2*397*397 = 315218. The hash changes whenever a property changes,
                // so don't mutate an element while it is a dictionary key or a set member.
                var hashCode = (int) Verb;
                hashCode = (hashCode * 397) ^ (Name != null ? Name.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Value != null ? Value.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
