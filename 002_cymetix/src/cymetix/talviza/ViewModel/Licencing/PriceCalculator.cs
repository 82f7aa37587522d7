/*
 * Groups the SaaS and permanent pricing view models in one bindable object, so a single view can
 * bind to both calculators through its two properties.
 */
namespace cymetix.talviza.ViewModel.Licencing
{
    using Telerik.Windows.Controls;

    internal class PriceCalculator : ViewModelBase
    {      

        public SaasPricing SaasPricing
        {
            get
            {
                return this.saasPricing;
            }

            set
            {
                if (object.Equals(this.saasPricing, value))
                {
                    return;
                }

                this.saasPricing = value;
                this.RaisePropertyChanged(nameof(this.SaasPricing));
            }
        }

        public PermanentPricing PermanentPricing
        {
            get
            {
                return this.permanentPricing;
            }

            set
            {
                if (object.Equals(this.permanentPricing, value))
                {
                    return;
                }

                this.permanentPricing = value;
                this.RaisePropertyChanged(nameof(this.PermanentPricing));
            }
        }

        /// <summary>
        /// Both models are created by field initializers, so bindings find instances from
        /// construction onward. Assigning a different instance raises PropertyChanged, and bound
        /// views switch to it.
        /// </summary>
        private SaasPricing saasPricing = new SaasPricing();

        private PermanentPricing permanentPricing = new PermanentPricing();


    }
}
