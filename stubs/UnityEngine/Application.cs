// Stand-in for Unity's Application, Debug and Input: the log goes to standard output and error,
// a key is down for the frame in which the host pressed it, and Quit marks the application as quitting.
using System;

namespace UnityEngine
{
    public static class Application
    {
        internal static bool isQuitting;

        public static void Quit() { isQuitting = true; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }

        public static void LogError(object message) { Console.Error.WriteLine(message); }
    }

    public static class Input
    {
        // The key that the host pressed for this frame.
        internal static KeyCode? pressed;

        public static bool GetKeyDown(KeyCode key) { return pressed == key; }
    }

    public enum KeyCode { Escape }
}
