// Stand-in for the dispatcher of WPF's Application (003 DispatcherService), which Mono lacks: runs
// dispatched work at once, under a lock.
using System;
using System.Windows.Threading;
using DaldeVex.Common;

namespace DaldeVex.Stubs
{
    public class InlineDispatcher : IDispatcherService
    {
        public void beginDispatch(Action action) { lock (this) action(); }
        public void dispatch(Action action) { lock (this) action(); }
        public void beginDispatch<T>(Action<T> action, T arg) { lock (this) action(arg); }
        public Dispatcher dispatcher { get { return null; } }
    }
}
