/*
 * Parses an error reply of the form {"error":{"code":...,"message":...}} into an ErrorsHandler
 * whose error property holds the code and message as strings. When parsing throws, the input and
 * exception message go to TdLogger.err and the caller gets null.
 */
using Newtonsoft.Json;
using System;

namespace libEvnenix.json.errors
{
    public class Error
    {
        public string code { get; set; }
        public string message { get; set; }
    }

    public class ErrorsHandler
    {
        public Error error { get; set; }

        public static ErrorsHandler deserialize(string toParse)
        {
            ErrorsHandler value = null;
            try
            {
                value = JsonConvert.DeserializeObject<ErrorsHandler>(toParse);
                
            }
            catch (Exception e)
            {
                TdLogger.err("Cannot deserialize ErrorsHandler. toParse= " + toParse);
                TdLogger.err("Deserialize Exception is: " + e.Message);
            }
            return value;
        }
    }
}
