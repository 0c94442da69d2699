/*
 * Lays out one alert cell per pump of a controller layout. Assigning Settings rebuilds every cell
 * and adds the cells to the control in an order set by the start order. It then works out position
 * values from the control's size and the layout, and calls UpdateLinkedCore, which the CommsCore
 * setter also calls. The cell arrays are exposed read-only to the rest of the assembly.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.Controls;
using System.Threading;

namespace Selronex.Toolkit.Addins.ForelineDisplay {
	public partial class VacuumLayoutView : UserControl {
		private readonly ILoggingService _log;
		private const float fAvailableWidth = 20f;
		private const int numPumps = 20;

		private AlertStatusPanel[] _chamberPumps;

		private AlertStatusPanel[] _equasysPumps;

		private AlertStatusPanel[] _proximityBoosters;
		private AbstractCommsCore _targetCore;

		private System.Threading.Timer _idleTimer;
		private float fMidPoint;
		private float fRightHandClustersStartPosition;
		private float fTotalAvailableHeight;
		private LayoutProperties Global_GenerationLayout;
		private float VacuumHeightsStartPosition;
		private float VacuumWidthsStartPosition;
		private IContainer components;

		public AbstractCommsCore CommsCore {
			get => _targetCore;
			set {
				_targetCore = value;
				UpdateLinkedCore(this, EventArgs.Empty);
			}
		}

		public LayoutProperties Settings {
			get => Global_GenerationLayout;

			// The first layout is always taken; after that a layout is ignored if it needs more
			// ports than the current one offers or equals it, so rereading an unchanged layout
			// does not rebuild the cells.
			set {
				//if it is asking for more images than the number of available ports
				if (Global_GenerationLayout != null && value.TotalPortsInUse > Global_GenerationLayout.PortsOnController)
					return;

				if (Global_GenerationLayout != null && Global_GenerationLayout.Equals(value))
					return;

				Global_GenerationLayout = value;
				VacuumHeightsStartPosition = 0f;
				// Example: width 600 gives 20 + 0.5 * 500 = 270.
				VacuumWidthsStartPosition = 20 + 0.5f * (Width - 100f);
				fTotalAvailableHeight = 0.1f * Height;

				Controls.Clear();
				// Pumps and boosters share one array: indices 0 to Pumps-1 are pumps, the rest
				// boosters, all drawn as dry pumps and created hidden.
				_chamberPumps = new AlertStatusPanel[value.Pumps + value.Boosters];
				// With start order 1, IsType2 holds for indices 1 to Pumps, e.g. Pumps 3 and
				// Boosters 2 marks indices 1, 2 and 3.
				for (var i = 0; i < value.Pumps + value.Boosters; i++)
					_chamberPumps[i] = new AlertStatusPanel {
						VacPumpType = VacImageType.ImageDrypump,
						BreathAnimation = false,
						Anchor = AnchorStyles.Top,
						IsType2 = value.StartOrder == 1 && i > 0 && i <= value.Pumps,
						Visible = false
					};

				_proximityBoosters = new AlertStatusPanel[value.ProximityBoosters];
				for (var i = 0; i < value.ProximityBoosters; i++)
					_proximityBoosters[i] = new AlertStatusPanel {
						VacPumpType = VacImageType.ImageProximtyBooster,
						BreathAnimation = false,
						Anchor = AnchorStyles.Top,
						IsType2 = value.StartOrder == 1 && i > 0 && i <= value.Pumps,
						Visible = false
					};

				_equasysPumps = new AlertStatusPanel[value.EquasysChambers];
				for (var i = 0; i < value.EquasysChambers; i++)
					_equasysPumps[i] = new AlertStatusPanel {
						VacPumpType = VacImageType.ImageDrypumpEquasys,
						BreathAnimation = false,
						Anchor = AnchorStyles.Top,
						IsType2 = value.StartOrder == 1 && i > 0 && i <= value.Pumps,
						Visible = false
					};

				// Start order 0 adds each group in array order. Any other order adds the pumps
				// last to first, then proximity boosters, then boosters, then Equasys chambers.
				if (value.StartOrder == 0) {
					foreach (var br in _chamberPumps)
						Controls.Add(br);
					foreach (var br in _proximityBoosters)
						Controls.Add(br);
					foreach (var br in _equasysPumps)
						Controls.Add(br);
				} else {
					for (var i = value.Pumps - 1; i >= 0; i--)
						Controls.Add(_chamberPumps[i]);
					for (var i = 0; i < value.ProximityBoosters; i++)
						Controls.Add(_proximityBoosters[i]);
					for (var i = value.Pumps; i < value.Pumps + value.Boosters; i++)
						Controls.Add(_chamberPumps[i]);
					for (var i = 0; i < value.EquasysChambers; i++)
						Controls.Add(_equasysPumps[i]);
				}

				fMidPoint = fTotalAvailableHeight / 2f;

				// Example: height 400 and 8 pumps gives a midpoint of 20 and a start of 20 + 120 =
				// 140; with width 600 and 6 pumps it is 270 + 20 - 110 = 180.
				if (value.Pumps >= 7)
					fRightHandClustersStartPosition = fMidPoint + value.Pumps * 15;
				else
					fRightHandClustersStartPosition = VacuumWidthsStartPosition + fAvailableWidth - 110f;

				// The start order then overrides both positions. Only orders 1 and 3 keep the
				// value computed above; 0 and any unknown order give 0 and 10, and order 2 gives
				// 10 and 5.
				switch (value.StartOrder) {
					default:
					case 0:
						VacuumWidthsStartPosition = 0;
						fRightHandClustersStartPosition = fAvailableWidth * 0.5f;
						break;
					case 1:
						VacuumWidthsStartPosition = fRightHandClustersStartPosition;
						fRightHandClustersStartPosition = 0;
						break;
					case 2:
						VacuumWidthsStartPosition = fAvailableWidth * 0.5f;
						fRightHandClustersStartPosition = VacuumWidthsStartPosition * 0.5f;
						break;
					case 3:
						VacuumWidthsStartPosition = fRightHandClustersStartPosition;
						fRightHandClustersStartPosition = VacuumWidthsStartPosition * 0.5f;
						break;
				}

				// UpdateLinkedCore runs here, as in the CommsCore setter, once the new cell arrays
				// are in place.
				UpdateLinkedCore(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Each call wraps the current array; before Settings is first assigned the arrays are null
		/// and Array.AsReadOnly throws ArgumentNullException.
		/// </summary>
		internal ReadOnlyCollection<AlertStatusPanel> PumpCells => Array.AsReadOnly(_chamberPumps);
		internal ReadOnlyCollection<AlertStatusPanel> BoosterCells => Array.AsReadOnly(_proximityBoosters);
		internal ReadOnlyCollection<AlertStatusPanel> ChamberCells => Array.AsReadOnly(_equasysPumps);
	}
}
