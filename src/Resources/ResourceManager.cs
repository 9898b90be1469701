/*
 * Translates resource keys into display text from one of two embedded resource sets (English or
 * simplified Chinese) and maps display text back to keys. UpdateResourceManager switches the
 * active resource set, sets the thread and TranslationSource cultures, rebuilds two reverse-lookup
 * indexes and saves the chosen language to the configuration. The key-to-text lookups read from
 * the shared static resource manager, and the text-to-key methods read from the indexes. Until
 * UpdateResourceManager runs, the English set is active and the indexes are empty.
 */
using System;
using System.Text;
using System.Linq;
using System.Threading;
using System.Collections.Generic;
using System.Collections;
using System.Resources;
using System.Globalization;
using System.Windows.Controls;
using System.Windows;
using RalbeRex.Application;


namespace RalbeRex.Resources
{
   public class ResourceManager
   {

      public static readonly String ENGLISH = "en-US";
      public static readonly String CHINESE_SIMPLIFIED = "zh-CN";
      public static readonly String CHINESE_TRADITIONAL = "zh-TW";

      public enum LanguageSetting
      {
         /// <summary>
         /// Only Chinese_Simplified selects a non-English set; every other member falls through to
         /// English.
         /// </summary>
         English, Chinense, Chinese_Simplified, Chinese_Traditional, None
      }
      /// <summary>
      /// Scratch fields shared by all lookups; each call overwrites them.
      /// </summary>
      private static string new_key;
      private static string val;

      private static System.Resources.ResourceManager resource_manager =
                  new System.Resources.ResourceManager("RalbeRex.Resources.Languages.SEnglish",
                                                       typeof(RalbeRex.Resources.ResourceManager).Assembly);
      private static List<DictionaryEntry> resource_entries = new List<DictionaryEntry>();
      /// <summary>
      /// Maps a lowercased resource value to every key that has it, in resource-set order.
      /// </summary>
      private static Dictionary<String, List<String>> resource_val_match = new Dictionary<string, List<string>>();
      /// <summary>
      /// Maps the exact resource value to every key that has it.
      /// </summary>
      private static Dictionary<String, List<String>> resource_val_match_case_invariant = new Dictionary<string, List<string>>();


      /// <summary>
      /// The resource manager and cultures must be set before the resource set is read, because the
      /// set is loaded for TranslationSource's current culture.
      /// </summary>
      public static void UpdateResourceManager(ResourceManager.LanguageSetting mode)
      {
         String culture_code = ResourceManager.ENGLISH;
         switch (mode)
         {
            case ResourceManager.LanguageSetting.Chinese_Simplified:
               // register resource resourceManager
               resource_manager = new System.Resources.ResourceManager(
                    "RalbeRex.Resources.Languages.SChinese",
                     typeof(RalbeRex.Resources.ResourceManager).Assembly);

               RalbeRex.Application.ConfigReader.Instance.Config.LanguageSetting = RalbeRex.Resources.ResourceManager.LanguageSetting.Chinese_Simplified;
               culture_code = ResourceManager.CHINESE_SIMPLIFIED;
               break;
            default:
               resource_manager = new System.Resources.ResourceManager(
                   "RalbeRex.Resources.Languages.SEnglish",
                   typeof(RalbeRex.Resources.ResourceManager).Assembly);

               RalbeRex.Application.ConfigReader.Instance.Config.LanguageSetting = RalbeRex.Resources.ResourceManager.LanguageSetting.English;
               break;
         }

         Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(culture_code);

         TranslationSource.Instance.CurrentCulture = new CultureInfo(culture_code);

         // Passing true, true creates the set if it is not loaded and falls back to parent
         // cultures.
         resource_entries = resource_manager.GetResourceSet(TranslationSource.Instance.CurrentCulture, true, true).OfType<DictionaryEntry>().ToList();


         resource_val_match.Clear();
         resource_val_match_case_invariant.Clear();
         // Duplicate values collect keys: if "Ok" and "Confirm" both hold "OK", the exact index
         // gets "OK" → [Ok, Confirm] and the lowered one gets "ok" → [Ok, Confirm].
         foreach (DictionaryEntry entry in resource_entries)
         {
            String val_org = entry.Value.ToString();
            if (!resource_val_match_case_invariant.ContainsKey(val_org))
            {
               resource_val_match_case_invariant.Add(val_org, new List<string>());
            }
            resource_val_match_case_invariant[val_org].Add(entry.Key.ToString());


            String val = val_org.ToLower();
            if (!resource_val_match.ContainsKey(val))
            {
               resource_val_match.Add(val, new List<string>());
            }
            resource_val_match[val].Add(entry.Key.ToString());

         }
         ConfigReader.Instance.SaveToFile();
      }


      public static void SetParameterNameByResouceKey(String key, ref TextBlock ui_element,
                                                      bool bindToLoc = false)
      {
         if (bindToLoc)
         {
            // Binding uses the full key; only the direct path strips the prefix.
            LocBindingManager.SetLocBinding(ui_element, TextBlock.TextProperty,
               key, "", false, false);
         }
         else
         {
            // "Panel.Speed" becomes "Speed"; without a dot, LastIndexOf gives -1 and the whole key
            // is kept.
            new_key = key.Substring(key.LastIndexOf('.') + 1);
            val = resource_manager.GetString(new_key);
            // A missing or blank translation shows the stripped key itself.
            if (String.IsNullOrWhiteSpace(val)) { ui_element.Text = new_key; }
            else { ui_element.Text = val; }
         }
      }
      public static void SetParameterNameByResouceKey(String key, ref CheckBox ui_element,
                                                      bool bindToLoc = false)
      {
         if (bindToLoc)
         {
            LocBindingManager.SetLocBinding(ui_element, ContentControl.ContentProperty,
               key, "", false, false);
         }
         else
         {
            // Same prefix stripping and fallback as the TextBlock overload, applied to Content.
            new_key = key.Substring(key.LastIndexOf('.') + 1);
            val = resource_manager.GetString(new_key);
            if (String.IsNullOrWhiteSpace(val)) { ui_element.Content = new_key; }
            else { ui_element.Content = val; }
         }
      }

      public static String GetResouceNameByKey(String key, bool keepDot = false)
      {
         if (key != null)
         {
            new_key = keepDot ? key : key.Substring(key.LastIndexOf('.') + 1);// remove . before displaying on the ui
            val = resource_manager.GetString(new_key);
            // A numeric key keeps its full text: "1.5" returns "1.5" rather than the stripped "5";
            // other untranslated keys return the stripped form.
            if (String.IsNullOrEmpty(val)) { double d; if (!double.TryParse(key, out d)) { return new_key; } else { return key; } }
            else { return val; }
         }
         else
         {
            // A null key returns null.
            return key;
         }
      }

      public static String[] GetResourceNamesByKeys(List<String> keys, bool keepDot = false)
      {
         List<String> names = new List<string>();
         names.Capacity = keys.Count;
         // One result per key in input order, so null keys yield null entries.
         foreach (String key in keys) { names.Add(ResourceManager.GetResouceNameByKey(key, keepDot)); }
         return names.ToArray();
      }

      public static String GetKeyByResource(String value, bool caseInvariant = true)
      {
         // When caseInvariant is true values are compared exactly; when false both sides are
         // lowercased. This method reads the resource set on each call instead of using the
         // indexes.
         DictionaryEntry entry = caseInvariant ?
                                 resource_manager.GetResourceSet(TranslationSource.Instance.CurrentCulture, true, true).OfType<DictionaryEntry>().FirstOrDefault(x => x.Value.ToString() == value) :
                                 resource_manager.GetResourceSet(TranslationSource.Instance.CurrentCulture, true, true).OfType<DictionaryEntry>().FirstOrDefault(x => x.Value.ToString().ToLower() == value.ToLower());
         // FirstOrDefault yields a default entry when nothing matches, which is reported as an
         // empty string.
         if (entry.Equals(default(DictionaryEntry))) return String.Empty;
         return entry.Key.ToString();
      }

      public static List<String> GetKeysByResource(String value, bool caseInvariant = true)
      {
         List<String> rets = new List<string>();

         // True looks up the exact-value index, false the lowercased one.
         if (caseInvariant)
         {
            if (resource_val_match_case_invariant.ContainsKey(value))
            {
               // The list returned is the one held in the index, so changes to it alter later
               // lookups.
               return resource_val_match_case_invariant[value];
            }
         }
         else
         {
            if (resource_val_match.ContainsKey(value.ToLower()))
            {
               return resource_val_match[value.ToLower()];
            }
         }

         return rets;
      }

      public static String GetResouceMessageByKey(String key)
      {
         // "A~~B" is split into "A" and "B"; each part is translated or kept literally, then
         // joined with no separator.
         String[] keys = key.Split(new String[] { "~~" }, StringSplitOptions.None);
         String msg = string.Empty;
         String s = "";
         foreach (String k in keys)
         {
            s = resource_manager.GetString(k);
            msg += string.IsNullOrWhiteSpace(s) ? k : s;
         }

         return msg;
      }
   }
}
