// Stand-in for the Behave runtime that ships as a DLL inside the Unity asset (no registry serves it):
// the result type, forward delegates, agent interface, clock and log that the generated trees call.
using System;
using System.Diagnostics;

namespace Behave.Runtime
{
    public enum BehaveResult
    {
        Running,
        Success,
        Failure
    }

    public delegate BehaveResult TickForward(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data);
    public delegate void ResetForward(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data);
    public delegate BehaveResult TickForwardShort(Tree sender);
    public delegate void ResetForwardShort(Tree sender);
    public delegate BehaveResult TickForwardProperty();
    public delegate void ResetForwardProperty(BehaveResult value);

    public interface IAgent
    {
        BehaveResult Tick(Tree sender, bool init);
        void Reset(Tree sender);
        int SelectTopPriority(Tree sender, params int[] IDs);
    }

    public static class Core
    {
        private static Stopwatch clock;

        // Starts the runtime clock the first time a tree is made.
        public static void Init()
        {
            if (clock == null)
            {
                clock = Stopwatch.StartNew();
            }
        }

        internal static float Time
        {
            get { return clock == null ? 0f : (float)clock.Elapsed.TotalSeconds; }
        }
    }

    public static class Resources
    {
        // Seconds since Core.Init.
        public static float Time
        {
            get { return Core.Time; }
        }

        public static void LogError(string message)
        {
            Console.Error.WriteLine(message);
        }
    }
}
