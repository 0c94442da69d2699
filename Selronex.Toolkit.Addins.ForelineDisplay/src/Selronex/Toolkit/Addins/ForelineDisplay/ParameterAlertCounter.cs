using System;
using System.Collections.Generic;
using System.Linq;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.DeviceIdentifier;
using Selronex.Toolkit.Plf.MessageParser;

namespace Selronex.Toolkit.Addins.ForelineDisplay {
	/// <summary>
	/// Counts the alerts of a comms core whose core keeps no alert collection of its own: a parameter
	/// value sent with an alert priority (Extreme = 1, Major = 2, Minor = 3) is a live alert of that
	/// priority; once the parameter is sent again without one, the alert is over.
	/// </summary>
	internal sealed class ParameterAlertCounter : IAlertCounter, IDisposable {
		private readonly AbstractCommsCore _core;
		private readonly Dictionary<int, int> _livePriority = new Dictionary<int, int>();
		private readonly Dictionary<int, int> _overPriority = new Dictionary<int, int>();

		public ParameterAlertCounter(AbstractCommsCore core) {
			_core = core;
			if (_core != null)
				_core.GotParameter += OnGotParameter;
		}

		public event EventHandler CountsChanged;

		public int CountAllAlerts => CountAllLive + CountAllOver;

		public int CountAllLive {
			get {
				lock (_livePriority)
					return _livePriority.Count;
			}
		}

		public int CountAllOver {
			get {
				lock (_livePriority)
					return _overPriority.Count;
			}
		}

		public int CountAtPriority(int priority) => CountLiveAtPriority(priority) + CountOverAtPriority(priority);

		public int CountLiveAtPriority(int priority) {
			lock (_livePriority)
				return _livePriority.Values.Count(p => p == priority);
		}

		public int CountOverAtPriority(int priority) {
			lock (_livePriority)
				return _overPriority.Values.Count(p => p == priority);
		}

		/// <summary>Takes a parameter value: starts, keeps or ends its alert.</summary>
		internal void Take(ParameterMessage message) {
			var id = message.ParameterIdWithOffset;
			bool changed;
			lock (_livePriority) {
				int live;
				var wasLive = _livePriority.TryGetValue(id, out live);
				if (message.PriorityLevel > 0) {
					changed = !wasLive || live != message.PriorityLevel;
					_livePriority[id] = message.PriorityLevel;
					_overPriority.Remove(id);
				} else {
					changed = wasLive;
					if (wasLive) {
						_livePriority.Remove(id);
						_overPriority[id] = live;
					}
				}
			}

			if (changed)
				CountsChanged?.Invoke(this, EventArgs.Empty);
		}

		public void Dispose() {
			if (_core != null)
				_core.GotParameter -= OnGotParameter;
		}

		private void OnGotParameter(object sender, GotParameterEventArgs e) => Take(e.Message);
	}
}
