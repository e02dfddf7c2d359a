using System;
using System.Windows.Threading;
using DaldeVex.Common;

namespace DaldeVex.Examples
{
    static class CommonExample
    {
        /// <summary>Runs dispatched work at once under a lock: the default service needs WPF's Application, which Mono lacks.</summary>
        internal class InlineDispatcher : IDispatcherService
        {
            public void beginDispatch(Action action) { lock (this) action(); }
            public void dispatch(Action action) { lock (this) action(); }
            public void beginDispatch<T>(Action<T> action, T arg) { lock (this) action(arg); }
            public Dispatcher dispatcher { get { return null; } }
        }

        // info <text>...: sends each text to the home information bar and prints both lists.
        [Example("info")]
        static void Run(string[] args)
        {
            DispatcherService.dispatcherService = new InlineDispatcher();
            foreach (string text in args)
                ApplicationData.applicationData.SendInformation(text, false, InfoLocation.Home);

            foreach (Information information in ApplicationData.applicationData.informations)
                Console.WriteLine("information: " + information.message);
            Console.WriteLine("debug list:");
            Console.WriteLine(ApplicationData.applicationData.debugInformations.Messages);
        }
    }
}
