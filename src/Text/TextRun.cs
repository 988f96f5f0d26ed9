/*
 * A piece of text with a link, decorations, colour scheme and a line-break marker, compared by
 * value. GetRunsForText turns plain text into runs, with line breaks as the shared NewLine run.
 * Instance equality, hashing and the == and != operators all agree on the same five properties.
 * The static sequence Equals compares two run lists position by position.
 */
namespace Talrotro.FunctionBuilder.Common.Text
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class TextRun : IEquatable<TextRun>
    {
        /// <summary>
        /// One run for each non-empty line, with the shared NewLine run for each line break; a null
        /// or empty text gives an empty sequence.
        /// </summary>
        public static IEnumerable<TextRun> GetRunsForText(string text)
        {
            var runs = new List<TextRun>();
            // Only "\r\n" and "\n" split lines; a lone "\r" stays inside the text. Example:
            // "a\n\nb" gives a, NewLine, NewLine, b.
            string[] lines = (text ?? string.Empty).Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);

            for (int i = 0; i < lines.Length; i++)
            {
                if (i > 0)
                {
                    runs.Add(NewLine);
                }

                if (lines[i].Length > 0)
                {
                    runs.Add(new TextRun() { Text = lines[i] });
                }
            }

            return runs.AsEnumerable();
        }

        /// <summary>
        /// A single shared instance whose Text is Environment.NewLine, so the runs do not record
        /// whether the source used "\n" or "\r\n".
        /// </summary>
        public static TextRun NewLine = new TextRun() { Text = Environment.NewLine, IsNewLine = true };

        /// <summary>
        /// Two nulls are equal and one null is not; otherwise both sequences are materialized and
        /// compared in order.
        /// </summary>
        public static bool Equals(IEnumerable<TextRun> runA, IEnumerable<TextRun> runB)
        {
            if ((runA == null) || (runB == null))
            {
                if (!ReferenceEquals(runA, runB))
                {
                    return false;
                }
            }

            if (ReferenceEquals(runA, runB))
            {
                return true;
            }

            var runA2 = runA.ToList();
            var runB2 = runB.ToList();

            if (runA2.Count != runB2.Count)
            {
                return false;
            }

            // Runs are compared at equal indexes, so the same runs in another order are unequal.
            return !runA2.Where((t, i) => !t.Equals(runB2[i])).Any();
        }

        public string Text { get; set; }

        public Uri NavigateUri { get; set; }

        public TextDecorationEnum Decorations { get; set; }

        public TextColorSchemeEnum TextColorScheme { get; set; }

        public bool IsNewLine { get; set; }

        public bool Equals(TextRun other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Text uses an invariant-culture comparison, not an ordinal one, and the static
            // object.Equals handles a null NavigateUri on either side.
            return string.Equals(this.Text, other.Text, StringComparison.InvariantCulture)
                    && Equals(NavigateUri, other.NavigateUri)
                    && Decorations == other.Decorations
                    && TextColorScheme == other.TextColorScheme
                    && IsNewLine.Equals(other.IsNewLine);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return this.Equals((TextRun)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Hashes Text with the same invariant-culture comparer Equals uses, so equal runs
                // hash alike; unchecked lets the multiply by 397 wrap on overflow.
                int hashCode = ((this.Text != null ? StringComparer.InvariantCulture.GetHashCode(this.Text) : 0) * 397) ^ (NavigateUri != null ? NavigateUri.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (int)Decorations;
                hashCode = (hashCode * 397) ^ (int)TextColorScheme;
                hashCode = (hashCode * 397) ^ IsNewLine.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// Resolves to the static object.Equals, so two nulls are equal and one null is not before
        /// Equals(object) runs.
        /// </summary>
        public static bool operator ==(TextRun left, TextRun right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(TextRun left, TextRun right)
        {
            return !Equals(left, right);
        }
    }
}
