// Stand-in for the car-physics library: a plain replacement with the called members only.
using UnityEngine;

namespace CarX
{
	/// <summary>
	/// One wheel of a car as the effects see it. Forces are world vectors in newtons; spins in
	/// rad/s; slips are large numbers (slip speed over road speed, times 100); volumes 0..1.
	/// </summary>
	public interface IWheel
	{
		bool enabled { get; }
		bool HasPatch();
		IMaterial patchMaterial { get; }
		bool GetPatch(out Vector3 pos, out Vector3 dir, out Vector3 contact, out Vector3 velocity);
		bool GetDeform(out Vector3 pos, out Vector3 force, out Vector3 tangent, out Plane deform);
		float w { get; }
		float w0 { get; }
		float sr { get; }
		float sa { get; }
		float srVol { get; }
		float saVol { get; }
		Vector3 vertForce { get; }
		Vector3 longForce { get; }
		Vector3 latForce { get; }
		float radius { get; }
		float width { get; }
	}

	/// <summary>
	/// Sits on a wheel object below a Car and hands out that wheel.
	/// </summary>
	public class WheelAccessor : MonoBehaviour
	{
		[System.NonSerialized]
		private Car m_car;
		[System.NonSerialized]
		private Wheel m_wheel;

		/// <summary>
		/// The Car on this object or the nearest parent.
		/// </summary>
		public Car car
		{
			get
			{
				if (m_car == null)
				{
					Transform t = transform;
					while (t != null && m_car == null)
					{
						m_car = t.GetComponent<Car>();
						t = t.parent;
					}
				}
				return m_car;
			}
		}

		/// <summary>
		/// A wheel ahead of the car's centre is a front wheel.
		/// </summary>
		public bool isFront
		{
			get
			{
				Car c = car;
				return c != null && Vector3.Dot(transform.position - c.getTransform.position, c.getTransform.forward) > 0.0f;
			}
		}

		public Transform getTransform
		{
			get { return transform; }
		}

		public IWheel wheel
		{
			get
			{
				if (m_wheel == null && car != null)
				{
					m_wheel = new Wheel(this);
				}
				return m_wheel;
			}
		}
	}

	/// <summary>
	/// Values computed when read from the car's state and the wheel's place on the car.
	/// </summary>
	internal sealed class Wheel : IWheel
	{
		private const float c_fullVolumeSlip = 4.0f;

		private readonly WheelAccessor m_accessor;

		internal Wheel(WheelAccessor accessor)
		{
			m_accessor = accessor;
		}

		private Car car
		{
			get { return m_accessor != null ? m_accessor.car : null; }
		}

		private bool front
		{
			get { return m_accessor.isFront; }
		}

		public bool enabled
		{
			get { Car c = car; return c != null && c.enabled; }
		}

		public bool HasPatch()
		{
			return enabled && car.grounded && car.getRigidbody != null;
		}

		public IMaterial patchMaterial
		{
			get { return HasPatch() ? car.groundMaterial : null; }
		}

		public float radius
		{
			get { Car c = car; return c != null ? c.TyreRadius(front) : 0.0f; }
		}

		public float width
		{
			get { Car c = car; return c != null ? c.TyreWidth(front) : 0.0f; }
		}

		/// <summary>
		/// Tyre compression under the load, m.
		/// </summary>
		private float deflection
		{
			get { return HasPatch() ? 0.5f * car.AxleLoad(front) / car.TyreStiffness(front) : 0.0f; }
		}

		/// <summary>
		/// The way the wheel rolls: the car's forward, turned by the steer on front wheels.
		/// </summary>
		private Vector3 heading
		{
			get
			{
				Transform t = car.getTransform;
				float angle = front ? -car.GetSteer() * car.steerLock : 0.0f;
				return Quaternion.AngleAxis(angle, t.up) * t.forward;
			}
		}

		private Vector3 side
		{
			get { return Vector3.Cross(car.getTransform.up, heading); }
		}

		private Vector3 contact
		{
			get { return m_accessor.getTransform.position - car.getTransform.up * (radius - deflection); }
		}

		private Vector3 contactVelocity
		{
			get { Rigidbody body = car.getRigidbody; return body != null ? body.GetPointVelocity(contact) : Vector3.zero; }
		}

		private float rollSpeed
		{
			get { return enabled ? Vector3.Dot(contactVelocity, heading) : 0.0f; }
		}

		private float sideSpeed
		{
			get { return enabled ? Vector3.Dot(contactVelocity, side) : 0.0f; }
		}

		/// <summary>
		/// Tread speed over the road: wheelspin (+) or locking (-), m/s.
		/// </summary>
		private float slipSpeed
		{
			get { return w * radius - rollSpeed; }
		}

		public float w0
		{
			get { return enabled ? rollSpeed / radius : 0.0f; }
		}

		public float w
		{
			get
			{
				if (!enabled || car.IsLocked(front))
				{
					return 0.0f;
				}
				return car.IsDriven(front) ? (rollSpeed + car.driveSlip) / radius : w0;
			}
		}

		public float sr
		{
			get { return slipSpeed / Mathf.Max(Mathf.Abs(rollSpeed), 1.0f) * 100.0f; }
		}

		public float sa
		{
			get { return sideSpeed / Mathf.Max(Mathf.Abs(rollSpeed), 1.0f) * 100.0f; }
		}

		public float srVol
		{
			get { return HasPatch() ? Mathf.Clamp01(Mathf.Abs(slipSpeed) / c_fullVolumeSlip) : 0.0f; }
		}

		public float saVol
		{
			get { return HasPatch() ? Mathf.Clamp01(Mathf.Abs(sideSpeed) / c_fullVolumeSlip) : 0.0f; }
		}

		public Vector3 vertForce
		{
			get { return HasPatch() ? car.getTransform.up * (0.5f * car.AxleLoad(front)) : Vector3.zero; }
		}

		public Vector3 longForce
		{
			get { return HasPatch() ? heading * (0.5f * car.AxleLongForce(front)) : Vector3.zero; }
		}

		public Vector3 latForce
		{
			get { return HasPatch() ? car.getTransform.right * (0.5f * car.AxleLatForce(front)) : Vector3.zero; }
		}

		/// <summary>
		/// pos the wheel centre, dir the ground normal, contact the point on the ground, velocity
		/// that point's velocity. False in the air.
		/// </summary>
		public bool GetPatch(out Vector3 pos, out Vector3 dir, out Vector3 contact, out Vector3 velocity)
		{
			bool patch = HasPatch();
			pos = enabled ? m_accessor.getTransform.position : Vector3.zero;
			dir = enabled ? car.getTransform.up : Vector3.up;
			contact = patch ? this.contact : pos;
			velocity = patch ? contactVelocity : Vector3.zero;
			return patch;
		}

		/// <summary>
		/// In the wheel's space: pos the contact point; force and tangent the patch force and its
		/// longitudinal part as the tyre's give (force over stiffness, m); deform the flattened
		/// tread, its normal up from the ground and its distance the radius less the deflection.
		/// </summary>
		public bool GetDeform(out Vector3 pos, out Vector3 force, out Vector3 tangent, out Plane deform)
		{
			if (!HasPatch())
			{
				pos = force = tangent = Vector3.zero;
				deform = new Plane(Vector3.up, radius);
				return false;
			}
			Transform t = m_accessor.getTransform;
			float stiffness = car.TyreStiffness(front);
			pos = t.InverseTransformPoint(contact);
			force = t.InverseTransformDirection(vertForce + longForce + latForce) / stiffness;
			tangent = t.InverseTransformDirection(longForce) / stiffness;
			deform = new Plane(t.InverseTransformDirection(car.getTransform.up), radius - deflection);
			return true;
		}

		/// <summary>
		/// What the wheel reports, for a host's inspection.
		/// </summary>
		public override string ToString()
		{
			return string.Format(System.Globalization.CultureInfo.InvariantCulture,
				"patch {0} w {1:0.##} w0 {2:0.##} sr {3:0.#} sa {4:0.#} srVol {5:0.###} saVol {6:0.###} vertForce {7} longForce {8} latForce {9} radius {10:0.####}",
				HasPatch(), w, w0, sr, sa, srVol, saVol, vertForce, longForce, latForce, radius);
		}
	}
}
