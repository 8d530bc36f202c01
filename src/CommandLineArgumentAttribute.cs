/*
 * Builds a T from command-line arguments, setting each attributed public property to the token at
 * a fixed index or the token after a named flag.
 */
using System;
using System.Linq;
using System.Reflection;

namespace Zalnovel.Platform
{
    public class CommandLineArgumentAttribute : Attribute
    {
        readonly string name;
        readonly int position;
        readonly string defaultValue;

        public CommandLineArgumentAttribute(string name, string description)
        {
            this.name = name;
        }

        public CommandLineArgumentAttribute(int position, string description, string defaultValue = null)
        {
            this.position = position;
            this.defaultValue = defaultValue;
        }

        public static T Parse<T>(string[] args) where T : new()
        {
            T result = new T();
            foreach (PropertyInfo property in typeof(T).GetProperties())
                foreach (var argument in property.GetCustomAttributes<CommandLineArgumentAttribute>())
                {
                    // A named flag yields the token after its first exact match, so for ["-o",
                    // "out.txt"] and "-o" the value is "out.txt"; a flag that is last or absent
                    // yields null.
                    string value = argument.name == null ? args.ElementAtOrDefault(argument.position)
                        : args.SkipWhile(arg => arg != argument.name).ElementAtOrDefault(1);
                    property.SetValue(result, value ?? argument.defaultValue);
                }
            return result;
        }
    }
}
