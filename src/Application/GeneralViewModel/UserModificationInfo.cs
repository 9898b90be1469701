/*
 * Records who created and who last modified an item and when, and Clone produces an independent
 * copy of that record.
 */
using System;

namespace RalbeRex.Application.GeneralViewModel
{
    public class UserModificationInfo
    {
        private string _creator_name;
        private Nullable<DateTime> _created_datetime;
        private string _modifier_name;
        private Nullable<DateTime> _modified_datetime;

        public string creator_name { get { return _creator_name; } set { _creator_name = value; } }
        public Nullable<DateTime> created_datetime { get { return _created_datetime; } set { _created_datetime = value; } }

        public string modifier_name { get { return _modifier_name; } set { _modifier_name = value; } }
        public Nullable<DateTime> modified_datetime { get { return _modified_datetime; } set { _modified_datetime = value; } }


        /// <summary>
        /// The names start as empty strings rather than null, while both times start null (no
        /// value).
        /// </summary>
        public UserModificationInfo()
        {
            _creator_name = string.Empty;
            _created_datetime = null;

            _modifier_name = string.Empty;
            _modified_datetime = null;
        }


        /// <summary>
        /// Copies the four fields through an object initializer, which can reach the private fields
        /// because it runs inside the same class. Strings are immutable and DateTime? is a value
        /// type, so the copy shares nothing changeable with the original.
        /// </summary>
        public UserModificationInfo Clone()
        {
            return new UserModificationInfo()
            {
                _creator_name = _creator_name,
                _created_datetime = _created_datetime,

                _modifier_name = _modifier_name,
                _modified_datetime = _modified_datetime
            };
        }
    }
}
