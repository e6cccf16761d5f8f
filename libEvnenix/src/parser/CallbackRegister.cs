/*
 * Collects parsers keyed by template string and attaches callbacks to them. A caller first names a
 * template with addParserTemplate or addParserTemplateNoRegister, then assigns parserFn. The
 * setter reuses the parser already holding that template, or creates a new one and appends it to
 * parserList.
 */
using System.Collections.Generic;



namespace libEvnenix.parser
{
    public class CallbackRegister
    {
        public string name { get; set; }
        protected bool registerFlag = false;
        public delegate void CallbackFunction(ResponseStruct resp);
        public delegate void RetrieveInfosFunction();
        protected CallbackFunction fn;
        public RetrieveInfosFunction retrieveInfoFn { get; set; }
        protected string latestTemplate = "";
        public List<Parser> parserList { get; protected set; }

        public CallbackRegister()
        {
            parserList = new List<Parser>();
        }

        public ushort addParserTemplate(string theTemplate)
        {
            latestTemplate = theTemplate;
            registerFlag = true;
            return 1;
        }
        /// <summary>
        /// registerFlag stays false until the next addParserTemplate call, so a later parserFn
        /// assignment for a new template also uses the two-argument Parser constructor.
        /// </summary>
        public ushort addParserTemplateNoRegister(string theTemplate)
        {
            addParserTemplate(theTemplate);
            registerFlag = false;
            return 1;
        }

        /// <summary>
        /// Example: addParserTemplate("A"), parserFn = f1, parserFn = f2 leaves one parser for "A"
        /// holding both callbacks. registerFlag matters only when a new parser is made, and with no
        /// template set the key is "".
        /// </summary>
        public CallbackFunction parserFn { get {
                return fn;
            } set {
                fn = value;
                Parser P;
                for (int i = 0; i < parserList.Count; i++)
                {
                    if (parserList[i].template == latestTemplate)
                    {
                        parserList[i].addNewCallback(fn);
                        return;
                    }
                }
                if (registerFlag)
                {
                    P = new Parser(latestTemplate);
                }
                else
                {
                    P = new Parser(latestTemplate, false);
                }

                P.addNewCallback(fn);
                parserList.Add(P);
                
            } 
        }
    }
}
