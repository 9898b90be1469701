/*
 * Reads DescriptionAttribute and BrowsableAttribute from enum fields through reflection, to turn
 * enum values into display text and back. Forward lookups resolve a value or name to its member
 * and take its first DescriptionAttribute. Most of them then pass that text as a key to
 * Resources.ResourceManager.GetResouceNameByKey, and they fall back to the member name when there
 * is no description. Reverse lookups compare a lowercased query against each field's description
 * or name, and against the keys returned by Resources.ResourceManager.GetKeysByResource. The
 * GetEnumsMember overloads build int-keyed maps of value to text and skip members marked
 * Browsable(false).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace RalbeRex.Utilities
{
    public static class EnumManager
    {
        #region members
        /// <summary>
        /// return INT.MIN_VALUE
        /// </summary>
        public static int NULLSEARCH = int.MinValue;
        #endregion

        #region public static methods

        /// <summary>
        /// Prende la descrizione dell'enum specificata in input. Se non è specificata la descrizione,
        /// restituisce il valore scritto nell'enum.
        /// <para> Restituisce la descrizione alla cultura corrente</para>
        /// </summary>
        /// <param name="getLocale">Indica se restituire la descrizione o la descrizione localizzata</param>
        public static string GetDescription(Enum en, bool getLocale = false)
        {
            Type type = en.GetType();
            // ToString gives the member name, so GetMember finds its field; an undefined value
            // such as 7, or a flags combination such as "A, B", finds nothing, and the method
            // returns that text unchanged.
            MemberInfo[] memInfo = type.GetMember(en.ToString());
            if (memInfo != null && memInfo.Length > 0)
            {
                object[] attrs = memInfo[0].GetCustomAttributes(typeof(DescriptionAttribute),
                    false);
                if (attrs != null && attrs.Length > 0)
                {
                    // Only the getLocale path goes through the resource manager; the default
                    // returns the raw Description text.
                    if (getLocale)
                    {
                        return Resources.ResourceManager.GetResouceNameByKey(((DescriptionAttribute)attrs[0]).Description, false);
                    }
                    else
                    {
                        return ((DescriptionAttribute)attrs[0]).Description;
                    }


                }
            }
            return en.ToString();
        }

        /// <summary>
        /// Prende la descrizione dell'enum specificata in input. 
        /// <para> Restituisce la descrizione alla cultura corrente</para>
        /// </summary>
        public static string GetDescription(Type type, string value)
        {
            // Unlike the Enum overload, this one always passes the Description through the
            // resource manager; a value that is not a member name matches nothing and is returned
            // as is.
            MemberInfo[] memInfo = type.GetMember(value);
            if (memInfo != null && memInfo.Length > 0)
            {
                object[] attrs = memInfo[0].GetCustomAttributes(typeof(DescriptionAttribute),
                    false);
                if (attrs != null && attrs.Length > 0)
                {
                    return Resources.ResourceManager.GetResouceNameByKey(((DescriptionAttribute)attrs[0]).Description, false);
                }
            }
            return value;
        }

        /// <summary>
        /// Prende la descrizione dell'enum intero specificato in input
        /// <para> Restituisce la descrizione alla cultura corrente</para>
        /// </summary>
        public static string GetDescription(Type type, int value)
        {
            // Parsing the number's text yields the named member when the value is defined, so a
            // defined 3 becomes its member name; an undefined 3 parses to itself and ToString
            // gives back "3", which GetMember cannot find, so "3" is returned.
            string enumString = Enum.Parse(type, value.ToString()).ToString();
            MemberInfo[] memInfo = type.GetMember(enumString);
            if (memInfo != null && memInfo.Length > 0)
            {
                object[] attrs = memInfo[0].GetCustomAttributes(typeof(DescriptionAttribute),
                    false);
                if (attrs != null && attrs.Length > 0)
                {
                    return Resources.ResourceManager.GetResouceNameByKey(((DescriptionAttribute)attrs[0]).Description, false);
                }
            }
            return enumString;
        }

        /// <summary>
        /// Return list of locale enums
        /// </summary>
        public static List<string> GetEnumsDescription(Type type)
        {
            // Enum members are the public static fields, so the filter drops the instance field
            // that holds the underlying value; ordering by metadata token keeps declaration order,
            // so names ["A", "B"] become their two descriptions in that order.
            List<string> values = type.GetFields().Where(fi => fi.IsStatic).OrderBy(fi => fi.MetadataToken).Select(x => x.Name).ToList();

            // Each name is replaced in place by its description text, or kept when the field has
            // no DescriptionAttribute.
            for (int i = 0; i < values.Count; i++)
                values[i] = GetDescription(type, values[i]);

            return values;
        }

        /// <summary>
        /// Ottengo un valore enum a partire da una stringa (non restituisce la description)
        /// </summary>
        public static T GetValueFromDescription<T>(string description)
        {
            var type = typeof(T);
            if (!type.IsEnum) throw new InvalidOperationException();
            // Matching is case-insensitive through ToLower on both sides; a null description
            // throws here before any search.
            var value_query = description.ToLower();
            var keys_query = Resources.ResourceManager.GetKeysByResource(description, true);
            // A field matches when its lowercased text equals the query or equals any of the keys
            // returned for the description, also lowercased.
            Func<string, bool> cond_func = (x) =>
            {
                return x == value_query || (keys_query.Exists(cmp => cmp.ToLower() == x));
            };
            foreach (var field in type.GetFields())
            {
                // A field with a DescriptionAttribute is matched only on that description, never
                // on its name; fields without one are matched on their name.
                if (Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) is DescriptionAttribute attribute)
                {
                    if (cond_func(attribute.Description.ToLower()))
                        return (T)field.GetValue(null);
                }
                else
                {
                    if (cond_func(field.Name.ToLower()))
                        return (T)field.GetValue(null);
                }
            }
            // No match yields default(T), the zero value, which may coincide with a real member,
            // so a miss cannot be told apart from that member.
            return default(T);
        }

        /// <summary>
        /// Ottengo un valore enum a partire da una stringa (non restituisce la description)
        /// </summary>
        public static int GetValueFromDescription(Type type, string description)
        {
            if (!type.IsEnum) throw new InvalidOperationException();
            var value_query = description.ToLower();
            // Same search as the generic overload, except that the second argument to
            // GetKeysByResource is false here rather than true.
            var keys_query = Resources.ResourceManager.GetKeysByResource(description, false);
            Func<string, bool> cond_func = (desc) =>
            {
                return desc == value_query || (keys_query.Exists(cmp => cmp.ToLower() == desc));
            };

            foreach (var field in type.GetFields())
            {
                if (Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) is DescriptionAttribute attribute)
                {
                    // The unboxing cast to int requires an enum whose underlying type is int;
                    // other underlying types throw InvalidCastException.
                    if (cond_func(attribute.Description.ToLower()))
                        return (int)field.GetValue(null);
                }
                else
                {
                    if (cond_func(field.Name.ToLower()))
                        return (int)field.GetValue(null);
                }
            }
            // A miss returns NULLSEARCH rather than zero, so callers can tell it apart from a
            // member whose value is 0.
            return NULLSEARCH;
        }

        /// <summary>
        /// Restituisce la mappa di corrispondenze tra valore e descrizione in base alla cultura corrente
        /// </summary>
        public static Dictionary<int, string> GetEnumsMember<T>()
        {
            Type type = typeof(T);
            if (!type.IsEnum) throw new InvalidOperationException();

            Array enumValarray = Enum.GetValues(type);

            Dictionary<int, string> enumMembers = new Dictionary<int, string>();
            foreach (object val in enumValarray)
            {
                // val.ToString() gives the member name, so GetField finds the field whose
                // attributes are read.
                FieldInfo oFieldInfo = type.GetField(val.ToString());
                if (oFieldInfo != null)
                {
                    BrowsableAttribute[] visible = oFieldInfo.GetCustomAttributes(typeof(BrowsableAttribute), true) as BrowsableAttribute[];
                    // Members marked Browsable(false) are left out of the map; a member without
                    // the attribute is included.
                    if (visible.Length > 0)
                    {
                        if (!visible[0].Browsable) continue;
                    }

                    DescriptionAttribute[] attrs = oFieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), true) as DescriptionAttribute[];
                    // Keys are the int values, so two members sharing a value make Add throw
                    // ArgumentException; the text is the resource-manager result for the
                    // description, or the member name.
                    enumMembers.Add((int)val, (attrs.Length > 0) ? Resources.ResourceManager.GetResouceNameByKey(attrs[0].Description, false) : val.ToString());
                }
            }
            return enumMembers;
        }

        /// <summary>
        /// Restituisce la mappa di corrispondenze tra valore e descrizione in base alla cultura corrente
        /// </summary>
        public static Dictionary<int, string> GetEnumsMember(Type type)
        {
            // Same steps as the generic GetEnumsMember, for callers that hold only a Type; a
            // non-enum type throws InvalidOperationException.
            if (!type.IsEnum) throw new InvalidOperationException();

            Array enumValarray = Enum.GetValues(type);

            Dictionary<int, string> enumMembers = new Dictionary<int, string>();
            foreach (object val in enumValarray)
            {
                FieldInfo oFieldInfo = type.GetField(val.ToString());
                if (oFieldInfo != null)
                {
                    BrowsableAttribute[] visible = oFieldInfo.GetCustomAttributes(typeof(BrowsableAttribute), true) as BrowsableAttribute[];
                    if (visible.Length > 0)
                    {
                        if (!visible[0].Browsable) continue;
                    }

                    DescriptionAttribute[] attrs = oFieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), true) as DescriptionAttribute[];
                    enumMembers.Add((int)val, (attrs.Length > 0) ? Resources.ResourceManager.GetResouceNameByKey(attrs[0].Description, false) : val.ToString());
                }
            }
            return enumMembers;
        }
        #endregion
    }
}
