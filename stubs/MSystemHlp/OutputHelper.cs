/*
 * Replaces the helper assembly Fendavel.MSystemHlp (stubs/): the log output the relays write
 * handler errors to, here the console.
 */
using System;

namespace Fendavel.MSystemHlp
{
    public static class OutputHelper
    {
        public static void WriteLine(string message)
        {
            Console.WriteLine(message);
        }
    }
}
