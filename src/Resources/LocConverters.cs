using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using RalbeRex.Utilities;

namespace RalbeRex.Resources
{
    /// <summary>
    /// Converters of the Loc* bindings (LocBindingExtension.cs). A format that does not fit its
    /// arguments leaves the target as it was, as LocBindingConverter does.
    /// </summary>
    internal static class LocText
    {
        public static string Capitalize(string text)
        {
            if (string.IsNullOrEmpty(text)) return text;
            return char.ToUpper(text[0], CultureInfo.CurrentCulture) + text.Substring(1);
        }

        public static object Format(string format, params object[] args)
        {
            try
            {
                return string.Format(format, args);
            }
            catch (FormatException)
            {
                return Binding.DoNothing;
            }
        }

        /// <summary>
        /// Message arguments arrive as one array, one single value, or nothing.
        /// </summary>
        public static object[] Arguments(object args)
        {
            if (args == null) return new object[0];
            if (args is object[] array) return array;
            return new object[] { args };
        }
    }

    /// <summary>
    /// The translated text with its first letter in upper case.
    /// </summary>
    public class LocStringCapitalizeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return LocText.Capitalize(value as string);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Parameter: { format, capitalize }; the translated text, capitalised on request, put into the
    /// format.
    /// </summary>
    public class LocGenericFormatConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var settings = (List<object>)parameter;
            string text = value as string;
            if ((bool)settings[1])
            {
                text = LocText.Capitalize(text);
            }
            return LocText.Format((string)settings[0], text);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Several translated texts, in binding order, put into the format given as parameter.
    /// </summary>
    public class LocStringCustomFormatConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return LocText.Format((string)parameter, values);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Parameter: { key } or { key, arguments }. The message of the key ("A~~B" chains joined),
    /// with the arguments put into it.
    /// </summary>
    public class LocMessageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var settings = (object[])parameter;
            string message = ResourceManager.GetResouceMessageByKey(settings[0].ToString());
            if (settings.Length < 2)
            {
                return message;
            }
            return LocText.Format(message, LocText.Arguments(settings[1]));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Values: [translation source, key, arguments]; the message of the key with the arguments put
    /// into it. An unset key shows nothing.
    /// </summary>
    public class LocDialogMessageBindingConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            string key = values[1] as string;
            if (string.IsNullOrEmpty(key))
            {
                return string.Empty;
            }
            string message = ResourceManager.GetResouceMessageByKey(key);
            return LocText.Format(message, LocText.Arguments(values.Length > 2 ? values[2] : null));
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Values: [translated text, value of an element]; the value put into the text.
    /// </summary>
    public class LocMessageBindingCoverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return LocText.Format(values[0] as string ?? string.Empty, values[1]);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Parameter: an enum type (its members' descriptions, translated, in declaration order) or a
    /// list of keys (each translated).
    /// </summary>
    public class LocDropdownBindingConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (parameter is Type type && type.IsEnum)
            {
                return EnumManager.GetEnumsDescription(type);
            }
            if (parameter is IEnumerable items && !(parameter is string))
            {
                return items.Cast<object>().Select(item => TranslationSource.Instance[item.ToString()]).ToList();
            }
            return parameter;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
