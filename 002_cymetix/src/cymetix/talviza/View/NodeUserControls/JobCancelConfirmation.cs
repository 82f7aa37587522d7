using cymetix.talviza.Localization;
using System;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace cymetix.talviza.View.NodeUserControls
{
    /// <summary>
    /// The question the editors ask before they cancel a node's job.
    /// </summary>
    internal static class JobCancelConfirmation
    {
        /// <summary>
        /// Confirmation is non-blocking; cancel runs once the user answers, and only on an explicit
        /// yes (closing the dialog any other way does nothing).
        /// </summary>
        public static void Ask(ContentControl owner, Action cancel)
        {
            RadWindow.Confirm(new DialogParameters
            {
                Header = Translations.Confirm,
                Content = Translations.AreYouSure,
                Closed = (sender, e) =>
                {
                    if (e.DialogResult == true)
                        cancel();
                },
                Owner = owner
            });
        }
    }
}
