/*
 * Shared names for billing event kinds and dialog outcomes, so senders and listeners compare the
 * same text. CLOSED holds "close", not "closed".
 */
using UnityEngine;

namespace Ralvoro.Google.Billing
{
    public class BaseEvent
    {
        public const string READY = "ready";
        public const string LOADED =  "loaded";
        public const string FAILED = "failed";
        public const string CHANGED = "changed";
        public const string COMPLETE = "complete";
        public const string INITIALIZED =  "initialized";

        public const string NO = "no";

        public const string YES =  "yes";

        public const string OPEN =  "open";
        public const string CLOSED =  "close";
    }
}
