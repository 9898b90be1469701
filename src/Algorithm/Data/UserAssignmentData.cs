/*
 * Holds one user assignment record: an assigned user, an mpn, a program name and a
 * LibraryAssignmentType. Each string starts empty and the type starts at NONE. Clone builds a new
 * instance from the four fields. Strings are immutable and the type is an enum, so nothing
 * changeable is shared between the copy and its source.
 */
using System;

namespace RalbeRex.Algorithm.Data
{
    public class UserAssignmentData
    {
        /// <summary>
        /// Starting the strings as empty rather than null lets a fresh record be compared or
        /// concatenated without null checks.
        /// </summary>
        public UserAssignmentData() 
        { 
            _assigned_user = string.Empty; 
            _mpn = string.Empty;
            _program_name = string.Empty;
            _assignment_type = Application.Enum.LibraryAssignmentType.NONE;
        }

        private string _assigned_user;
        public string assigned_user
        {
            get { return _assigned_user; }
            set { _assigned_user = value; }
        }

        private string _mpn;
        public string mpn
        {
            get { return _mpn; }
            set { _mpn = value; }
        }

        private string _program_name;
        public string program_name
        {
            get { return _program_name; }
            set { _program_name = value; }
        }

        private Application.Enum.LibraryAssignmentType _assignment_type;
        public Application.Enum.LibraryAssignmentType assignment_type
        {
            get { return _assignment_type; }
            set { _assignment_type = value; }
        }

        public UserAssignmentData Clone()
        {
            return new UserAssignmentData
            {
                _assigned_user = _assigned_user,
                _mpn = _mpn,
                _program_name = _program_name,
                _assignment_type = _assignment_type,
            };
        }
    }
}
