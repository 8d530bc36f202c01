/*
 * Exposes a fixed build identifier string for the tool.
 */
namespace Zalnovel.Tools.HCL
{
    static class BuildInfo
    {
        public static string BuildId { get { return "20170707134200"; } }
    }
}
