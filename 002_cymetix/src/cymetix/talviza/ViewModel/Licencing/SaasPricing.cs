/*
 * Holds the price of a SaaS job for a pricing dialog. It fetches the price from the licensing
 * service and turns the cent amounts into credit values. From those it derives the amount to pay,
 * any shortfall, display texts and visibility flags. Each amount setter raises change
 * notifications for every derived property that reads it, so bindings refresh without those
 * properties having setters. RunCalculateCommand writes the edited record counts back into the job
 * info and fetches the price again.
 */
using cymetix.talviza.ServiceClient;
using IO.Swagger.Client;
using IO.Swagger.Model;
using System;
using System.Windows;
using Telerik.Windows.Controls;

namespace cymetix.talviza.ViewModel.Licencing
{
    public class SaasPricing : ViewModelBase
    {
        /// <summary>
        /// Chains to the main constructor, so it also calls the pricing service, using a job info
        /// whose counts are all zero. Only this constructor creates the command.
        /// </summary>
        public SaasPricing()
          : this("dummy", new PlainSaasJobInfo("dummy", new int?(0), new int?(0), new int?(0)))
        {
            RunCalculateCommand = new DelegateCommand(RunCalculate);
        }

        private double jobAmount;

        /// <summary>
        /// Derived values depend on this amount, so their notifications are raised here as well.
        /// </summary>
        public double JobAmount
        {
            get => jobAmount;
            private set
            {
                if (jobAmount == value)
                    return;
                jobAmount = value;
                RaisePropertyChanged("AmountToPay");
                RaisePropertyChanged("InsufficientFunds");
                RaisePropertyChanged("InsufficientFundsText");
                RaisePropertyChanged("AmountToPayText");
                RaisePropertyChanged("AgreementText");
                RaisePropertyChanged("JobAmountText");
                RaisePropertyChanged("JobAmount");
            }
        }

        private double coveredByExistingLicense;

        public double CoveredByExistingLicense
        {
            get => coveredByExistingLicense;
            private set
            {
                if (coveredByExistingLicense == value)
                    return;
                coveredByExistingLicense = value;
                RaisePropertyChanged("AmountToPay");
                RaisePropertyChanged("InsufficientFunds");
                RaisePropertyChanged("InsufficientFundsText");
                RaisePropertyChanged("AmountToPayText");
                RaisePropertyChanged("AgreementText");
                RaisePropertyChanged("CoveredByExistingLicenseText");
                RaisePropertyChanged("CoveredByExistingLicense");
            }
        }

        private double tokensBalance;

        public double TokensBalance
        {
            get => tokensBalance;
            private set
            {
                if (tokensBalance == value)
                    return;
                tokensBalance = value;
                RaisePropertyChanged("InsufficientFunds");
                RaisePropertyChanged("InsufficientFundsText");
                RaisePropertyChanged("TokensBalanceText");
                RaisePropertyChanged("AgreementText");
                RaisePropertyChanged("TokensBalance");
            }
        }

        /// <summary>
        /// Amount left after the existing licence coverage; for example, 12.50 minus 2.50 gives 10.
        /// </summary>
        public double AmountToPay
        {
            get => JobAmount - CoveredByExistingLicense;
        }

        /// <summary>
        /// Zero when the balance covers the amount, otherwise the negative shortfall. For example,
        /// a balance of 7 against 10 gives -3, and a balance of 15 gives 0.
        /// </summary>
        public double InsufficientFunds
        {
            get => Math.Min(0.0, TokensBalance - AmountToPay);
        }

        public string AmountToPayText
        {
            // "0.##" prints up to two decimals with no trailing zeros: 10.5 gives "10.5" and 10
            // gives "10".
            get => AmountToPay.ToString("0.##");
        }

        public string InsufficientFundsText
        {
            get => InsufficientFunds.ToString("0.##");
        }

        public string CoveredByExistingLicenseText
        {
            get => CoveredByExistingLicense.ToString("0.##");
        }

        public string TokensBalanceText
        {
            get => TokensBalance.ToString("0.##");
        }

        public string JobAmountText
        {
            get => JobAmount.ToString("0.##");
        }

        private int licenceRecordCount;

        public int LicenceRecordCount
        {
            get => licenceRecordCount;
            private set
            {
                if (licenceRecordCount == value)
                    return;
                licenceRecordCount = value;
                RaisePropertyChanged("LicenceRecordCount");
            }
        }

        private int projectRecordCount;

        /// <summary>
        /// Public setter lets the user edit the record count that RunCalculate sends back to the
        /// service.
        /// </summary>
        public int ProjectRecordCount
        {
            get => projectRecordCount;
            set
            {
                if (projectRecordCount == value)
                    return;
                projectRecordCount = value;
                RaisePropertyChanged("ProjectRecordCount");
            }
        }

        private int duplicateRecordsCount;

        public int DuplicateRecordsCount
        {
            get => duplicateRecordsCount;
            set
            {
                if (duplicateRecordsCount == value)
                    return;
                duplicateRecordsCount = value;
                RaisePropertyChanged("DuplicateRecordsCount");
            }
        }

        private bool agreeToPay;

        public bool AgreeToPay
        {
            get => agreeToPay;
            set
            {
                if (agreeToPay == value)
                    return;
                agreeToPay = value;
                RaisePropertyChanged("AgreeToPay");
            }
        }

        /// <summary>
        /// Rebuilt on each read from AmountToPay and TokensBalance; the setters of those amounts
        /// raise its notification.
        /// </summary>
        public string AgreementText
        {
            get => "I agree to deduct " + AmountToPay.ToString("0.##") + " credits from balance (" + TokensBalance.ToString("0.##") + ") after the operation is completed.";
        }

        private Visibility pricingVisibility = Visibility.Collapsed;

        public Visibility PricingVisibility
        {
            get => pricingVisibility;
            set
            {
                if (pricingVisibility == value)
                    return;
                pricingVisibility = value;
                RaisePropertyChanged("PricingVisibility");
            }
        }

        private Visibility errorVisibility = Visibility.Collapsed;

        public Visibility ErrorVisibility
        {
            get => errorVisibility;
            set
            {
                if (errorVisibility == value)
                    return;
                errorVisibility = value;
                RaisePropertyChanged("ErrorVisibility");
            }
        }

        private Visibility agreementVisibility = Visibility.Collapsed;

        public Visibility AgreementVisibility
        {
            get => agreementVisibility;
            set
            {
                if (agreementVisibility == value)
                    return;
                agreementVisibility = value;
                RaisePropertyChanged("AgreementVisibility");
            }
        }

        private Visibility insuficientFundsVisibility = Visibility.Collapsed;

        public Visibility InsuficientFundsVisibility
        {
            get => insuficientFundsVisibility;
            set
            {
                if (insuficientFundsVisibility == value)
                    return;
                insuficientFundsVisibility = value;
                RaisePropertyChanged("InsuficientFundsVisibility");
            }
        }

        private string errorMessage = "";

        /// <summary>
        /// Requires plainSaasJobInfo.DuplicatesCount to have a value, because its Value is read
        /// directly; the price is fetched before PlainSaasJobInfo is stored.
        /// </summary>
        public SaasPricing(string projectName, PlainSaasJobInfo plainSaasJobInfo)
        {
            Calculate(projectName, plainSaasJobInfo);
            PlainSaasJobInfo = plainSaasJobInfo;
            DuplicateRecordsCount = plainSaasJobInfo.DuplicatesCount.Value;
        }

        public void Calculate(string projectName, PlainSaasJobInfo plainSaasJobInfo)
        {
            try
            {
                var api = ServiceDispatcher.DefaultApi;
                string str = projectName;
                PlainSaasJobInfo body = plainSaasJobInfo;
                SaasJobPriceCalculation saasJobPriceCalculation = api.LicensingCalcSaasJobPricePost(str, body);
                // Service amounts are in cents and become credits by dividing by 100; for example,
                // 1234 gives 12.34.
                JobAmount = saasJobPriceCalculation.JobAmountInCents.Value / 100.0;
                CoveredByExistingLicense = saasJobPriceCalculation.CoveredByExistingLicenseInCents.Value / 100.0;
                TokensBalance = saasJobPriceCalculation.TokensBalanceInCents.Value / 100.0;
                LicenceRecordCount = saasJobPriceCalculation.LicenceRecordCount.Value;
                ProjectRecordCount = saasJobPriceCalculation.ProjectRecordCount.Value;
                // Pricing shows only when something remains to pay. Agreement and
                // insufficient-funds views show exactly one of the two, split at balance equal to
                // amount.
                PricingVisibility = AmountToPay > 0.0 ? Visibility.Visible : Visibility.Collapsed;
                AgreementVisibility = TokensBalance >= AmountToPay ? Visibility.Visible : Visibility.Collapsed;
                InsuficientFundsVisibility = TokensBalance < AmountToPay ? Visibility.Visible : Visibility.Collapsed;
            }
            catch (ApiException)
            {
            }
        }

        public PlainSaasJobInfo PlainSaasJobInfo { get; }

        private DelegateCommand runCalculateCommand;

        public DelegateCommand RunCalculateCommand
        {
            get => runCalculateCommand;
            set
            {
                if (Equals(runCalculateCommand, value))
                    return;
                runCalculateCommand = value;
                RaisePropertyChanged("RunCalculateCommand");
            }
        }

        /// <summary>
        /// Copies the editable counts into the job info before recalculating, so the service prices
        /// the numbers now on screen; the project name sent is empty.
        /// </summary>
        private void RunCalculate(object parameter)
        {
            PlainSaasJobInfo.RecordsCount = new int?(ProjectRecordCount);
            PlainSaasJobInfo.DuplicatesCount = new int?(DuplicateRecordsCount);
            Calculate("", PlainSaasJobInfo);
        }

        public string ErrorMessage
        {
            get => errorMessage;
            set
            {
                // The incoming value is compared before filtering, while the filtered value from
                // ErrorsLog.RemoveHomeSiteData is the one stored and shown.
                if (string.Equals(errorMessage, value, StringComparison.Ordinal))
                    return;
                errorMessage = ErrorsLog.RemoveHomeSiteData(value);
                RaisePropertyChanged("ErrorMessage");
            }
        }
    }
}
