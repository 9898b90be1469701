/*
 * Serializable pair of a device name and its model family, stored in private fields and exposed as
 * data members only through the two properties.
 */
using System.Runtime.Serialization;


namespace RalbeRex.Library
{
    [DataContract]
    public class LibraryDeviceFamily
    {
        /// <summary>
        /// Every constructor overwrites these null initializers; the parameterless one leaves both
        /// fields empty.
        /// </summary>
        private string _model_family = null;

        private string _device_name = null;

        // constructor
        public LibraryDeviceFamily()
        {
            this._device_name = string.Empty;
            this._model_family = string.Empty;
        }

        /// <summary>
        /// The family defaults to empty when only a name is given, and the name is stored exactly
        /// as passed, null included.
        /// </summary>
        public LibraryDeviceFamily(string name)
        {
            this._device_name = name;
            this._model_family = string.Empty;
        }

        public LibraryDeviceFamily(string name,string family)
        {
            this._device_name = name;
            this._model_family = family;
        }

        // proprety for device_name
        [DataMember]
        public string device_name
        {
            get { return _device_name; }
            set { _device_name = value; }
        }

        // proprety for model_family
        [DataMember]
        public string model_family
        {
            get { return _model_family; }
            set { _model_family = value; }
        }
    }
}
