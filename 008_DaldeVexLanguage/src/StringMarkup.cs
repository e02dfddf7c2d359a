/*
 * Supplies a XAML markup extension that returns the object stored under its key in the Strings
 * resource manager.
 */
using System;
using System.Windows.Markup;

namespace DaldeVex.Language
{
    public class StringMarkup : MarkupExtension
    {
        public string key { get; set; }
        public StringMarkup() { }
        public StringMarkup(string resourceKey) => key = resourceKey;
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // A null or empty key returns null without doing a lookup.
            if (string.IsNullOrEmpty(key)) return null;
            return Strings.ResourceManager.GetObject(key);
        }
    }
}
