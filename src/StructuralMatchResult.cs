/*
 * Holds the values bound to pattern variables during one match; an unbound name yields null.
 */
using System.Collections.Generic;

namespace Zalnovel.Ai
{
    public class StructuralMatchResult
    {
        internal readonly Dictionary<string, string> Values = new Dictionary<string, string>();

        public string QueryPropertyValue(string name)
        {
            return Values.GetValueOrDefault(name);
        }
    }
}
