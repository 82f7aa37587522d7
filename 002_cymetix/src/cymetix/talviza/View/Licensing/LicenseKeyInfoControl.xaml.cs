/*
 * Shows the presenter that fits a license key. When the data context becomes a
 * PlainLicenseKeyInfo, the KeyType of its PlainValidLicenseKeyInfo picks a floating, token or node
 * license control, and that control becomes the content.
 */
using IO.Swagger.Model;
using System.Windows;
using System.Windows.Controls;

namespace cymetix.talviza.View.Licensing
{
  public partial class LicenseKeyInfoControl : UserControl
  {
    public LicenseKeyInfoControl()
    {
      InitializeComponent();
      DataContextChanged += licenseKeyInfoControl_DataContextChanged;
    }

    private void licenseKeyInfoControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      // A null context or a context of any other type leaves the current content in place.
      if (e.NewValue != null && e.NewValue is PlainLicenseKeyInfo)
      {
        var plainLicenseKeyInfo = e.NewValue as PlainLicenseKeyInfo;
        UserControl licensePresenter = null;
        switch (plainLicenseKeyInfo.PlainValidLicenseKeyInfo.KeyType)
        {
          case PlainValidLicenseKeyInfo.KeyTypeEnum.Floating:
            licensePresenter = new FloatingLicenseControl();
            break;
          case PlainValidLicenseKeyInfo.KeyTypeEnum.Tokens:
            licensePresenter = new TokenLicenseControl();
            break;
          case PlainValidLicenseKeyInfo.KeyTypeEnum.Node:
            licensePresenter = new NodeLicenseControl();
            break;
          // Invalid and unknown key types leave licensePresenter null, so the content set below
          // clears any presenter shown before.
          case PlainValidLicenseKeyInfo.KeyTypeEnum.Invalid:
            break;
          default:
            break;
        }
        Content = licensePresenter;
      }
    }
  }
}
