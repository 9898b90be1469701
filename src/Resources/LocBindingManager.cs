/*
 * Static helpers that replace a dependency property's binding with one of the localization
 * bindings at run time. Each helper first clears any binding on the property. Then, depending on
 * its arguments, it attaches a LocExtension, LocGenericFormatExtension, LocMessageExtension or
 * LocDropdownBindingExtension.
 */
using RalbeRex.Resources;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Ink;

namespace RalbeRex.Resources
{
    public class LocBindingManager
    {
        #region binding

        public static void SetLocBinding(FrameworkElement ui_element, DependencyProperty dp, string key, string str_format = "", bool is_capitalized = false, bool is_generic = false)
        {
            //1. clear the binding
            BindingOperations.ClearBinding(ui_element, dp);

            //2. set new binding 
            if (string.IsNullOrEmpty(str_format))
            {
                ui_element.SetBinding(dp, new LocExtension(key, is_capitalized));
            }
            else
            {
                if (is_generic)
                {
                    ui_element.SetBinding(dp, new LocGenericFormatExtension(key, str_format, is_capitalized));
                }
                else
                {
                    ui_element.SetBinding(dp, new LocExtension(key, str_format, is_capitalized));
                }
            }
        }

        public static void SetMessageLocBinding(FrameworkElement ui_element, DependencyProperty dp, string msg_key, params object[] msg_params)
        {
            BindingOperations.ClearBinding(ui_element, dp);
            // Zero parameters selects the one-argument constructor, so the converter parameter
            // holds only the key; a null msg_params array throws here.
            if (msg_params.Length == 0)
            {
                ui_element.SetBinding(dp, new LocMessageExtension(msg_key));
            }
            else
            {
                ui_element.SetBinding(dp, new LocMessageExtension(msg_key, msg_params));
            }
        }

        public static void SetDropdownLocBinding(FrameworkElement combo_box, Type content, DependencyProperty dp)
        {
            BindingOperations.ClearBinding(combo_box, dp);
            // A null type leaves the property unbound, because the old binding was already
            // cleared.
            if (content != null)
            {
                combo_box.SetBinding(dp, new LocDropdownBindingExtension(content));
            }
        }

        public static void SetDropdownLocBinding<T>(FrameworkElement combo_box, List<T> content, DependencyProperty dp)
        {
            BindingOperations.ClearBinding(combo_box, dp);
            // An empty list likewise leaves the property unbound; a null list throws on Count.
            if (content.Count > 0)
            {
                combo_box.SetBinding(dp, new LocDropdownBindingExtension(content));
            }
        }

        #endregion
    }
}
