using System.Collections.ObjectModel;
using System.Reflection;
using IO.Swagger.Model;
using Telerik.Windows.Controls;

namespace cymetix.talviza.ViewModel.Licencing
{
    /// <summary>
    /// The licence state, one instance for the whole program. No licence service is reachable from
    /// this program, so the state is always unlicensed: Keys stays empty and nothing adds a key.
    /// </summary>
    public class LicensingViewModel : ViewModelBase
    {
        private static LicensingViewModel instance;

        private LicensingViewModel()
        {
        }

        public static LicensingViewModel GetInstance()
        {
            if (instance == null)
                instance = new LicensingViewModel();
            return instance;
        }

        /// <summary>
        /// Four-part version of this program, for example 1.2.3.4.
        /// </summary>
        public static string GetVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// The valid licence keys.
        /// </summary>
        public ObservableCollection<PlainLicenseKeyInfo> Keys { get; } = new ObservableCollection<PlainLicenseKeyInfo>();

        /// <summary>
        /// Set after a paid operation; Refresh then rereads the balance.
        /// </summary>
        public bool BalanceChanged { get; set; }

        /// <summary>
        /// Set while match results are shown; viewing time is restricted without a valid licence.
        /// PropertyChanged.Fody raises its change.
        /// </summary>
        public bool ViewingResults { get; set; }

        /// <summary>
        /// Rereads the licence state after a change of balance. With no licence service the state
        /// read is unlicensed: no key.
        /// </summary>
        public void Refresh()
        {
            if (!BalanceChanged)
                return;
            Keys.Clear();
            BalanceChanged = false;
        }
    }
}
