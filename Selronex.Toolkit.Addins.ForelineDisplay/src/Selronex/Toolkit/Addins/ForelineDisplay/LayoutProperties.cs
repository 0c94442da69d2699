/*
 * Carries one controller's vacuum layout: how many pumps, boosters, proximity boosters and Equasys
 * chambers it serves, its start order and description, and its port counts. Of the members here,
 * only PortsOnController has a setter.
 */
using System;

namespace Selronex.Toolkit.Addins.ForelineDisplay {
	public partial class LayoutProperties : IEquatable<LayoutProperties> {
		private int _pumps;
		private int _boosters;
		private int _proximityBoosters;
		private int _equasysChambers;
		private int _startOrder;
		private string _startDescription;
		private int _portsOnController;

		public static int TargetGeneration { get; } = 20;
		public static int TargetParamID { get; } = 20;
		public static int TargetConfigID { get; } = 20;

		public int Pumps => _pumps;
		public int Boosters => _boosters;
		public int ProximityBoosters => _proximityBoosters;
		public int EquasysChambers => _equasysChambers;

		public int StartOrder => _startOrder;
		public string StartDescription => _startDescription;

		/// <summary>
		/// VacuumLayoutView.Settings ignores a new layout whose value here exceeds the current
		/// layout's PortsOnController.
		/// </summary>
		public int TotalPortsInUse { get; }

		public int PortsOnController {
			get => _portsOnController;
			set => _portsOnController = value;
		}
	}
}
