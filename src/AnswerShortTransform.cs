/*
 * Turns a one-line Answer whose value is a plain message into a Send line with value $A and one
 * child node built from that message.
 */
using Zalnovel.Ai;
using Zalnovel.Model;

namespace Zalnovel.Tools.HCL
{
    class AnswerShortTransform : StructureTransformationRule
    {
        public override MetaTextLine GetPattern()
        {
            return new MetaTextLine(0, "Answer : <sm-variable(Message)>");
        }

        public override bool Fire(MetaTextLine root, StructuralMatchResult match)
        {
            string msg = match.QueryPropertyValue("Message");
            // A missing or empty message leaves the line as it is and reports that the rule did
            // not fire.
            if (string.IsNullOrEmpty(msg))
                return false;

            // Custom answer
            if (msg == "*" || msg.StartsWith("->"))
                return false;

            root.Key = "Send";
            root.KeyValue = "$A";
            var node = root.AddNode(msg);
            // If the new child has no value of its own, it defaults to 1.
            if (string.IsNullOrEmpty(node.KeyValue))
                node.KeyValue = "1";

            return true;
        }
    }
}
