// Stand-in for the Crestron SIMPL+ runtime's library functions (Crestron.Logos.SplusLibrary): only those the
// modules call. Positions are 1-based and a delay counts 10 ms ticks, as in SIMPL+.
using System;
using System.Threading;
using Crestron.Logos.SplusObjects;

namespace Crestron.Logos.SplusLibrary
{
    public static class Functions
    {
        // The first run of digits in the text, so "INPUT_3" gives 3; 0 when there is none.
        public static ushort Atoi(CrestronString source)
        {
            string text = source.ToString();
            int start = 0;
            while (start < text.Length && !char.IsDigit(text[start]))
                start++;
            long value = 0;
            for (int i = start; i < text.Length && char.IsDigit(text[i]); i++)
                value = (value * 10 + (text[i] - '0')) & 0xFFFF;
            return (ushort)value;
        }

        public static string ItoA(int value) { return value.ToString(); }

        public static int Find(CrestronString match, CrestronString source)
        {
            return source.ToString().IndexOf(match.ToString(), StringComparison.Ordinal) + 1;
        }

        public static int FindNoCase(CrestronString match, CrestronString source)
        {
            return source.ToString().IndexOf(match.ToString(), StringComparison.OrdinalIgnoreCase) + 1;
        }

        public static int Length(CrestronString source) { return source.ToString().Length; }

        public static int Not(int value) { return value == 0 ? 1 : 0; }

        public static int BoolToInt(bool value) { return value ? 1 : 0; }

        public static bool TestForTrue(int value) { return value != 0; }

        public static ushort LowWord(uint value) { return (ushort)(value & 0xFFFF); }

        public static void Delay(int ticks) { Thread.Sleep(ticks * 10); }

        // The changed signal's place in its array, counted from 1.
        public static int GetLastModifiedArrayIndex(SignalEventArgs signalEventArgs)
        {
            return (int)(signalEventArgs.Signal.Index - signalEventArgs.Signal.ArrayBase) + 1;
        }
    }
}
