/*
 * Computes a permanent-license price for data binding. UserCount and PlainLimitationsKeyInfo are
 * the bound inputs. Calculate, run directly or through RunCalculateCommand, passes both to the
 * service client's pricing call and stores the scaled result in Price. Every property raises
 * PropertyChanged only when its value changes. A service ApiException is logged and shown as a
 * localized ErrorMessage instead of being thrown.
 */
namespace cymetix.talviza.ViewModel.Licencing
{
    using System;

    using Telerik.Windows.Controls;

    public class PermanentPricing : ViewModelBase
    {
        public PermanentPricing()
        {
            // The command ignores its parameter and just calls Calculate, so a bound control
            // triggers the same service request as a direct call.
            this.RunCalculateCommand = new DelegateCommand(this.RunCalculate);
        }

        public int UserCount
        {
            get
            {
                return this.userCount;
            }

            set
            {
                if (this.userCount == value)
                {
                    return;
                }

                this.userCount = value;
                this.RaisePropertyChanged(nameof(this.UserCount));
            }
        }

        public IO.Swagger.Model.PlainLimitationsKeyInfo PlainLimitationsKeyInfo
        {
            get
            {
                return this.plainLimitationsKeyInfo;
            }

            set
            {
                // object.Equals defers to the model's own equality, so assigning an equal instance
                // raises no notification.
                if (object.Equals(this.plainLimitationsKeyInfo, value))
                {
                    return;
                }

                this.plainLimitationsKeyInfo = value;
                this.RaisePropertyChanged(nameof(this.PlainLimitationsKeyInfo));
            }
        }

        public decimal Price
        {
            get
            {
                return this.price;
            }

            // The setter is private, so Price changes only through Calculate; bound views can read
            // it but not write it.
            private set
            {
                if (decimal.Equals(this.price, value))
                {
                    return;
                }

                this.price = value;
                this.RaisePropertyChanged(nameof(this.Price));
            }
        }

        public string ErrorMessage
        {
            get
            {
                return this.errorMessage;
            }

            set
            {
                if (string.Equals(this.errorMessage, value, StringComparison.Ordinal))
                {
                    return;
                }

                // The assigned text goes through ErrorsLog.RemoveHomeSiteData before it is stored,
                // so the stored message can differ from the value that was set.
                this.errorMessage = ErrorsLog.RemoveHomeSiteData(value);
                this.RaisePropertyChanged(nameof(this.ErrorMessage));
            }
        }

        public void Calculate()
        {
            try
            {
                var price = cymetix.talviza.ServiceClient.ServiceDispatcher.DefaultApi.LicensingCalcLicensePricePost(this.UserCount, this.PlainLimitationsKeyInfo);
                // The result is cast to decimal before dividing by 100.0M, so the division stays
                // exact: for example, 12345 becomes 123.45.
                this.Price = ((decimal)price.Value) / 100.0M;
            }
            catch (IO.Swagger.Client.ApiException exception)
            {
                // Only ApiException is caught. Price keeps its previous value, and other exception
                // types still reach the caller.
                ErrorsLog.AddSwaggerError(string.Empty, exception);
                this.ErrorMessage = cymetix.talviza.Localization.Translations.NotConnected;
            }
        }

        public DelegateCommand RunCalculateCommand
        {
            get
            {
                return this.runCalculateCommand;
            }

            set
            {
                if (object.Equals(this.runCalculateCommand, value))
                {
                    return;
                }

                this.runCalculateCommand = value;
                this.RaisePropertyChanged(nameof(this.RunCalculateCommand));
            }
        }

        private void RunCalculate(object parameter)
        {
            this.Calculate();
        }

        private decimal price;
        /// <summary>
        /// Starts at 1, so a calculation run before any input asks for a single user's price.
        /// </summary>
        private int userCount = 1;
        /// <summary>
        /// The default limitations are built once, when the view model is constructed, with the
        /// current time as the first argument.
        /// </summary>
        private IO.Swagger.Model.PlainLimitationsKeyInfo plainLimitationsKeyInfo = new IO.Swagger.Model.PlainLimitationsKeyInfo(DateTime.Now, 30, 100000);
        private string errorMessage = string.Empty;
        private DelegateCommand runCalculateCommand;
    }
}
