// Stand-in for the Facebook SDK (namespace Facebook.Unity), not the service: Init calls back at
// once; LogAppEvent prints each event and keeps it in Events.
using System;
using System.Collections.Generic;

namespace Facebook.Unity
{
    public delegate void InitDelegate();

    public static class FB
    {
        public static readonly List<string> Events = new List<string>();
        public static bool IsInitialized { get; private set; }

        public static void Init(InitDelegate onInitComplete)
        {
            IsInitialized = true;
            onInitComplete?.Invoke();
        }

        public static void ActivateApp() => Console.WriteLine("facebook: app activated");

        public static void LogAppEvent(string logEvent)
        {
            Events.Add(logEvent);
            Console.WriteLine("facebook event: " + logEvent);
        }

        internal static void Reset()
        {
            IsInitialized = false;
            Events.Clear();
        }
    }
}
