// A small replacement for the members of MeEngine that src/ calls, written from those calls.
using System;

namespace MeEngine
{
    /// <summary>
    /// Writes to the console's error stream and never throws.
    /// </summary>
    public static class MeDebug
    {
        public static void Error(string message)
        {
            Console.Error.WriteLine("Error: " + message);
        }

        public static void Warning(string message)
        {
            Console.Error.WriteLine("Warning: " + message);
        }

        public static void Assert(bool condition, string message)
        {
            if (!condition)
            {
                Console.Error.WriteLine("Assertion failed: " + message);
            }
        }
    }
}
