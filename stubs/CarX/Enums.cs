// Stand-in for the car-physics library: a plain replacement with the called members only.

namespace CarX
{
	/// <summary>
	/// Which wheels the engine drives.
	/// </summary>
	public enum GearType
	{
		RearWheelDrive,
		FrontWheelDrive,
		AllWheelDrive
	}

	/// <summary>
	/// Who changes gears: the car by its RPMs, or the driver.
	/// </summary>
	public enum GearShiftType
	{
		Automatic,
		Manual
	}

	public enum TyreType
	{
		Road,
		Sport,
		Slick
	}

	public enum SuspensionType
	{
		McPherson,
		DoubleWishbone,
		SolidAxle
	}

	/// <summary>
	/// The kind of ground under a wheel. Rubber is asphalt (rubber laid on a road) and the default.
	/// </summary>
	public enum SurfaceType
	{
		Rubber,
		Dirt,
		Grass,
		Sand,
		Snow
	}
}
