/*
 * Debounces calls: each DoTimedAction restarts a one-shot timer of Delay, and once no call arrives
 * within that Delay, Action runs once with the latest data, or with all data of the burst merged
 * through CoalesceDataFunc. When ActionDispatcher is set the action is queued to it; otherwise it
 * runs on the timer's thread. Stop and Dispose drop a pending burst, and Dispose also detaches the
 * elapsed handler.
 */
namespace Talrotro.FunctionBuilder.Common.Threading
{
    using System;
    using System.Timers;
    using System.Windows.Threading;

    public class TimedAction<T> : IDisposable
    {
        #region Fields
        /// <summary>
        /// One second.
        /// </summary>
        private static TimeSpan DefaultDelay = new TimeSpan(0, 0, 1);

        private readonly object _syncObject = new object();

        private T _data;

        private Timer _timer;

        private bool _isRunning;
        #endregion

        #region Constructors
        public TimedAction()
        {
            this.Delay = DefaultDelay;
        }
        #endregion

        #region Properties
        public TimeSpan Delay { get; set; }

        public Action<T> Action { get; set; }

        /// <summary>
        /// Called as (held data, new data) and its result is kept; with a summing function, calls
        /// with 1, 2 and 3 within the delay give Action(6). When null, the newest data wins.
        /// </summary>
        public Func<T, T, T> CoalesceDataFunc { get; set; }

        /// <summary>
        /// BeginInvoke queues the action asynchronously, so the timer thread does not wait for it.
        /// </summary>
        public Dispatcher ActionDispatcher { get; set; }
        #endregion

        public void DoTimedAction(T data)
        {
            if (Action == null)
            {
                throw new InvalidOperationException("Set the Action property befor calling DoTimedAction");
            }

            lock (_syncObject)
            {
                // The first call of a burst creates the timer; later calls reuse it until it fires,
                // or Stop or Dispose clears it.
                if (_timer == null)
                {
                    _data = data;

                    // AutoReset false makes it fire once per burst; Interval is read from Delay
                    // here, so changing Delay mid-burst takes effect only in the next burst.
                    _timer = new Timer
                    {
                        AutoReset = false,
                        Enabled = false,
                        Interval = Delay.TotalMilliseconds,
                    };

                    _timer.Elapsed += TimerOnElapsed;

                    _timer.Start();
                }
                else
                {
                    // Stopping and restarting counts the full delay again from this latest call.
                    _timer.Stop();

                    _data = (this.CoalesceDataFunc != null) ? this.CoalesceDataFunc(_data, data) : data;

                    _timer.Start();
                }

                _isRunning = true;
            }
        }

        /// <summary>
        /// Discards the pending burst; the held data is not passed on, and the next call starts
        /// fresh with its own data.
        /// </summary>
        public void Stop()
        {
            lock (_syncObject)
            {
                if (_timer != null)
                {
                    _timer.Stop();
                    _timer = null;
                }

                _isRunning = false;
            }
        }

        private void TimerOnElapsed(object sender, ElapsedEventArgs elapsedEventArgs)
        {
            T data;

            lock (_syncObject)
            {
                _isRunning = false;
                // The burst is over, so the next call starts a new one with its own data.
                _timer = null;
                // Taken inside the lock, so a call arriving now cannot change what gets passed.
                data = _data;
            }

            // Runs outside the lock, so a slow Action does not block new calls from starting the
            // next burst.
            if (ActionDispatcher != null)
            {
                ActionDispatcher.BeginInvoke(this.Action, DispatcherPriority.Normal, new object[] { data });
            }
            else
            {
                this.Action.Invoke(data);
            }
        }

        /// <summary>
        /// Read without the lock, so it can lag a concurrent call briefly.
        /// </summary>
        public bool IsRunning
        {
            get { return _isRunning; }
        }

        public void Dispose()
        {
            lock (_syncObject)
            {
                _isRunning = false;

                if (_timer != null)
                {
                    _timer.Elapsed -= TimerOnElapsed;

                    _timer.Stop();
                    _timer = null;
                }
            }
        }
    }
}
