/*
 * Represents tab-indented text as a tree: each line's leading tabs give its depth, and its first
 * colon splits a trimmed key from a value; ToString writes the tree back in that form.
 */
using System.Collections.Generic;
using System.Linq;

namespace Zalnovel.Model
{
    public class MetaTextLine
    {
        public MetaTextLine(int level, string text)
        {
            Level = level;
            string[] parts = text.Split(':', 2);
            Key = parts[0].Trim();
            KeyValue = parts.Length > 1 ? parts[1].Trim() : "";
        }

        public string Key { get; set; }
        public string KeyValue { get; set; }
        public int Level { get; }
        public List<MetaTextLine> Children { get; } = new List<MetaTextLine>();

        public MetaTextLine AddNode(string text)
        {
            var node = new MetaTextLine(Level + 1, text);
            Children.Add(node);
            return node;
        }

        public void AddChildren(params string[] lines)
        {
            foreach (string line in lines)
                AddNode(line);
        }

        public static MetaTextLine Parse(IEnumerable<string> lines)
        {
            // The path lists open ancestors from a level -1 root that no line removes; dropping
            // entries as deep as the new line leaves its parent last, so after "a" and "\tb", a
            // line "\tc" drops b and joins a.
            var path = new List<MetaTextLine> { new MetaTextLine(-1, "") };
            foreach (string line in lines.Where(text => text.Trim() != ""))
            {
                var node = new MetaTextLine(line.Length - line.TrimStart('\t').Length, line);
                path.RemoveAll(above => above.Level >= node.Level);
                path.Last().Children.Add(node);
                path.Add(node);
            }
            return path[0];
        }

        public override string ToString()
        {
            string line = KeyValue == "" ? Key : Key + " : " + KeyValue;
            // The level -1 root prints only its children.
            return (Level < 0 ? "" : new string('\t', Level) + line + "\n") + string.Concat(Children);
        }
    }
}
