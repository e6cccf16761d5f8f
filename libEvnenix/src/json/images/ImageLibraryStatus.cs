/*
 * Holds one image library entry parsed from JSON: file name, size, hash name, dimensions, and two
 * flags each kept as a bool and as a 1/0 ushort. ImageLibraryStatusValue.deserialize fills value
 * and returns 1 on success or 0 on failure, so callers check the return before reading value.
 */
using System;
using Newtonsoft.Json;

namespace libEvnenix.json.images
{
    public class ImageLibraryStatus
    {
        public string fileName { get; set; }
        public int fileSize { get; set; }
        public string hashName { get; set; }
        public int height { get; set; }
        public ushort uIsUsed { get; set; }
        public bool _isUsed { get; set; }
        /// <summary>
        /// Setting isUsed, including when the JSON reader meets an "isUsed" key, also writes
        /// uIsUsed (true gives 1, false gives 0); assigning _isUsed directly leaves uIsUsed
        /// unchanged.
        /// </summary>
        public bool isUsed
        {
            get { return _isUsed; }
            set { _isUsed = value;
                uIsUsed = (ushort)(_isUsed ? 1 : 0);            }
        }
        public ushort uIsValid { get; set; }
        public bool _isValid { get; set; }
        public bool isValid
        {
            get { return _isValid; }
            set { _isValid = value;
                uIsValid = (ushort)(_isValid ? 1 : 0);
            }
        }
        public int width { get; set; }
    } 
    public class ImageLibraryStatusValue
    {
        public ImageLibraryStatus value;
        public ushort deserialize(string toParse)
        {
            try
            {
                value = JsonConvert.DeserializeObject<ImageLibraryStatus>(toParse);
                if (value != null) return 1;
            }
            catch (Exception e)
            {
                TdLogger.err("Cannot deserialize ImageLibraryStatus. toParse= " + toParse);
                TdLogger.err("Deserialize Exception is: " + e.Message);
            }
            return 0;
        }
    }
}
