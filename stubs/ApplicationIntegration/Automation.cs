// Stands in for the hub's command-line automation: a host started as `<exe> cmd <handler> <verb> ...`
// (the line ScaleBusiness's QueueManager builds) runs the handler registered under <handler> instead of its screens.
using System;
using System.Collections.Generic;

namespace ApplicationIntegration.Automation
{
    public static class Configuration
    {
        public static bool IsCommandMode
        {
            get { return Helper.CommandIndex() > 0; }
        }
    }

    public static class Requests
    {
        internal static readonly List<KeyValuePair<string, Action>> Handlers = new List<KeyValuePair<string, Action>>();

        public static void AddHandler(string keyword, Action handler)
        {
            Handlers.Add(new KeyValuePair<string, Action>(keyword, handler));
        }
    }

    public static class Helper
    {
        // Index of "cmd" in the command line (0: none, or nothing follows it).
        internal static int CommandIndex()
        {
            string[] args = Environment.GetCommandLineArgs();
            for (int i = 1; i < args.Length - 1; i++)
            {
                if (string.Compare(args[i], "cmd", true) == 0)
                    return i;
            }
            return 0;
        }

        public static void ExecuteHandlers()
        {
            int i = CommandIndex();
            if (i == 0)
                return;
            string handlerName = Environment.GetCommandLineArgs()[i + 1];
            foreach (KeyValuePair<string, Action> handler in Requests.Handlers.ToArray())
            {
                if (string.Compare(handler.Key, handlerName, true) == 0)
                    handler.Value();
            }
        }
    }
}
