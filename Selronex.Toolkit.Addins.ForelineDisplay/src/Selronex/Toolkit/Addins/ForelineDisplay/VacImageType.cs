namespace Selronex.Toolkit.Addins.ForelineDisplay {
	/// <summary>
	/// The picture an <see cref="AlertStatusPanel"/> cell shows: a dry pump, a proximity booster or
	/// a dry pump of an Equasys chamber.
	/// </summary>
	public enum VacImageType {
		ImageDrypump,
		ImageProximtyBooster,
		ImageDrypumpEquasys
	}
}
