/*
 * Runs a delegate taking zero to three arguments as a started task, with the arguments bound when
 * the method is called. Any exception the delegate throws reaches handleException through a
 * continuation that runs only on fault.
 */
using System;
using System.Threading.Tasks;

namespace DaldeVex.MessageNotifier
{
    public class BaseSender
    {
        /// <summary>
        /// The task is created cold and then started. The continuation is attached after Start, and
        /// ContinueWith still runs it even if the task has already faulted.
        /// </summary>
        public System.Threading.Tasks.Task runActionAsync(Action executeMethod)
        {
            var task = new Task(() =>
            {
                executeMethod();
            });
            task.Start();
            task.ContinueWith((antecedent) =>
            {
                handleException(antecedent.Exception);
            }, TaskContinuationOptions.OnlyOnFaulted);

            // Returns the action's own task rather than the continuation, so a caller who awaits
            // it still sees the fault.
            return task;
        }

        /// <summary>
        /// The generic overloads differ only in how many arguments they pass through the closure.
        /// </summary>
        public Task runActionAsync<X>(Action<X> executeMethod, X param1)
        {
            var task = new Task(() =>
            {
                executeMethod(param1);
            });
            task.Start();
            task.ContinueWith((antecedent) =>
            {
                handleException(antecedent.Exception);
            }, TaskContinuationOptions.OnlyOnFaulted);

            return task;
        }

        public Task runActionAsync<X, Y>(Action<X, Y> executeMethod, X param1, Y param2)
        {
            var task = new Task(() =>
            {
                executeMethod(param1, param2);
            });
            task.Start();
            task.ContinueWith((antecedent) =>
            {
                handleException(antecedent.Exception);
            }, TaskContinuationOptions.OnlyOnFaulted);

            return task;
        }

        public Task runActionAsync<X, Y, Z>(Action<X, Y, Z> executeMethod, X param1, Y param2, Z param3)
        {
            var task = new Task(() =>
            {
                executeMethod(param1, param2, param3);
            });
            task.Start();
            task.ContinueWith((antecedent) =>
            {
                handleException(antecedent.Exception);
            }, TaskContinuationOptions.OnlyOnFaulted);

            return task;
        }

        /// <summary>
        /// Receives the faulted task's AggregateException, whose InnerExceptions hold what the
        /// action threw.
        /// </summary>
        private void handleException(Exception ex)
        {
        }
    }
}
