using System.ServiceProcess;

namespace UserDataService
{
    static class Program
    {
        /// <summary>
        /// The service's start: the service host (Windows' service control manager, or mono-service)
        /// calls it and runs the server until it is stopped.
        /// </summary>
        static void Main()
        {
            ServiceBase.Run(new UserDataServer());
        }
    }
}
