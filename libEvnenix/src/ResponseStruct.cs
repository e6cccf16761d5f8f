/*
 * Holds one parsed reply: a status flag, its data fields, the raw frame, and a value that reads as
 * empty when unset.
 */
namespace libEvnenix
{
    public struct ResponseStruct
    {
        public bool status;
        private string theVal;
        public string[] dataElts;
        public string frame;

        public ushort count
        {
            get
            {
                if (dataElts != null) return (ushort)dataElts.Length;

                return 0;
            }
        }

        public string value
        {
            get
            {
                if (theVal == null) return "";
                return theVal;
            }
            set
            {
                theVal = value;
            }
        }

        public string getElt(ushort index)
        {
            // An index past the end gives "" and logs a 1-based position; with two fields,
            // getElt(2) logs "Wrong dataElts index:3".
            if (index >= count)
            {
                TdLogger.err("Wrong dataElts index:" + (index + 1));
                return "";
            }

            return dataElts[index];
        }
    }
}
