using DaldeVex.Model;
using DaldeVex.Model.Helpers;
using DaldeVex.Model.Properties;
using System;
using System.Threading.Tasks;

namespace DaldeVex.Common
{
    /// <summary>
    /// Class that represents audit logger.
    /// </summary>
    public class AuditLogger
    {
        /// <summary>
        /// AuditLogger object reference.
        /// </summary>
        private static AuditLogger _logger;

        /// <summary>
        /// Gets or sets if audit logger is enabled.
        /// </summary>
        public bool IsDBAuditEnabled { get; set; }

        /// <summary>
        /// Gets AuditLogger object.
        /// </summary>
        public static AuditLogger auditLogger
        {
            // The instance is created lazily on first access with no lock, so two threads reading
            // this at once can each build their own instance.
            get
            {
                if (_logger == null)
                {
                    _logger = new AuditLogger();
                }
                return _logger;
            }
        }

        /// <summary>
        /// Default private AuditLogger constructor.
        /// </summary>
        private AuditLogger()
        {
            // The setting is read once, when the instance is built; later changes to the setting
            // do not reach this instance unless IsDBAuditEnabled is set directly.
            IsDBAuditEnabled = Settings.Default.IsDBAuditEnable;
        }

        /// <summary>
        /// Log data base async.
        /// </summary>
        /// <param name="location">Location.</param>
        /// <param name="action">Action that was made.</param>
        /// <param name="description">Action description.</param>
        public void LogToDatabase(String location, String action, String description)
        {
            // When auditing is off, nothing is queued and no background task is started.
            if (!IsDBAuditEnabled)
            {
                return;
            }

            // The write runs on a thread-pool task, so this method returns before the entry
            // reaches the database and callers cannot observe its failure.
            runActionAsync((x, y, z) =>
            {
                AddToDatabase(x, y, z);
            }, location, action, description);
        }

        /// <summary>
        /// Add entry to database.
        /// </summary>
        /// <param name="location">Location.</param>
        /// <param name="action">Action that was made.</param>
        /// <param name="description">Action description.</param>
        private void AddToDatabase(String location, String action, String description)
        {
            // This runs on the background thread and reads the current user at that moment, not at
            // the time LogToDatabase was called. If currentUser is null this throws, and the fault
            // continuation receives the exception.
            String userName = String.Format("{0} ({1})", ApplicationData.applicationData.currentUser.UName, ApplicationData.applicationData.currentUser.FName);
            Model.Helpers.AccountHelper.LogToDatabase(location, action, description, userName);
        }

        /// <summary>
        /// Runs action async.
        /// </summary>
        /// <param name="executeMethod">Action.</param>
        /// <returns>Task.</returns>
        public Task runActionAsync(Action executeMethod)
        {
            // The task is created cold and started explicitly, so the fault continuation is
            // attached to a task that is already running.
            Task t = new Task(() =>
            {
                executeMethod();
            });

            t.Start();
            // The continuation runs only when the action throws; observing antecedent.Exception
            // keeps the fault from going unobserved.
            t.ContinueWith((antecedent) =>
            {
                handleException(antecedent.Exception);
            }, TaskContinuationOptions.OnlyOnFaulted);
            return t;
        }

        /// <summary>
        /// Run action async.
        /// </summary>
        /// <typeparam name="X">Action's parameter type.</typeparam>
        /// <param name="executeMethod">Action.</param>
        /// <param name="param1">Action's parameter.</param>
        /// <returns>Task.</returns>
        public Task runActionAsync<X>(Action<X> executeMethod, X param1)
        {
            Task t = new Task(() =>
            {
                executeMethod(param1);
            });

            t.Start();
            t.ContinueWith((antecedent) =>
            {
                handleException(antecedent.Exception);
            }, TaskContinuationOptions.OnlyOnFaulted);
            return t;
        }

        /// <summary>
        /// Run action async.
        /// </summary>
        /// <typeparam name="X">Type of first action parameter.</typeparam>
        /// <typeparam name="Y">Type of second action parameter.</typeparam>
        /// <param name="executeMethod">Action</param>
        /// <param name="param1">First parameter.</param>
        /// <param name="param2">Second parameter.</param>
        /// <returns>Task</returns>
        public Task runActionAsync<X, Y>(Action<X, Y> executeMethod, X param1, Y param2)
        {
            Task t = new Task(() =>
            {
                executeMethod(param1, param2);
            });

            t.Start();
            t.ContinueWith((antecedent) =>
            {
                handleException(antecedent.Exception);
            }, TaskContinuationOptions.OnlyOnFaulted);

            return t;
        }

        /// <summary>
        /// Run action async.
        /// </summary>
        /// <typeparam name="X">Type of first action parameter.</typeparam>
        /// <typeparam name="Y">Type of second action parameter.</typeparam>
        /// <typeparam name="Z">Type of third action parameter.</typeparam>
        /// <param name="executeMethod">Action</param>
        /// <param name="param1">First parameter.</param>
        /// <param name="param2">Second parameter.</param>
        /// <param name="param3">Third parameter.</param>
        /// <returns>Task</returns>
        public Task runActionAsync<X, Y, Z>(Action<X, Y, Z> executeMethod, X param1, Y param2, Z param3)
        {
            Task t = new Task(() =>
            {
                executeMethod(param1, param2, param3);
            });

            t.Start();
            t.ContinueWith((antecedent) =>
            {
                handleException(antecedent.Exception);
            }, TaskContinuationOptions.OnlyOnFaulted);
            return t;
        }

        private void handleException(Exception ex)
        {
        }
    }
}
