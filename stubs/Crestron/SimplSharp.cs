// Stand-in for the Crestron control processor's SIMPL# runtime (Crestron.SimplSharp), which cannot be had here:
// only the members this project calls, doing their work with .NET's own classes.
using System;
using System.Threading;

namespace Crestron.SimplSharp
{
    public static class CrestronConsole
    {
        public static void PrintLine(string message, params object[] args)
        {
            Console.WriteLine(args.Length == 0 ? message : string.Format(message, args));
        }
    }

    public class CEvent
    {
        private readonly ManualResetEvent handle = new ManualResetEvent(false);

        public bool Reset() { return handle.Reset(); }

        public bool Set() { return handle.Set(); }

        public bool Wait(int timeOutInMs) { return handle.WaitOne(timeOutInMs); }

        public void Close() { handle.Close(); }
    }

    public class CMutex
    {
        private readonly Mutex handle = new Mutex();

        public bool WaitForMutex() { return handle.WaitOne(); }

        public void ReleaseMutex() { handle.ReleaseMutex(); }

        public void Close() { handle.Close(); }
    }

    /// <summary>
    /// This stub has no members, whereas Crestron's CCriticalSection offers Enter, TryEnter and
    /// Leave.
    /// </summary>
    public class CCriticalSection
    {
    }

    public class SimplSharpString
    {
        private readonly string text;

        public SimplSharpString(string text) { this.text = text ?? ""; }

        public static implicit operator SimplSharpString(string text) { return new SimplSharpString(text); }

        public override string ToString() { return text; }
    }
}

namespace Crestron.SimplSharp.CrestronLogger
{
    public static class CrestronLogger
    {
        public static void WriteToLog(string message, uint level)
        {
            Console.WriteLine("[LOG {0}] {1}", level, message);
        }
    }
}
