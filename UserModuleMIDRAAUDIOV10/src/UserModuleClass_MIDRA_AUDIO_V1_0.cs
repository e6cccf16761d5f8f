/*
 * Supplies the SIMPL+ module class with an empty initializer, an empty nonvolatile structure, and
 * helpers that turn null checks and event or mutex results into the integers 1 or 0.
 */
using Crestron.SimplSharp;
using Crestron.Logos.SplusObjects;

namespace UserModule_MIDRA_AUDIO_V1_0
{
    public partial class UserModuleClass_MIDRA_AUDIO_V1_0 : Crestron.Logos.SplusObjects.SplusObject
    {
        /// <summary>
        /// Static, so one lock object is shared by every instance of this module class.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        public override void LogosSimplSharpInitialize()
        {

        }
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {

            public SplusNVRAM(SplusObject __caller__) : base(__caller__) {}

        }
        
        public UserModuleClass_MIDRA_AUDIO_V1_0(string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType) : 
            base(InstanceName, ReferenceID, nEncodingType) {}
        
        /// <summary>
        /// Returns 1 for a null reference and 0 for anything else, so IsNull(null) gives 1.
        /// </summary>
        public int IsNull(object obj)
        {
            if (obj != null)
            {
                return 0;
            }
            else
            {
                return 1;
            }
            
        }
        
        public class __CEvent__ : CEvent
        {
            public __CEvent__() {}
            public new void Close() { base.Close(); }
            /// <summary>
            /// These members hide the base methods with new and map true to 1 and false to 0; a
            /// call made through a plain CEvent reference reaches the base bool version instead.
            /// </summary>
            public new int Reset() { if (base.Reset() == true) return 1; else return 0;}
            public new int Set() { if (base.Set() == true) return 1; else return 0;}            
            public new int Wait( int timeOutInMs) { if (base.Wait( timeOutInMs) == true) return 1; else return 0;}
        } 
        
        public class __CMutex__ : CMutex
        {
            public __CMutex__() {}
            public new void Close() { base.Close(); }
            public new void ReleaseMutex() { base.ReleaseMutex();}
            /// <summary>
            /// Returns 1 when the base wait reports true, otherwise 0.
            /// </summary>
            public new int WaitForMutex() { if( base.WaitForMutex() ) return 1; else return 0;}
        }
         
    }
}
