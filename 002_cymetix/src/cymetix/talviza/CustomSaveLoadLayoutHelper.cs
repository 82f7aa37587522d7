/*
 * Layout save and load helper for the docking, whose element-loaded hook only passes through to
 * the default behavior.
 */
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.TabControl;
using Telerik.Windows.Controls.Navigation;
using Telerik.Windows.Controls.Docking;
using Telerik.Windows.Controls.GridView;
using cymetix.talviza.Helpers;

// ReSharper disable once CheckNamespace
namespace cymetix.talviza
{
    public class CustomSaveLoadLayoutHelper : DefaultSaveLoadLayoutHelper
    {
        /// <summary>
        /// Called with each restored element and its serialization tag; passes both unchanged to
        /// the base.
        /// </summary>
        protected override void ElementLoadedOverride(string serializationTag, DependencyObject element)
        {
            base.ElementLoadedOverride(serializationTag, element);
        }
    }
}
