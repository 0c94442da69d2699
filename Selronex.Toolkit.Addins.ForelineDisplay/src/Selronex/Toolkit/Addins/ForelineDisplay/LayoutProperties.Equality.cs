namespace Selronex.Toolkit.Addins.ForelineDisplay {
	public partial class LayoutProperties {
		/// <summary>
		/// A layout: the number of pumps, boosters, proximity boosters and Equasys chambers, and the
		/// order they are started in. Each of them takes one port of the controller.
		/// </summary>
		public LayoutProperties(int pumps, int boosters, int proximityBoosters, int equasysChambers, int startOrder, string startDescription) {
			_pumps = pumps;
			_boosters = boosters;
			_proximityBoosters = proximityBoosters;
			_equasysChambers = equasysChambers;
			_startOrder = startOrder;
			_startDescription = startDescription;
			TotalPortsInUse = pumps + boosters + proximityBoosters + equasysChambers;
		}

		public bool Equals(LayoutProperties other) {
			if (other is null)
				return false;
			if (ReferenceEquals(this, other))
				return true;
			return _pumps == other._pumps
				&& _boosters == other._boosters
				&& _proximityBoosters == other._proximityBoosters
				&& _equasysChambers == other._equasysChambers
				&& _startOrder == other._startOrder
				&& _startDescription == other._startDescription
				&& _portsOnController == other._portsOnController;
		}

		public override bool Equals(object obj) => Equals(obj as LayoutProperties);

		public override int GetHashCode() {
			unchecked {
				var hash = _pumps;
				hash = hash * 31 + _boosters;
				hash = hash * 31 + _proximityBoosters;
				hash = hash * 31 + _equasysChambers;
				hash = hash * 31 + _startOrder;
				return hash * 31 + _portsOnController;
			}
		}
	}
}
