// Stand-in for the Crestron control processor's SIMPL+ runtime (Crestron.Logos.SplusObjects), the host that loads
// the user modules: the module base class, its signals and strings, with only the members the modules call,
// and the few calls by which the host's part sets parameters and inputs, learns of outputs and ends initialization.
using System;
using System.Collections.Generic;
using System.Threading;
using Amib.Threading.Internal;
using Crestron.SimplSharp;

namespace Amib.Threading.Internal
{
    public delegate object SmartThreadSPLUSGLobalEventHandler(object eventInfo);
}

namespace Crestron.Logos.SplusObjects
{
    public enum CrestronStringEncoding
    {
        eEncodingASCII,
        eEncodingANSI
    }

    public class SplusExecutionContext
    {
        public int SourceCodeLine;
    }

    // The context a signal's handler runs in; it names the signal that changed.
    public class SignalEventArgs : SplusExecutionContext
    {
        public SignalEventArgs(InputSignal signal) { Signal = signal; }

        public InputSignal Signal { get; private set; }
    }

    public class InputChangeHandlerWrapper
    {
        private readonly SmartThreadSPLUSGLobalEventHandler handler;

        public InputChangeHandlerWrapper(SmartThreadSPLUSGLobalEventHandler handler, bool unused) { this.handler = handler; }

        internal void Invoke(InputSignal signal) { handler(new SignalEventArgs(signal)); }
    }

    public class InputSignal
    {
        public InputSignal(uint index, uint arrayBase)
        {
            Index = index;
            ArrayBase = arrayBase;
        }

        public uint Index { get; private set; }

        public uint ArrayBase { get; private set; }

        protected void Raise(List<InputChangeHandlerWrapper> handlers)
        {
            foreach (InputChangeHandlerWrapper handler in handlers)
                handler.Invoke(this);
        }
    }

    public class DigitalInput : InputSignal
    {
        public DigitalInput(uint index, SplusObject owner) : this(index, index, owner) { }

        public DigitalInput(uint index, uint arrayBase, SplusObject owner) : base(index, arrayBase) { }

        /// <summary>
        /// Only push handlers exist here; Crestron's DigitalInput also keeps OnDigitalRelease and
        /// OnDigitalChange lists, so release handlers never run in this stub.
        /// </summary>
        public List<InputChangeHandlerWrapper> OnDigitalPush = new List<InputChangeHandlerWrapper>();

        private bool pressed;

        // A push raises the handlers once; a release raises none.
        internal void Set(bool press)
        {
            bool rising = press && !pressed;
            pressed = press;
            if (rising)
                Raise(OnDigitalPush);
        }
    }

    public class AnalogInput : InputSignal
    {
        public AnalogInput(uint index, SplusObject owner) : this(index, index, owner) { }

        public AnalogInput(uint index, uint arrayBase, SplusObject owner) : base(index, arrayBase) { }

        public List<InputChangeHandlerWrapper> OnAnalogChange = new List<InputChangeHandlerWrapper>();

        public ushort UshortValue { get; private set; }

        public short ShortValue { get { return (short)UshortValue; } }

        internal void Set(ushort value)
        {
            UshortValue = value;
            Raise(OnAnalogChange);
        }
    }

    public class StringInput : InputSignal
    {
        private readonly CrestronString text;

        public StringInput(uint index, uint arrayBase, int maxLength, SplusObject owner) : base(index, arrayBase)
        {
            text = new CrestronString(maxLength, owner);
        }

        public List<InputChangeHandlerWrapper> OnSerialChange = new List<InputChangeHandlerWrapper>();

        public static explicit operator CrestronString(StringInput input) { return input.text; }

        public override string ToString() { return text.ToString(); }

        internal void Set(string value)
        {
            text.UpdateValue(value);
            Raise(OnSerialChange);
        }
    }

    // An output tells its module's host of each change of its value.
    public abstract class OutputSignal
    {
        private readonly uint index;
        private readonly SplusObject owner;

        protected OutputSignal(uint index, SplusObject owner)
        {
            this.index = index;
            this.owner = owner;
        }

        protected void Report(string kind, string value) { owner.OutputChange(kind, index, value); }
    }

    public class DigitalOutput : OutputSignal
    {
        private int value;

        public DigitalOutput(uint index, SplusObject owner) : base(index, owner) { }

        public int Value
        {
            get { return value; }
            set
            {
                int bit = value != 0 ? 1 : 0;
                if (bit == this.value)
                    return;
                this.value = bit;
                Report("digital", bit.ToString());
            }
        }
    }

    public class AnalogOutput : OutputSignal
    {
        private ushort value;

        public AnalogOutput(uint index, SplusObject owner) : base(index, owner) { }

        public ushort Value
        {
            get { return value; }
            set
            {
                if (value == this.value)
                    return;
                this.value = value;
                Report("analog", value.ToString());
            }
        }
    }

    public class StringOutput : OutputSignal
    {
        private readonly CrestronString text;

        public StringOutput(uint index, SplusObject owner) : base(index, owner)
        {
            text = new CrestronString(CrestronString.UNBOUNDED, owner);
            text.changed = value => Report("serial", value);
        }

        public static explicit operator CrestronString(StringOutput output) { return output.text; }

        public void UpdateValue(string value) { text.UpdateValue(value); }
    }

    // A module parameter: its value is the one the host set for its index.
    public class StringParameter
    {
        private readonly uint index;
        private readonly SplusObject owner;

        public StringParameter(uint index, SplusObject owner)
        {
            this.index = index;
            this.owner = owner;
        }

        public static implicit operator CrestronString(StringParameter parameter) { return parameter.ToString(); }

        public override string ToString() { return owner.ParameterValue(index); }
    }

    // Text with a declared length: UpdateValue keeps at most that many characters, == compares the text.
    public class CrestronString
    {
        internal const int UNBOUNDED = int.MaxValue;
        internal Action<string> changed;
        private readonly int maxLength;
        private string text = "";

        public CrestronString(CrestronStringEncoding encoding, int maxLength, SplusObject owner) : this(maxLength, owner) { }

        public CrestronString(string initial, int maxLength, SplusObject owner) : this(maxLength, owner) { UpdateValue(initial); }

        public CrestronString(int maxLength, SplusObject owner) { this.maxLength = maxLength; }

        public static implicit operator CrestronString(string text)
        {
            CrestronString result = new CrestronString(UNBOUNDED, null);
            result.UpdateValue(text);
            return result;
        }

        public static bool operator ==(CrestronString left, CrestronString right)
        {
            return string.Equals(left?.text, right?.text, StringComparison.Ordinal);
        }

        public static bool operator !=(CrestronString left, CrestronString right) { return !(left == right); }

        public override bool Equals(object obj) { return obj is CrestronString && this == (CrestronString)obj; }

        public override int GetHashCode() { return text.GetHashCode(); }

        public override string ToString() { return text; }

        public void UpdateValue(string value)
        {
            string updated = value ?? "";
            if (updated.Length > maxLength)
                updated = updated.Substring(0, maxLength);
            bool differs = updated != text;
            text = updated;
            if (differs && changed != null)
                changed(text);
        }
    }

    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute(int order, bool isStructure, bool isNonVolatile) { }
    }

    public class SplusStructureBase
    {
        public SplusStructureBase(SplusObject owner) : this(owner, false) { }

        public SplusStructureBase(SplusObject owner, bool isStructureVolatile) { Owner = owner; }

        protected SplusObject Owner { get; private set; }

        public void PopulateCustomAttributeList(bool isNvram) { }
    }

    public class InOutArray<T>
    {
        private readonly T[] items;

        public InOutArray(int size, SplusObject owner) { items = new T[size + 1]; }

        public T this[long index]
        {
            get { return items[index]; }
            set { items[index] = value; }
        }
    }

    // A pending named wait; RemoveFromList takes it off its module's list of waits.
    public class Wait
    {
        private readonly Dictionary<string, Wait> list;
        private readonly string name;
        internal Timer timer;

        internal Wait(Dictionary<string, Wait> list, string name)
        {
            this.list = list;
            this.name = name;
        }

        public void RemoveFromList()
        {
            lock (list)
            {
                Wait pending;
                if (list.TryGetValue(name, out pending) && pending == this)
                    list.Remove(name);
            }
        }
    }

    public abstract class SplusObject
    {
        public delegate void WaitFunction(object stateInfo);

        protected Dictionary<uint, DigitalInput> m_DigitalInputList = new Dictionary<uint, DigitalInput>();
        protected Dictionary<uint, AnalogInput> m_AnalogInputList = new Dictionary<uint, AnalogInput>();
        protected Dictionary<uint, StringInput> m_StringInputList = new Dictionary<uint, StringInput>();
        protected Dictionary<uint, DigitalOutput> m_DigitalOutputList = new Dictionary<uint, DigitalOutput>();
        protected Dictionary<uint, AnalogOutput> m_AnalogOutputList = new Dictionary<uint, AnalogOutput>();
        protected Dictionary<uint, StringOutput> m_StringOutputList = new Dictionary<uint, StringOutput>();
        protected Dictionary<uint, StringParameter> m_ParameterList = new Dictionary<uint, StringParameter>();
        protected SplusStructureBase NVRAM;

        private readonly ManualResetEvent initialized = new ManualResetEvent(false);
        private readonly Dictionary<string, Wait> waits = new Dictionary<string, Wait>();
        private readonly Dictionary<uint, string> parameterValues = new Dictionary<uint, string>();

        protected SplusObject(string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType) { }

        // Called with the kind ("digital", "analog" or "serial"), the output's index and its new value.
        public event Action<string, uint, string> OutputChanged;

        public virtual void LogosSplusInitialize() { }

        public virtual void LogosSimplSharpInitialize() { }

        public virtual object FunctionMain(object __obj__) { return __obj__; }

        // The host's part: parameters, inputs and the end of initialization.
        public void SetParameter(uint index, string value) { parameterValues[index] = value; }

        public void Press(uint index) { m_DigitalInputList[index].Set(true); }

        public void Release(uint index) { m_DigitalInputList[index].Set(false); }

        public void SetAnalog(uint index, ushort value) { m_AnalogInputList[index].Set(value); }

        public void SetSerial(uint index, string value) { m_StringInputList[index].Set(value); }

        public void InitializationComplete() { initialized.Set(); }

        internal string ParameterValue(uint index)
        {
            string value;
            return parameterValues.TryGetValue(index, out value) ? value : "";
        }

        internal void OutputChange(string kind, uint index, string value)
        {
            if (OutputChanged != null)
                OutputChanged(kind, index, value);
        }

        protected void WaitForInitializationComplete() { initialized.WaitOne(); }

        protected SplusExecutionContext SplusFunctionMainStartCode() { return new SplusExecutionContext(); }

        protected SplusExecutionContext SplusSimplSharpDelegateThreadStartCode() { return new SplusExecutionContext(); }

        protected SplusExecutionContext SplusThreadStartCode(SignalEventArgs signalEventArgs) { return signalEventArgs; }

        protected SplusExecutionContext SplusThreadStartCode(Wait wait) { return new SplusExecutionContext(); }

        protected void ObjectCatchHandler(Exception e) { CrestronConsole.PrintLine("S+ exception: " + e); }

        protected void ObjectFinallyHandler() { }

        protected void ObjectFinallyHandler(object eventInfo) { }

        // A wait runs its function once, after the given number of 10 ms ticks; one already pending under
        // the same name is left as it is.
        protected void CreateWait(string name, int ticks, WaitFunction function)
        {
            lock (waits)
            {
                if (waits.ContainsKey(name))
                    return;
                Wait wait = new Wait(waits, name);
                waits[name] = wait;
                wait.timer = new Timer(state => function(wait), null, ticks * 10, Timeout.Infinite);
            }
        }

        protected void CancelWait(string name)
        {
            lock (waits)
            {
                Wait wait;
                if (!waits.TryGetValue(name, out wait))
                    return;
                waits.Remove(name);
                wait.timer.Dispose();
            }
        }

        protected void Trace(string format, params object[] args) { CrestronConsole.PrintLine(format.TrimEnd(), args); }

        protected void MakeString(CrestronString destination, string format, params object[] args)
        {
            destination.UpdateValue(string.Format(format, args));
        }
    }
}
