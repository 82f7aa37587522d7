/*
 * Replaces the text for the "Toolbox_ViewGalleries" key with the app's own translation and leaves
 * every other key to the base manager.
 */
using Telerik.Windows.Controls;

namespace cymetix.talviza.Localization
{
    class CustomLocalizationManager : LocalizationManager
    {
        public override string GetStringOverride(string key)
        {
            if (key == "Toolbox_ViewGalleries")
                return Translations.ViewGalleries;
            return base.GetStringOverride(key);
        }
    }
}
