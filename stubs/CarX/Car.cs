// Stand-in for the car-physics library: a plain replacement with the called members only.
using UnityEngine;

namespace CarX
{
	/// <summary>
	/// A car on its Rigidbody: controls, gearbox, engine and a simple motion model. Each physics
	/// step it writes the rigidbody's velocity and angular velocity; the engine's physics moves the
	/// transform from them. Wheels (WheelAccessor) read their values from the state kept here.
	/// Positive steer turns left.
	/// </summary>
	[RequireComponent(typeof(Rigidbody))]
	public class Car : MonoBehaviour
	{
		public const int maxNumberOfGears = 8;

		private const float c_gravity = 9.81f;
		private const float c_shiftTime = 0.2f;
		private const float c_crankTime = 0.5f;
		private const float c_wheelBase = 2.6f;
		private const float c_pneumaticTrail = 0.03f;
		private const float c_radToRPM = 60.0f / (2.0f * 3.14159265f);

		[SerializeField]
		private CarDesc m_carDesc = new CarDesc();
		[SerializeField]
		private GearShiftType m_gearShifting = GearShiftType.Automatic;
		[SerializeField]
		private bool m_autoClutch = true;
		[SerializeField]
		private bool m_driftMode = false;

		/// <summary>
		/// The wheels touch the ground while this is set; cleared, the car flies on its rigidbody.
		/// </summary>
		public bool grounded = true;

		private Rigidbody m_rigidbody;
		private Material m_groundMaterial;
		private float m_grip = 1.0f;

		private float m_accelerate;
		private float m_brake;
		private float m_handbrake;
		private float m_clutch;
		private float m_starter;
		private float m_steer;

		private int m_gear;
		private float m_shiftTimer;

		private bool m_engineWorks;
		private float m_crankTimer;
		private bool m_fuelCut;
		private float m_rpm;
		private float m_load;
		private float m_trbRPM;
		private float m_blowOff;
		private float m_lastAccelerate;

		// Motion state read by the wheels.
		private float m_speed;
		private float m_yawRate;
		private float m_driveForce;
		private float m_driveSlip;
		private float m_frontBrakeForce;
		private float m_rearBrakeForce;
		private bool m_frontLocked;
		private bool m_rearLocked;

		private Car m_trailer;
		private Vector3 m_trailerAnchor;
		private Vector3 m_trailerAnchorOnTrailer;
		private float m_trailerSpring;
		private float m_trailerDamper;
		private float m_trailerHorLimit;
		private float m_trailerScrewLimit;

		// Controls

		public float accelerate
		{
			get { return m_accelerate; }
			set { m_accelerate = Mathf.Clamp01(value); }
		}

		public float brake
		{
			get { return m_brake; }
			set { m_brake = Mathf.Clamp01(value); }
		}

		public float handbrake
		{
			get { return m_handbrake; }
			set { m_handbrake = Mathf.Clamp01(value); }
		}

		/// <summary>
		/// 1 is the pedal down (engine disconnected).
		/// </summary>
		public float clutch
		{
			get { return m_clutch; }
			set { m_clutch = Mathf.Clamp01(value); }
		}

		/// <summary>
		/// Above zero the starter cranks a stopped engine; it catches after 0.5 s of cranking.
		/// </summary>
		public float starter
		{
			get { return m_starter; }
			set { m_starter = Mathf.Clamp01(value); }
		}

		/// <summary>
		/// The assistant narrows the lock as speed grows: half at 20 m/s.
		/// </summary>
		public void SetSteer(float steer, bool assist)
		{
			steer = Mathf.Clamp(steer, -1.0f, 1.0f);
			if (assist)
			{
				steer /= 1.0f + Mathf.Abs(m_speed) * 0.05f;
			}
			m_steer = steer;
		}

		public float GetSteer()
		{
			return m_steer;
		}

		// Transmission

		/// <summary>
		/// -1 reverse, 0 neutral, 1.. forward.
		/// </summary>
		public int gear
		{
			get { return m_gear; }
			set { m_gear = Mathf.Clamp(value, -1, numberOfGears); }
		}

		public bool isShifting
		{
			get { return m_shiftTimer > 0.0f; }
		}

		public GearShiftType gearShifting
		{
			get { return m_gearShifting; }
			set { m_gearShifting = value; }
		}

		public bool autoClutch
		{
			get { return m_autoClutch; }
			set { m_autoClutch = value; }
		}

		/// <summary>
		/// Lowers rear grip so the tail slides more easily.
		/// </summary>
		public bool driftMode
		{
			get { return m_driftMode; }
			set { m_driftMode = value; }
		}

		public void GearUp()
		{
			if (m_gear < numberOfGears)
			{
				++m_gear;
				m_shiftTimer = c_shiftTime;
			}
		}

		public void GearDown()
		{
			if (m_gear > -1)
			{
				--m_gear;
				m_shiftTimer = c_shiftTime;
			}
		}

		/// <summary>
		/// Ends a shift, releases the clutch, stops wheelspin and turbo; the gear stays.
		/// </summary>
		public void ResetTransmission()
		{
			m_shiftTimer = 0.0f;
			m_clutch = 0.0f;
			m_driveSlip = 0.0f;
			m_fuelCut = false;
			m_trbRPM = 0.0f;
			m_blowOff = 0.0f;
		}

		// Engine

		public bool isEngineWorks
		{
			get { return m_engineWorks; }
		}

		public void ShutdownEngine()
		{
			m_engineWorks = false;
			m_crankTimer = 0.0f;
		}

		/// <summary>
		/// Set by a replay; the next physics step computes it again from the car.
		/// </summary>
		public float rpm
		{
			get { return m_rpm; }
			set { m_rpm = value; }
		}

		public float load
		{
			get { return m_load; }
		}

		public bool engineTurboCharged
		{
			get { return m_carDesc.engine.turboCharged; }
		}

		/// <summary>
		/// boost in bar, trbRPM 0..0.25 (turbine speed as a fraction), blowOff 0..1 the venting of
		/// the blow-off valve. All zero without a turbo.
		/// </summary>
		public void GetEngineTurboParams(out float boost, out float trbRPM, out float blowOff)
		{
			bool turbo = m_carDesc.engine.turboCharged;
			boost = turbo ? m_carDesc.engine.turboPressure * m_trbRPM / 0.25f : 0.0f;
			trbRPM = turbo ? m_trbRPM : 0.0f;
			blowOff = turbo ? m_blowOff : 0.0f;
		}

		// Motion

		public Vector3 velocity
		{
			get { return m_rigidbody != null ? m_rigidbody.velocity : Vector3.zero; }
		}

		public float speedKMH
		{
			get { return velocity.magnitude * 3.6f; }
		}

		/// <summary>
		/// Aligning moment on the steering (N*m) from the front lateral force; against the steer.
		/// </summary>
		public float steerAlignMom
		{
			get
			{
				if (m_steer == 0.0f)
				{
					return 0.0f;
				}
				float frontLat = Mathf.Abs(AxleLatForce(true));
				return (m_steer > 0.0f ? -1.0f : 1.0f) * frontLat * c_pneumaticTrail;
			}
		}

		public Transform getTransform
		{
			get { return transform; }
		}

		public Rigidbody getRigidbody
		{
			get { return m_rigidbody != null ? m_rigidbody : GetComponent<Rigidbody>(); }
		}

		// Description

		public float frontTyreWidth { get { return m_carDesc.frontTyre.width; } }
		public float frontTyreProfile { get { return m_carDesc.frontTyre.profile; } }
		public float frontTyreDiscDiam { get { return m_carDesc.frontTyre.discDiam; } }
		public float rearTyreWidth { get { return m_carDesc.rearTyre.width; } }
		public float rearTyreProfile { get { return m_carDesc.rearTyre.profile; } }
		public float rearTyreDiscDiam { get { return m_carDesc.rearTyre.discDiam; } }

		public void GetCarDesc(out CarDesc desc)
		{
			desc = m_carDesc.Clone();
		}

		/// <summary>
		/// Keeps a copy of desc; with reset the transmission starts from rest too.
		/// </summary>
		public void SetCarDesc(CarDesc desc, bool reset)
		{
			if (desc == null)
			{
				return;
			}
			m_carDesc = desc.Clone();
			ApplyDesc();
			if (reset)
			{
				ResetTransmission();
			}
		}

		// Trailer

		/// <summary>
		/// Keeps the joint to a trailer; anchor is in this car's space, trailerAnchor in the
		/// trailer's, limits in radians. A null trailer removes the joint.
		/// </summary>
		public void SetTrailer(Car trailer, Vector3 anchor, Vector3 trailerAnchor, float spring, float damper, float horLimit, float screwLimit)
		{
			m_trailer = trailer;
			m_trailerAnchor = anchor;
			m_trailerAnchorOnTrailer = trailerAnchor;
			m_trailerSpring = spring;
			m_trailerDamper = damper;
			m_trailerHorLimit = horLimit;
			m_trailerScrewLimit = screwLimit;
		}

		public Car trailer { get { return m_trailer; } }
		public Vector3 trailerAnchor { get { return m_trailerAnchor; } }
		public Vector3 trailerAnchorOnTrailer { get { return m_trailerAnchorOnTrailer; } }
		public float trailerSpring { get { return m_trailerSpring; } }
		public float trailerDamper { get { return m_trailerDamper; } }
		public float trailerHorLimit { get { return m_trailerHorLimit; } }
		public float trailerScrewLimit { get { return m_trailerScrewLimit; } }

		// Messages

		protected void Awake()
		{
			m_rigidbody = GetComponent<Rigidbody>();
			if (m_carDesc == null)
			{
				m_carDesc = new CarDesc();
			}
			ApplyDesc();
			// The engine runs from the start: the demo scenes have nobody to press the starter
			// for a car that must drive. ShutdownEngine stops it and the starter turns it again.
			m_engineWorks = true;
			m_rpm = m_carDesc.engine.idleRPM;
		}

		protected void FixedUpdate()
		{
			float dt = Time.deltaTime;
			if (dt == 0.0f || m_rigidbody == null)
			{
				return;
			}

			m_groundMaterial = grounded ? FindObjectOfType(typeof(Material)) as Material : null;
			m_grip = !grounded ? 0.0f : m_groundMaterial != null ? m_groundMaterial.friction : 1.0f;

			UpdateStarter(dt);
			UpdateGearbox(dt);
			UpdateMotion(dt);
			UpdateEngine(dt);
		}

		// Model

		private void ApplyDesc()
		{
			if (m_rigidbody != null)
			{
				m_rigidbody.mass = Mathf.Max(m_carDesc.weight.mass, 1.0f);
			}
			m_gear = Mathf.Clamp(m_gear, -1, numberOfGears);
		}

		private int numberOfGears
		{
			get { return m_carDesc.gearBox.gears == null ? 0 : m_carDesc.gearBox.gears.Length; }
		}

		private float GearRatio(int gear)
		{
			if (gear < 0)
			{
				return -m_carDesc.gearBox.gearR;
			}
			if (gear == 0 || gear > numberOfGears)
			{
				return 0.0f;
			}
			return m_carDesc.gearBox.gears[gear - 1];
		}

		private void UpdateStarter(float dt)
		{
			if (!m_engineWorks && m_starter > 0.0f)
			{
				m_crankTimer += dt;
				if (m_crankTimer >= c_crankTime)
				{
					m_engineWorks = true;
					m_crankTimer = 0.0f;
					m_rpm = m_carDesc.engine.idleRPM;
				}
			}
			else
			{
				m_crankTimer = 0.0f;
			}
		}

		private void UpdateGearbox(float dt)
		{
			m_shiftTimer = Mathf.Max(0.0f, m_shiftTimer - dt);
			if (m_gearShifting != GearShiftType.Automatic || isShifting || !m_engineWorks)
			{
				return;
			}
			// Like an automatic in drive: neutral takes first on the throttle.
			if (m_gear == 0 && m_accelerate > 0.1f)
			{
				GearUp();
			}
			else if (m_gear >= 1)
			{
				// Judged on the RPM the road speed gives, so wheelspin does not shift.
				float rpm = Mathf.Min(m_rpm, WheelRPM(m_speed));
				if (rpm > m_carDesc.gearBox.gearUpRPM && m_gear < numberOfGears)
				{
					GearUp();
				}
				else if (rpm < m_carDesc.gearBox.gearDownRPM && m_gear > 1)
				{
					GearDown();
				}
			}
		}

		private float throttle
		{
			get { return m_engineWorks && !m_fuelCut ? m_accelerate : 0.0f; }
		}

		private float EngineTorque(float rpm)
		{
			CarDesc.Engine e = m_carDesc.engine;
			float peak = Mathf.Max(e.maxTorqueRPM, 1.0f);
			float x = (rpm - peak) / peak;
			float torque = e.maxTorque * Mathf.Clamp(1.0f - 0.5f * x * x, 0.3f, 1.0f);
			float boost, trbRPM, blowOff;
			GetEngineTurboParams(out boost, out trbRPM, out blowOff);
			return torque * (1.0f + 0.5f * boost);
		}

		/// <summary>
		/// Engine RPM when the driven tyres' tread moves at speed (m/s) in the current gear.
		/// </summary>
		private float WheelRPM(float speed)
		{
			return Mathf.Abs(speed / TyreRadius(!IsDriven(false)) * GearRatio(m_gear)) * m_carDesc.gearBox.finalDrive * c_radToRPM;
		}

		private void UpdateMotion(float dt)
		{
			Transform t = transform;
			Vector3 forward = t.forward;
			Vector3 up = t.up;
			float mass = Mathf.Max(m_rigidbody.mass, 1.0f);
			float v = Vector3.Dot(m_rigidbody.velocity, forward);
			float frontGrip = m_grip * AxleLoad(true);
			float rearGrip = m_grip * AxleLoad(false) * (m_driftMode ? 0.7f : 1.0f);
			float drivenGrip = IsDriven(true) ? (IsDriven(false) ? frontGrip + rearGrip : frontGrip) : rearGrip;

			// Drive: engine torque through gear, final drive and clutch to the driven tyres.
			float drive = 0.0f;
			if (m_gear != 0 && !isShifting)
			{
				drive = EngineTorque(m_rpm) * throttle * GearRatio(m_gear) * m_carDesc.gearBox.finalDrive * (1.0f - m_clutch) / TyreRadius(!IsDriven(false));
			}
			if (m_carDesc.engine.useTC)
			{
				drive = Mathf.Clamp(drive, -drivenGrip, drivenGrip);
			}
			// Force beyond the grip spins the driven wheels up: e.g. twice the grip gives 6.3 m/s
			// of tread speed over the road.
			float excess = drivenGrip > 0.0f ? Mathf.Abs(drive) / drivenGrip : (drive != 0.0f ? 3.0f : 0.0f);
			float slip = excess <= 1.0f ? 0.3f * excess : Mathf.Min(0.3f + 6.0f * (excess - 1.0f), 20.0f);
			m_driveSlip = Mathf.MoveTowards(m_driveSlip, drive < 0.0f ? -slip : slip, 30.0f * dt);
			m_driveForce = Mathf.Clamp(drive, -drivenGrip, drivenGrip);

			// Brakes: a force beyond the grip locks the wheels (not with ABS); the handbrake locks
			// the rear.
			float brakeForce = m_brake * m_carDesc.brakes.maxTorque / TyreRadius(true);
			float frontShare = Mathf.Clamp01(m_carDesc.brakes.frontPercent * 0.01f);
			float frontBrake = brakeForce * frontShare;
			float rearBrake = brakeForce * (1.0f - frontShare) + m_handbrake * rearGrip * 1.5f;
			bool moving = Mathf.Abs(v) > 0.5f;
			m_frontLocked = moving && !m_carDesc.brakes.useABS && frontBrake > frontGrip;
			m_rearLocked = (m_handbrake > 0.5f) || (moving && !m_carDesc.brakes.useABS && rearBrake > rearGrip);
			m_frontBrakeForce = Mathf.Min(frontBrake, frontGrip);
			m_rearBrakeForce = Mathf.Min(rearBrake, rearGrip);

			if (!grounded)
			{
				m_speed = v;
				m_yawRate = 0.0f;
				return;
			}

			// Speed along the car: drive, then brakes, air drag and rolling resistance.
			CarDesc.Aero aero = m_carDesc.aero;
			float drag = 0.5f * 1.2f * aero.cx * aero.sx * v * v + 0.015f * (AxleLoad(true) + AxleLoad(false));
			v += m_driveForce / mass * dt;
			v = Mathf.MoveTowards(v, 0.0f, (m_frontBrakeForce + m_rearBrakeForce + drag) / mass * dt);

			// Yaw of a two-wheel model, limited by what the tyres can hold sideways.
			float steerAngle = m_steer * m_carDesc.frontSuspension.frontLock * Mathf.Deg2Rad;
			float yaw = -v * steerAngle / c_wheelBase;
			float maxYaw = (m_grip * c_gravity + 0.1f) / Mathf.Max(Mathf.Abs(v), 0.1f);
			yaw = Mathf.Clamp(yaw, -maxYaw, maxYaw);

			m_speed = v;
			m_yawRate = yaw;
			m_rigidbody.velocity = forward * v;
			m_rigidbody.angularVelocity = up * yaw;
		}

		private void UpdateEngine(float dt)
		{
			CarDesc.Engine e = m_carDesc.engine;
			if (!m_engineWorks)
			{
				// Stopped, or turned slowly by the starter.
				m_rpm = Mathf.MoveTowards(m_rpm, m_starter > 0.0f ? 250.0f : 0.0f, 3000.0f * dt);
				m_load = 0.0f;
				m_fuelCut = false;
				m_blowOff = 0.0f;
				m_trbRPM = Mathf.MoveTowards(m_trbRPM, 0.0f, 0.25f * dt);
				return;
			}

			// The limiter cuts the fuel at revLimiter until the RPM falls cutRPM below it.
			if (m_rpm >= e.revLimiter)
			{
				m_fuelCut = true;
			}
			else if (m_rpm < e.revLimiter - e.cutRPM)
			{
				m_fuelCut = false;
			}
			float input = throttle;

			// The engine on its own revs toward a speed set by the throttle; through the clutch it
			// turns with the driven wheels. The automatic clutch slips below 1.5 x idle.
			float freeRPM = Mathf.MoveTowards(m_rpm, e.idleRPM + input * (e.revLimiter - e.idleRPM), 8000.0f * dt / Mathf.Max(e.inertiaRatio, 0.1f));
			float wheelRPM = IsLocked(!IsDriven(false)) ? 0.0f : WheelRPM(m_speed + m_driveSlip);
			// While shifting the engine is held to the wheels' speed in the new gear.
			float open = m_gear == 0 ? 1.0f : m_clutch;
			if (m_autoClutch && m_gear != 0)
			{
				open = Mathf.Max(open, Mathf.Clamp01((e.idleRPM * 1.5f - wheelRPM) / (e.idleRPM * 0.5f)));
			}
			m_rpm = Mathf.Clamp(Mathf.Lerp(wheelRPM, freeRPM, open), e.idleRPM, e.revLimiter);
			m_load = Mathf.MoveTowards(m_load, input, 5.0f * dt);

			// The turbine spins up toward throttle x RPM fraction. When the throttle pedal closes,
			// the blow-off valve vents at the turbine's speed fraction (0..1) of that moment, then
			// falls back to 0 within half a second; it stays 0 while the throttle is held or opens.
			if (e.turboCharged)
			{
				m_blowOff = Mathf.MoveTowards(m_blowOff, 0.0f, 2.0f * dt);
				if (m_accelerate < 0.1f && m_lastAccelerate >= 0.1f)
				{
					m_blowOff = Mathf.Max(m_blowOff, m_trbRPM / 0.25f);
				}
				m_lastAccelerate = m_accelerate;
				float target = 0.25f * input * Mathf.Clamp01(m_rpm / Mathf.Max(e.revLimiter, 1.0f));
				m_trbRPM = Mathf.MoveTowards(m_trbRPM, target, 0.25f * dt);
			}
			else
			{
				m_blowOff = 0.0f;
				m_trbRPM = 0.0f;
			}
		}

		// Read by the wheels

		internal Material groundMaterial
		{
			get
			{
				if (m_groundMaterial == null && grounded)
				{
					m_groundMaterial = FindObjectOfType(typeof(Material)) as Material;
				}
				return m_groundMaterial;
			}
		}

		internal float steerLock
		{
			get { return m_carDesc.frontSuspension.frontLock; }
		}

		internal float speed
		{
			get { return m_speed; }
		}

		/// <summary>
		/// Tread speed of the driven wheels over the road, m/s.
		/// </summary>
		internal float driveSlip
		{
			get { return m_driveSlip; }
		}

		internal bool IsDriven(bool front)
		{
			GearType type = m_carDesc.transmission.gearType;
			return type == GearType.AllWheelDrive || (type == GearType.FrontWheelDrive) == front;
		}

		internal bool IsLocked(bool front)
		{
			return front ? m_frontLocked : m_rearLocked;
		}

		internal float TyreRadius(bool front)
		{
			CarDesc.Tyre tyre = front ? m_carDesc.frontTyre : m_carDesc.rearTyre;
			return Mathf.Max(0.5f * (tyre.discDiam * 0.0254f + 2.0f * tyre.width * 0.001f * tyre.profile * 0.01f), 0.05f);
		}

		internal float TyreWidth(bool front)
		{
			return (front ? m_carDesc.frontTyre.width : m_carDesc.rearTyre.width) * 0.001f;
		}

		/// <summary>
		/// Vertical stiffness of one tyre, N/m, from its pressure and width.
		/// </summary>
		internal float TyreStiffness(bool front)
		{
			CarDesc.Tyre tyre = front ? m_carDesc.frontTyre : m_carDesc.rearTyre;
			return Mathf.Max(tyre.pressure * tyre.width * 0.001f * 4.0f, 1000.0f);
		}

		/// <summary>
		/// Weight and downforce on one axle, N.
		/// </summary>
		internal float AxleLoad(bool front)
		{
			float mass = m_rigidbody != null ? m_rigidbody.mass : m_carDesc.weight.mass;
			float share = Mathf.Clamp01(m_carDesc.weight.frontPercent * 0.01f);
			float downforce = front ? m_carDesc.aero.frontDownforce : m_carDesc.aero.rearDownforce;
			return Mathf.Max(mass * c_gravity * (front ? share : 1.0f - share) + downforce * c_gravity, 0.0f);
		}

		/// <summary>
		/// Force along the car on one axle: drive minus brakes, N.
		/// </summary>
		internal float AxleLongForce(bool front)
		{
			float force = 0.0f;
			if (IsDriven(front))
			{
				force = IsDriven(!front) ? 0.5f * m_driveForce : m_driveForce;
			}
			float brakeForce = front ? m_frontBrakeForce : m_rearBrakeForce;
			return force - (m_speed > 0.0f ? brakeForce : m_speed < 0.0f ? -brakeForce : 0.0f);
		}

		/// <summary>
		/// Sideways force on one axle that turns the car, along the car's right, N.
		/// </summary>
		internal float AxleLatForce(bool front)
		{
			float mass = m_rigidbody != null ? m_rigidbody.mass : m_carDesc.weight.mass;
			float share = Mathf.Clamp01(m_carDesc.weight.frontPercent * 0.01f);
			float force = mass * m_yawRate * m_speed * (front ? share : 1.0f - share);
			float limit = m_grip * AxleLoad(front);
			return Mathf.Clamp(force, -limit, limit);
		}
	}
}
