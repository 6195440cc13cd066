// Stand-in for the Flurry analytics SDK (namespace Analytics): Flurry. It keeps the user id the game
// tells it and records every event, writing each as one line to stdout; tests read UserId and Events.
// The session, app version and log level need no setting up here.
using System;
using System.Collections.Generic;

namespace Analytics
{
    public sealed class Flurry : MonoSingleton<Flurry>
    {
        public readonly List<KeyValuePair<string, Dictionary<string, string>>> Events = new List<KeyValuePair<string, Dictionary<string, string>>>();

        public string UserId { get; private set; }

        public void SetLogLevel(LogLevel level)
        {
        }

        public void StartSession(string iOSApiKey, string androidApiKey)
        {
        }

        public void LogAppVersion(string version)
        {
        }

        public void LogUserID(string userId)
        {
            UserId = userId;
        }

        public EventRecordStatus LogEvent(string eventName, Dictionary<string, string> parameters)
        {
            Events.Add(new KeyValuePair<string, Dictionary<string, string>>(eventName, parameters));
            List<string> pairs = new List<string>();
            foreach (KeyValuePair<string, string> p in parameters)
                pairs.Add(p.Key + "=" + p.Value);
            Console.WriteLine("Flurry event {0} {1}", eventName, string.Join(" ", pairs));
            return EventRecordStatus.Recorded;
        }
    }
}
