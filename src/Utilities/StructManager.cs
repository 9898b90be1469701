using System;
using System.Collections.Generic;
using System.Reflection;

namespace RalbeRex.Utilities
{
    public static class StructManager
    {
        /// <summary>
        /// Counts public fields, both instance and static, because GetFields() is called without
        /// flags. A null argument throws.
        /// </summary>
        public static int Count(object oStruct)
        {
            //Calculate the total number of fields in the struct
            int numberOfFields = 0;
            Type type = oStruct.GetType(); //the type of the custom struct.
            foreach (var field in type.GetFields())
            {
                numberOfFields++;
            }
            return numberOfFields;
        }
        /// <summary>
        /// Lists only public instance fields, so a static field counted by Count is not included
        /// here.
        /// </summary>
        public static List<string> GetNames(object oStruct)
        {
            //Get the names of the fields in the struct
            List<string> fields = new List<string>();
            Type type = oStruct.GetType(); //the type of the custom struct.
            FieldInfo[] infos = type.GetFields(BindingFlags.Public | BindingFlags.Instance);
            foreach (FieldInfo field in infos)
            {
                fields.Add(field.Name);
            }
            return fields;
        }
    }
}
