/*
 * Provides XAML markup extensions that build WPF bindings to the translation source, plus a
 * multi-value converter for bindings whose resource key comes from data. Each extension is a
 * Binding or MultiBinding subclass configured in its constructor. Single-key extensions bind the
 * TranslationSource.Instance indexer one-way through a "[key]" path. Composite extensions add such
 * bindings as children and set a converter. LocBindingExtension pairs with LocBindingConverter,
 * which reads the key and an optional format from its child values and looks the text up itself.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace RalbeRex.Resources
{
    /// <summary>
    /// Expects values in the order LocBindingExtension adds them: index 0 is the translation source
    /// binding, whose value is never read, index 1 is the key or list of keys, and an optional
    /// index 2 is the format string.
    /// </summary>
    public class LocBindingConverter : IMultiValueConverter
    {
        /// <summary>
        /// These fields are overwritten at the start of every Convert call, so nothing carries from
        /// one conversion to the next; they only hold the current call's keys, lookups and format.
        /// </summary>
        private List<string> resx_values;
        private List<string> resx_keys;
        private string format_str;

        #region IMultiValueConverter Members

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Only when a third value is present is a List<string> at index 1 treated as several
            // keys.
            bool isFormat = values.Length == 3;
            bool isKeyList = (values[1] is List<string>) && isFormat;

            this.resx_values = new List<string>();
            this.resx_keys  = new List<string>();

            // Example: keys {"A", "B"} become their two translations in the same order, so the
            // format's {0} and {1} line up with the list.
            if (isKeyList)
            {
                resx_keys = values[1] as List<string>;
                resx_values.Capacity = resx_keys.Capacity;

                foreach (string key in resx_keys)
                {
                    resx_values.Add(TranslationSource.Instance[key]);
                }
            }
            else
            {
                // Any other payload becomes a single key through ToString(); a null at index 1
                // throws here, outside the try block.
                resx_keys.Add(values[1].ToString());
                resx_values.Add(TranslationSource.Instance[resx_keys[0]]);
            }

            if (isFormat)
            {                
                // If formatting fails, for example a format "{0} {1}" with only one translated
                // value, or a null format at index 2, Binding.DoNothing leaves the target property
                // at its current value instead of showing partial text.
                try
                {
                    format_str = values[2].ToString();
                    return string.Format(format_str, resx_values.ToArray());
                }
                catch(Exception)
                {
                    return Binding.DoNothing;
                }
            }
            else
            {
                // Without a format binding, the single translation is returned unformatted.
                return resx_values[0];
            }
        }

        /// <summary>
        /// Every binding built here is one-way, so no value flows back to the sources.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }

    /// <summary>
    /// A one-way Binding on the translation source whose path "[name]" reads the source's indexer
    /// with that key.
    /// </summary>
    public class LocExtension : Binding
    {
        private void _Init()
        {
            this.Mode = BindingMode.OneWay;
            this.Source = TranslationSource.Instance;
        }

        /// <summary>
        /// The parameterless form binds path "[]"; LocBindingExtension uses it as child 0, whose
        /// value LocBindingConverter ignores.
        /// </summary>
        public LocExtension() : base("[]")
        {
            this._Init();
        }
        public LocExtension(string name) : base("[" + name + "]")
        {
            this._Init();
        }
        public LocExtension(string name, string format_str) : base("[" + name + "]")
        {
            this._Init();
            this.StringFormat = format_str;
        }
        public LocExtension(string name, bool isCapitalized) : base("[" + name + "]")
        {
            this._Init();
            if (isCapitalized)
            {
                this.Converter = new LocStringCapitalizeConverter();
            }
        }
        /// <summary>
        /// When both are set, WPF applies the capitalize converter first and then StringFormat to
        /// the converted value.
        /// </summary>
        public LocExtension(string name, string format_str, bool isCapitalized) : base("[" + name + "]")
        {
            this._Init();
            this.StringFormat = format_str;
            if (isCapitalized)
            {
                this.Converter = new LocStringCapitalizeConverter();
            }
        }
    }

    /// <summary>
    /// Passes the format and the capitalize flag to LocGenericFormatConverter as a two-element
    /// list, format first and flag second.
    /// </summary>
    public class LocGenericFormatExtension : Binding
    {
        private void _Init()
        {
            this.Mode = BindingMode.OneWay;
            this.Source = TranslationSource.Instance;
            this.Converter = new LocGenericFormatConverter();
        }

        public LocGenericFormatExtension(string name, string format) : base("[" + name + "]")
        {
            this._Init();
            this.ConverterParameter = new List<object>() { format, false };
        }
        /// <summary>
        /// A call with only a name and a format binds to the two-argument constructor above, which
        /// stores the same {format, false} pair.
        /// </summary>
        public LocGenericFormatExtension(string name, string format, bool isCapitalize = false) : base("[" + name + "]")
        {
            this._Init();
            this.ConverterParameter = new List<object>() { format, isCapitalize };
        }

    }

    /// <summary>
    /// Builds one LocExtension child per name, in the given order, and hands the format to
    /// LocStringCustomFormatConverter as the converter parameter.
    /// </summary>
    public class LocMultiExtension : MultiBinding
    {
        private void _Init(string[] names, string str_format)
        {
            for (int i = 0; i < names.Length; ++i)
            {
                var binding = new LocExtension(names[i]);
                this.Bindings.Add(binding);
            }
            this.Converter = new LocStringCustomFormatConverter();
            this.ConverterParameter = str_format;
            this.Mode = BindingMode.OneWay;
        }

        public LocMultiExtension(string str_format, params string[] names)
        {
            this._Init(names, str_format);
        }

        /// <summary>
        /// With exactly three strings this constructor wins over the params overload, so the last
        /// argument is the format; with any other count the format comes first.
        /// </summary>
        public LocMultiExtension(string name1, string name2, string str_format)
        {
            this._Init(new string[] { name1, name2 }, str_format);
        }
    }


    public class LocMessageExtension : Binding
    {
        private void _Init()
        {
            this.Mode = BindingMode.OneWay;
            this.Source = TranslationSource.Instance;
            this.Converter = new LocMessageConverter();
        }
        public LocMessageExtension(string msg_key) : base("[]")
        {
            this._Init();
            this.ConverterParameter = new object[] {msg_key};
        }
        public LocMessageExtension(string msg_key, params object[] msg_params) : base("[]")
        {
            this._Init();
            // msg_params is stored as one nested array element, so the converter parameter holds
            // either the key alone or the key plus the parameter array.
            this.ConverterParameter = new object[] { msg_key, msg_params };
        }
    }

    /// <summary>
    /// Binds data whose value is the resource key: LocBindingConverter receives the translation
    /// source at index 0, the value at path at index 1 and, with format_path, a format string at
    /// index 2.
    /// </summary>
    public class LocBindingExtension : MultiBinding
    {
        private void _Init(string path)
        {
            // 0번쨰 바인딩은 translation source
            var locBinding = new LocExtension();
            // 1번째 바인딩은 payload
            var payloadBinding = new Binding(path);

            // 바인딩 추가
            this.Bindings.Add(locBinding);
            this.Bindings.Add(payloadBinding);

            // convert로 multivalue를 string으로 변환
            this.Converter = new LocBindingConverter();

            // mode
            this.Mode = BindingMode.OneWay;
        }
        public LocBindingExtension(string path)
        {
            this._Init(path);
        }

        public LocBindingExtension(string path, string format_path)
        {
            this._Init(path);
            var formatBinding = new Binding(format_path);
            // Added after _Init so it lands at index 2, which is how the converter detects that a
            // format is present.
            this.Bindings.Add(formatBinding);
        }
    }

    public class LocMessageBindingExtension : MultiBinding
    {
        /// <summary>
        /// Child order is translation source, key and parameters, and this is the order
        /// LocDialogMessageBindingConverter receives.
        /// </summary>
        public LocMessageBindingExtension(string path, string param_path)
        {
            //리소스 파일을 위한 바인딩
            var locBinding = new LocExtension();
            // 리소스 파일 키값을 위한 바인딩. 페이로드.
            var keyBinding = new Binding(path);
            var paramBinding = new Binding(param_path);
            // 바인딩 추가
            this.Bindings.Add(locBinding);
            this.Bindings.Add(keyBinding);
            this.Bindings.Add(paramBinding);
            //mode
            this.Mode = BindingMode.OneWay;
            //value converter
            this.Converter = new LocDialogMessageBindingConverter();
        }
        public LocMessageBindingExtension(string resx_path, string elem_name, string elem_path)
        {
            var locBinding = new LocExtension(resx_path);
            var paramBinding = new Binding(elem_path);
            // The parameter is read from the named element rather than from the DataContext.
            paramBinding.ElementName = elem_name;
            this.Bindings.Add(locBinding);
            this.Bindings.Add(paramBinding);
            this.Mode = BindingMode.OneWay;
            this.Converter = new LocMessageBindingCoverter();
        }
    }

    public class LocDropdownBindingExtension : LocExtension
    {
        /// <summary>
        /// The base LocExtension() constructor runs first, so this binds path "[]" one-way on the
        /// translation source before the converter and content parameter are set.
        /// </summary>
        public LocDropdownBindingExtension(object content)
        {
            this.Converter = new LocDropdownBindingConverter();
            this.ConverterParameter = content;
        }
    }

}
