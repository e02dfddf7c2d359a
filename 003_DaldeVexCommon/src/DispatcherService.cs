using System;
using System.Windows;
using System.Windows.Threading;

namespace DaldeVex.Common
{
    /// <summary>
    /// Class that represents DispatcherService.
    /// </summary>
    public class DispatcherService : IDispatcherService
    {
        /// <summary>
        /// Local IDispatcher service object.
        /// </summary>
        private static IDispatcherService _dispatcherService;
        
        /// <summary>
        /// Gets or sets dispatcher service.
        /// </summary>
        public static IDispatcherService dispatcherService
        {
            get
            {
                // Lazy creation with no lock; the first caller decides which dispatcher is
                // captured, so the first access should happen on the UI thread when there is no
                // Application.
                if (_dispatcherService == null)
                {
                    _dispatcherService = new DispatcherService();
                }

                return _dispatcherService;
            }
            set
            {
                // Setting this replaces the shared service for every list, which lets tests or
                // hosts inject their own dispatcher.
                _dispatcherService = value;
            }
        }

        /// <summary>
        /// Private DispatcherService constructor.
        /// </summary>
        private DispatcherService()
        {
            if (System.Windows.Application.Current != null)
            {
                dispatcher = System.Windows.Application.Current.Dispatcher;
            }else
            {
                // Without a WPF Application, this binds to the dispatcher of whatever thread first
                // touched the service; work sent to it runs only if that thread pumps messages.
                dispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;
            }
        }

        /// <summary>
        /// Begin dispatch.
        /// </summary>
        /// <param name="action">Action.</param>
        public void beginDispatch(Action action)
        {
            dispatcher.BeginInvoke(action);
        }

        /// <summary>
        /// Dispatch.
        /// </summary>
        /// <param name="action">Action.</param>
        public void dispatch(Action action)
        {
            // Invoke blocks the caller until the action runs; calling it from a thread the UI
            // thread is waiting on will deadlock.
            dispatcher.Invoke(action);
        }

        /// <summary>
        /// Begin dispatch.
        /// </summary>
        /// <typeparam name="T">Action's parameter type.</typeparam>
        /// <param name="action">Action.</param>
        /// <param name="arg">Action's parameter.</param>
        public void beginDispatch<T>(Action<T> action, T arg)
        {
            dispatcher.BeginInvoke(action, arg);
        }

        /// <summary>
        /// Gets dispatcher.
        /// </summary>
        public Dispatcher dispatcher
        {
            get;
            private set;
        }
    }
}
