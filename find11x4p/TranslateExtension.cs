/*
 * A XAML markup extension that looks up Text as a key in the app's string resources. The lookup
 * uses the culture that CrossMultilingual reports. When no entry exists, it returns the key
 * itself. One ResourceManager is built on first use and shared by every instance.
 */
using System;
using Xamarin.Forms;
using System.Reflection;
using System.Resources;
using Xamarin.Forms.Xaml;
using System.Globalization;
using Plugin.Multilingual;

namespace find11x4p
{
    /// <summary>
    /// Lets XAML give the key as the element's content instead of a named Text attribute.
    /// </summary>
    [ContentProperty("Text")]
    public class TranslateExtension : IMarkupExtension
    {
        /// <summary>
        /// Lazy defers building the manager to the first lookup; it reads resources named by
        /// ResourceId from this type's own assembly.
        /// </summary>
        private static readonly Lazy<ResourceManager> resmgr = new Lazy<ResourceManager>(() => new ResourceManager(ResourceId, typeof(TranslateExtension).GetTypeInfo().Assembly));
        
        private const string ResourceId = "find11x4p.Languages.AppResources";
        
        public string Text { get; set; }
        public object ProvideValue(IServiceProvider serviceProvider)
        {
        	// A missing key gives an empty string, so no lookup is attempted with null.
        	if (Text == null)
        		return "";
        
            CultureInfo ci = CrossMultilingual.Current.CurrentCultureInfo;
            
            string translation = resmgr.Value.GetString (Text, ci);
        
            // GetString returns null when the key has no entry, so a key "Hello" without a
            // translation is displayed as "Hello".
            if (translation == null)
            {
                translation = Text;
            }
        
            return translation;
        }
    }
}
