/*
 * Defines a structure of eight int fields, PRVWIDTH through PRGLEFT, each starting at 0 and each
 * tagged with its slot 0 to 7 in the attribute. The S+ runtime handles the structure through
 * SplusStructureBase.
 */
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace UserModule_MIDRA_AUX_V1_0
{
    [SplusStructAttribute(-1, true, false)]
    public class STPOSDIM : SplusStructureBase
    {

        [SplusStructAttribute(0, false, false)]
        public int PRVWIDTH = 0;

        [SplusStructAttribute(1, false, false)]
        public int PRVHEIGHT = 0;

        [SplusStructAttribute(2, false, false)]
        public int PRVTOP = 0;

        [SplusStructAttribute(3, false, false)]
        public int PRVLEFT = 0;

        [SplusStructAttribute(4, false, false)]
        public int PRGWIDTH = 0;

        [SplusStructAttribute(5, false, false)]
        public int PRGHEIGHT = 0;

        [SplusStructAttribute(6, false, false)]
        public int PRGTOP = 0;

        [SplusStructAttribute(7, false, false)]
        public int PRGLEFT = 0;

        /// <summary>
        /// The constructor passes the owning module and the volatile flag straight to
        /// SplusStructureBase. The module creates its instances with true.
        /// </summary>
        public STPOSDIM(SplusObject __caller__, bool bIsStructureVolatile) : base(__caller__, bIsStructureVolatile)
        {
        }
    }
}
