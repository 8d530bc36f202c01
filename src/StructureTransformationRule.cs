/*
 * Walks a script tree depth first and fires a rule on each line whose key, value and child keys
 * fit the rule's pattern, passing on the values captured by the pattern's variables.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Zalnovel.Model;

namespace Zalnovel.Ai
{
    public abstract class StructureTransformationRule
    {
        public abstract MetaTextLine GetPattern();

        public abstract bool Fire(MetaTextLine root, StructuralMatchResult match);

        /// <summary>
        /// Fires on the line and on each line under it that matches the pattern.
        /// </summary>
        public void Apply(MetaTextLine line)
        {
            // Copying first lets Fire edit the child list: lines it adds are not visited, and
            // lines it removes still are.
            var children = line.Children.ToList();
            var match = new StructuralMatchResult();
            if (Matches(GetPattern(), line, match))
                Fire(line, match);
            foreach (MetaTextLine child in children)
                Apply(child);
        }

        static bool Matches(MetaTextLine pattern, MetaTextLine line, StructuralMatchResult match)
        {
            string variable = Argument(pattern.KeyValue, "variable");
            if (variable != null)
                match.Values[variable] = line.KeyValue;
            // Only pattern children written as node markers constrain the line.
            return line.Key == pattern.Key && (variable != null || line.KeyValue == pattern.KeyValue)
                && pattern.Children.Select(child => Argument(child.Key, "node"))
                    .All(node => node == null || line.Children.Any(child => child.Key == node));
        }

        static string Argument(string text, string kind)
        {
            // Pattern text must be exactly the marker, as in "<sm-variable(answer)>", which yields
            // "answer".
            var found = Regex.Match(text, "^<sm-" + kind + @"\((.*)\)>$");
            return found.Success ? found.Groups[1].Value : null;
        }
    }
}
