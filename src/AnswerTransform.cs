/*
 * Matches an Answer block with a Message node and optional Set, Store and Receive sections, and
 * renames it to a Send line with value $A.
 */
using Zalnovel.Ai;
using Zalnovel.Model;

namespace Zalnovel.Tools.HCL
{
    class AnswerTransform : StructureTransformationRule
    {
        public override MetaTextLine GetPattern()
        {
            MetaTextLine pattern = new MetaTextLine(0, "Answer");

            pattern.AddChildren("<sm-node(Message)>", "<sm-*>");
            pattern.AddChildren("<sm-optional-section(Set)>", "<sm-*>");
            pattern.AddChildren("<sm-optional-section(Store)>", "<sm-*>");
            pattern.AddChildren("<sm-optional-section(Receive)>", "<sm-*>");

            return pattern;
        }

        public override bool Fire(MetaTextLine root, StructuralMatchResult match)
        {
            // Only the key and value change, so the matched children stay in place under the
            // renamed line.
            root.Key = "Send";
            root.KeyValue = "$A";
            return true;
        }
    }
}
