/*
 * Supplies subsystem name and verb constants, and a helper that joins a prefix, an optional verb
 * and any further names with dots. The results serve as setting keys and message names.
 */
namespace DyUi.Base.Constants
{
    public class SubSystemNames
    {
        public const string AppletSubSystem = "AppletSubSystem";
        public const string MessageSubSystem = "MessageSubSystem";
    }

    public class ConstantHelper
    {
        private readonly string _prefix;

        public ConstantHelper(string prefix)
        {
            _prefix = prefix;
        }

        /// <summary>
        /// For example, the prefix "AppletSubSystem" with the name "AppletDirectories" gives
        /// "AppletSubSystem.AppletDirectories". With no names, the result is just the prefix.
        /// </summary>
        public string Setting(params string[] names)
        {
            var all = new System.Collections.Generic.List<string> { _prefix };
            all.AddRange(names);
            return string.Join(".", all.ToArray());
        }

        /// <summary>
        /// The verb always comes second, right after the prefix and before any names.
        /// </summary>
        public string Message(string verb, params string[] names)
        {
            var all = new System.Collections.Generic.List<string>
            {
                _prefix,
                verb
            };
            all.AddRange(names);
            return string.Join(".", all.ToArray());
        }
    }

    public static class Verbs
    {
        public const string Request = "Request";
        public const string Notify = "Notify";
        public const string Update = "Update";
    }
}
