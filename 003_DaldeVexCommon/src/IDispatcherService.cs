using System;
using System.Windows.Threading;

namespace DaldeVex.Common
{
    /// <summary>
    /// Methods of IDispatcherService.
    /// </summary>
    public interface IDispatcherService
    {
        /// <summary>
        /// Begin dispatch.
        /// </summary>
        /// <param name="action">Action.</param>
        void beginDispatch(Action action);

        /// <summary>
        /// Dispatch.
        /// </summary>
        /// <param name="action">Action.</param>
        void dispatch(Action action);

        /// <summary>
        /// Begin dispatch.
        /// </summary>
        /// <typeparam name="T">Action's parameter type.</typeparam>
        /// <param name="action">Action.</param>
        /// <param name="arg">Action's parameter.</param>
        void beginDispatch<T>(Action<T> action, T arg);

        /// <summary>
        /// Gets dispatcher.
        /// </summary>
        Dispatcher dispatcher { get; }
    }
}
