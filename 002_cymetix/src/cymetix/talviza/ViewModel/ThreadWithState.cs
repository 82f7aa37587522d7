/*
 * Reports a GUI error to the service. The constructor stores the description, and ThreadProc adds
 * the software version and posts the report through ServiceDispatcher.DefaultApi. ThreadProc takes
 * no parameters, so it can serve as a thread start method with the description supplied
 * beforehand.
 */
using IO.Swagger.Model;
using cymetix.talviza.ServiceClient;
using cymetix.talviza.ViewModel.Licencing;

namespace cymetix.talviza.ViewModel
{
    public class ThreadWithState
    {
        private string errorDescription;
        public ThreadWithState(string errorDescription)
        {
            this.errorDescription = errorDescription;
        }

        public void ThreadProc()
        {
            // The version is read when the report is sent, not when the instance is created.
            string softwareVersion = LicensingViewModel.GetVersion();
            var errorInfo = new ErrorInfo(ErrorInfo.AppEnum.Gui, softwareVersion, errorDescription);
            errorInfo.App = IO.Swagger.Model.ErrorInfo.AppEnum.Gui;
            // send the error to the service.
            ServiceDispatcher.DefaultApi.ShareErrorPost(errorInfo);
        }
    }
}
