// Stand-in for the car-physics library: a plain replacement with the called members only.

namespace CarX
{
	/// <summary>
	/// Everything that describes a car. Defaults are a plausible rear-driven road car on 225/45 R17
	/// tyres. Units: kg, N*m, rev/min, Pa, N/m, N*s/m, degrees; tyre width in mm, profile in % of
	/// width, disc diameter in inches.
	/// </summary>
	[System.Serializable]
	public class CarDesc
	{
		[System.Serializable]
		public class Weight
		{
			public float mass = 1200.0f;
			public float frontPercent = 55.0f;
			public float upPercent = 30.0f;
			public float rightPercent = 50.0f;
			internal Weight Copy() { return (Weight)MemberwiseClone(); }
		}

		[System.Serializable]
		public class Aero
		{
			public float cx = 0.32f;
			public float sx = 2.0f;
			public float frontDownforce = 0.0f;
			public float rearDownforce = 0.0f;
			internal Aero Copy() { return (Aero)MemberwiseClone(); }
		}

		[System.Serializable]
		public class Transmission
		{
			public GearType gearType = GearType.RearWheelDrive;
			public float diffLockCoef = 100.0f;
			internal Transmission Copy() { return (Transmission)MemberwiseClone(); }
		}

		[System.Serializable]
		public class GearBox
		{
			public float[] gears = new float[] { 3.6f, 2.2f, 1.5f, 1.2f, 1.0f, 0.85f };
			public float gearR = 3.4f;
			public float finalDrive = 3.7f;
			public float gearUpRPM = 6000.0f;
			public float gearDownRPM = 3000.0f;

			internal GearBox Copy()
			{
				GearBox copy = (GearBox)MemberwiseClone();
				copy.gears = gears == null ? new float[0] : (float[])gears.Clone();
				return copy;
			}
		}

		[System.Serializable]
		public class Engine
		{
			public float maxTorque = 300.0f;
			public float maxTorqueRPM = 4500.0f;
			public float brakeTorqueRatio = 0.05f;
			public float inertiaRatio = 1.0f;
			public float idleRPM = 900.0f;
			/// <summary>
			/// After the rev limiter cuts the fuel, it comes back this many RPM below the limiter.
			/// </summary>
			public float cutRPM = 500.0f;
			public float revLimiter = 7000.0f;
			public bool turboCharged = false;
			public float turboPressure = 0.8f;
			public bool useTC = false;
			internal Engine Copy() { return (Engine)MemberwiseClone(); }
		}

		[System.Serializable]
		public class Brakes
		{
			public float maxTorque = 3000.0f;
			public float frontPercent = 65.0f;
			public bool useABS = false;
			internal Brakes Copy() { return (Brakes)MemberwiseClone(); }
		}

		[System.Serializable]
		public class Tyre
		{
			public TyreType tyreType = TyreType.Road;
			public float width = 225.0f;
			public float profile = 45.0f;
			public float discDiam = 17.0f;
			public float pressure = 200000.0f;
			internal Tyre Copy() { return (Tyre)MemberwiseClone(); }
		}

		[System.Serializable]
		public class Suspension
		{
			public SuspensionType suspType = SuspensionType.McPherson;
			public float springLength = 0.2f;
			public float stiffness = 50000.0f;
			public float stabilizer = 20000.0f;
			public float absorbCoef = 4000.0f;
			public float slowBump = 3000.0f;
			public float fastBump = 1500.0f;
			public float slowRebound = 4000.0f;
			public float fastRebound = 2000.0f;
			public float toeIn = 0.0f;
			public float camber = -1.0f;
			public float caster = 5.0f;
			public float ackerman = 50.0f;
			/// <summary>
			/// Steering angle of the front wheels at full lock.
			/// </summary>
			public float frontLock = 35.0f;
			internal Suspension Copy() { return (Suspension)MemberwiseClone(); }
		}

		public Weight weight = new Weight();
		public Aero aero = new Aero();
		public Transmission transmission = new Transmission();
		public GearBox gearBox = new GearBox();
		public Engine engine = new Engine();
		public Brakes brakes = new Brakes();
		public Tyre frontTyre = new Tyre();
		public Tyre rearTyre = new Tyre();
		public Suspension frontSuspension = new Suspension();
		public Suspension rearSuspension = new Suspension();

		/// <summary>
		/// A deep copy: no part or array is shared with this description. A missing part is taken
		/// from the defaults.
		/// </summary>
		public CarDesc Clone()
		{
			CarDesc copy = new CarDesc();
			if (weight != null) copy.weight = weight.Copy();
			if (aero != null) copy.aero = aero.Copy();
			if (transmission != null) copy.transmission = transmission.Copy();
			if (gearBox != null) copy.gearBox = gearBox.Copy();
			if (engine != null) copy.engine = engine.Copy();
			if (brakes != null) copy.brakes = brakes.Copy();
			if (frontTyre != null) copy.frontTyre = frontTyre.Copy();
			if (rearTyre != null) copy.rearTyre = rearTyre.Copy();
			if (frontSuspension != null) copy.frontSuspension = frontSuspension.Copy();
			if (rearSuspension != null) copy.rearSuspension = rearSuspension.Copy();
			return copy;
		}
	}
}
