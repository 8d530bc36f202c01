/*
 * Reads every file in the input directory in sorted order as one tab-indented script, runs the two
 * transforms in turn over the whole tree, and writes the result to the output path.
 */
using System;
using System.IO;
using System.Linq;
using Zalnovel.Model;
using Zalnovel.Platform;

namespace Zalnovel.Tools.HCL
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Console.WriteLine("HCL " + BuildInfo.BuildId);
            var arguments = CommandLineArgumentAttribute.Parse<CommandLineArguments>(args);
            var files = Directory.GetFiles(arguments.Input).Order();
            var script = MetaTextLine.Parse(files.SelectMany(file => File.ReadLines(file)));
            new AnswerShortTransform().Apply(script);
            new AnswerTransform().Apply(script);
            File.WriteAllText(arguments.Output, script.ToString());
        }
    }
}
