/*
 * Delays a callback until calls stop arriving: each Delay pushes a deadline one second ahead and
 * starts a 200 ms dispatcher timer, whose tick runs the callback once the deadline has passed and
 * no database transaction is open, then stops.
 */
using System;

using System.Windows.Threading;

namespace cymetix.talviza.ViewModel.Project
{
    /// <summary>
    /// amortizes rapid changes 
    /// does an action when timer ends
    /// </summary>
    public class RapidChangesAmortizer
    {
        public delegate void AmortizationEndDelegate();
        public AmortizationEndDelegate OnAmortizationEnd { get; set; }
        private DateTime activationTime;
        private DispatcherTimer timer = new DispatcherTimer();

        public IDbState DbState { get; }

        const int MILISECONDS_DELAY = 1000;

        public RapidChangesAmortizer(IDbState dbState)
        {
            timer.Interval = TimeSpan.FromMilliseconds(200);
            timer.Stop();
            timer.Tick += new EventHandler(Timer_Tick);
            DbState = dbState;
        }

        public void Delay()
        {
            // Calls at 0 and 800 ms move the deadline to 1800 ms, so the callback runs on the
            // first tick after that.
            activationTime = DateTime.Now.AddMilliseconds(MILISECONDS_DELAY);
            if (!timer.IsEnabled)
            {
                timer.Start();
            }
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            if (OnAmortizationEnd != null)
            {
                // While a transaction is open the tick returns early and the timer keeps running,
                // so the callback waits for the transaction to end.
                if (DbState != null && DbState.IsInTransaction()) return;

                if(DateTime.Now > activationTime)
                {
                    OnAmortizationEnd();
                    timer.Stop();
                }
            }
        }

    }
}
