/*
 * Holds a reference designator name with four boolean flags, each kept in a private field behind a
 * property. There is no constructor, so a new instance has a null name and every flag false. Each
 * setter returns early when the new value equals the stored one. Nothing else happens on a change,
 * so the result is the same as a plain assignment.
 */
namespace RalbeRex.Plx
{
    public class RefdesFile
    {
        private bool _checkEPlx;
        private bool _checkEPin;
        private bool _checkEPad;
        private bool _checkAllFile;
        private string _refDesName;

        public string refDesName
        {
            get { return _refDesName; }
            set
            {
                // String == compares text, so assigning an equal string leaves the existing stored
                // reference in place.
                if (_refDesName == value)
                {
                    return;
                }
                _refDesName = value;
            }
        }

        public bool checkEPlx
        {
            get { return _checkEPlx; }
            set
            {
                if (_checkEPlx.Equals(value))
                {
                    return;
                }
                _checkEPlx = value;
            }
        }

        public bool checkEPin
        {
            get { return _checkEPin; }
            set
            {
                if (_checkEPin.Equals(value))
                {
                    return;
                }
                _checkEPin = value;
            }
        }

        public bool checkEPad
        {
            get { return _checkEPad; }
            set
            {
                if (_checkEPad.Equals(value))
                {
                    return;
                }
                _checkEPad = value;
            }
        }

        /// <summary>
        /// The property name differs from its field _checkAllFile, but both refer to the same flag.
        /// </summary>
        public bool checkAllFileExist
        {
            get { return _checkAllFile; }
            set
            {
                if (_checkAllFile.Equals(value))
                {
                    return;
                }
                _checkAllFile = value;
            }
        }
    }
}
