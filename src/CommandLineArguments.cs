/*
 * Holds the tool's command-line options, filled through CommandLineArgument attributes.
 */
using Zalnovel.Platform;

namespace Zalnovel.Tools.HCL
{
    public class CommandLineArguments
    {
        /// <summary>
        /// Mode, Input and Output are bound to dash-prefixed names.
        /// </summary>
        [CommandLineArgument("-mode", "")]
        public string Mode { get; set; }
        [CommandLineArgument("-inputdir", "")]
        public string Input { get; set; }
        [CommandLineArgument("-output", "")]
        public string Output { get; set; }
        /// <summary>
        /// CorePath and Native are bound by number instead of by name.
        /// </summary>
        [CommandLineArgument(6, "")]
        public string CorePath { get; set; }
        [CommandLineArgument(7, "", "")]
        public string Native { get; set; }
    }
}
