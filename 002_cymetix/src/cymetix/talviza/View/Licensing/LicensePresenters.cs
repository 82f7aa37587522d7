using System.Windows.Controls;

namespace cymetix.talviza.View.Licensing
{
    /// <summary>
    /// The presenter LicenseKeyInfoControl shows for a licence key: the kind of the key it
    /// inherits as its DataContext (a PlainLicenseKeyInfo).
    /// </summary>
    public abstract class LicensePresenter : UserControl
    {
        protected LicensePresenter()
        {
            var keyType = new TextBlock();
            keyType.SetBinding(TextBlock.TextProperty, "PlainValidLicenseKeyInfo.KeyType");
            Content = keyType;
        }
    }

    public class FloatingLicenseControl : LicensePresenter
    {
    }

    public class TokenLicenseControl : LicensePresenter
    {
    }

    public class NodeLicenseControl : LicensePresenter
    {
    }
}
