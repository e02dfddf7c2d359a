/*
 * Publishes the current local time once per second for binding: a DispatcherTimer started in the
 * constructor ticks on the constructing thread's dispatcher and writes DateTime.Now into now,
 * which raises PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Threading;

namespace DaldeVex.ViewModel
{
    public class SystemDateTime : INotifyPropertyChanged
    {
        #region Objects
        /// <summary>
        /// Stays default(DateTime) until the first tick, about one second after construction.
        /// </summary>
        private DateTime _now;
        #endregion

        #region Events
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        public SystemDateTime()
        {
            DispatcherTimer timer = new DispatcherTimer() { Interval = TimeSpan.FromMilliseconds(1000) };
            timer.Tick += new EventHandler(timer_Tick);
            timer.Start();
        }

        public DateTime now
        {
            get
            {
                return _now;
            }
            private set
            {
                _now = value;

                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("now"));
                }
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            now = DateTime.Now;
        }
    }
}
