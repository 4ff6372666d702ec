using System;
using Xamarin.Forms;

namespace DravoLor.Classes
{
	/// <summary>
	/// Ticks every interval on the UI thread and raises TimeoutReached once the ticks add up to
	/// the timeout; all times are in milliseconds.
	/// </summary>
	public class Timer
	{
		private readonly int interval;
		private readonly int timeout;
		private int timeoutCount;

		/// <summary>
		/// Bumped by Start and Stop, so that only the ticker of the latest Start keeps ticking.
		/// </summary>
		private int run;

		public event EventHandler TimeoutReached;

		public Timer(int interval, int timeout)
		{
			this.interval = interval;
			this.timeout = timeout;
		}

		public void Start()
		{
			int current = ++run;
			Device.StartTimer(TimeSpan.FromMilliseconds(interval), () =>
			{
				if (current != run)
					return false;
				if (++timeoutCount * interval < timeout)
					return true;
				run++;
				TimeoutReached?.Invoke(this, EventArgs.Empty);
				return false;
			});
		}

		public void Stop()
		{
			run++;
		}

		public void ResetTimeoutCount()
		{
			timeoutCount = 0;
		}
	}
}
