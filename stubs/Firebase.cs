// Stand-in for Firebase Analytics: there is no analytics service, so each event is printed.
using System;
using System.Linq;

namespace Firebase.Analytics
{
    public static class FirebaseAnalytics
    {
        public const string EventLevelUp = "level_up";
        public const string EventSelectContent = "select_content";
        public const string ParameterLevel = "level";
        public const string ParameterItemName = "item_name";
        public const string ParameterContentType = "content_type";
        public const string ParameterItemId = "item_id";

        public static void LogEvent(string name, params Parameter[] parameters) =>
            Console.WriteLine("Analytics " + name + " " + string.Join(", ", parameters.Select(p => p.Name + "=" + p.Value)));
    }

    public class Parameter
    {
        internal readonly string Name;
        internal readonly object Value;

        public Parameter(string name, long value) { Name = name; Value = value; }
        public Parameter(string name, double value) { Name = name; Value = value; }
        public Parameter(string name, string value) { Name = name; Value = value; }
    }
}
