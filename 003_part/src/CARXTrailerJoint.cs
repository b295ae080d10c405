/*
 * Attaches a trailer car to this car in Start through the car's SetTrailer call, using spring,
 * damper and angle-limit settings. It detaches the trailer in OnDisable by passing null and zeros.
 * The car is either the one assigned or the first Car found up the parent chain.
 */
using UnityEngine;

[AddComponentMenu("CarX/Additional/TrailerJoint")]
public class CARXTrailerJoint : MonoBehaviour
{
	[SerializeField]
	private CarX.Car m_car;
	[SerializeField]
	private CarX.Car m_trailer;
	[SerializeField]
	private float m_spring = 2500000.0f;
	[SerializeField]
	private float m_damper = 25000.0f;
	/// <summary>
	/// Both angle limits are set in degrees here and converted to radians when passed to
	/// SetTrailer.
	/// </summary>
	[SerializeField]
	private float m_horAngLimit = 90.0f;
	[SerializeField]
	private float m_screwAndLimit = 6.0f;
	[SerializeField]
	private Vector3 m_anchor;

	void Reset()
	{
		// автоматически выбирает машину, на которую крепится этот скрипт
		Transform transform = this.transform;
		while (transform && !(this.m_car = transform.GetComponent<CarX.Car>()))
			transform = transform.parent;
	}

	void Awake()
	{
		if (this.m_car == null)
		{
			Transform transform = this.transform;
			while (transform && !(this.m_car = transform.GetComponent<CarX.Car>()))
				transform = transform.parent;
		}
	}

	void Start()
	{
		if (m_car)
		{
			Vector3 a = m_anchor;
			// Maps the anchor from this object's space into the trailer's space, so both anchors
			// mark the same world point at start.
			Vector3 a2 = m_trailer.transform.InverseTransformPoint(transform.TransformPoint(a));
			m_car.SetTrailer(m_trailer, a, a2, m_spring, m_damper, Mathf.Deg2Rad * m_horAngLimit, Mathf.Deg2Rad * m_screwAndLimit);
		}
	}

	void OnDisable()
	{
		if (m_car)
			m_car.SetTrailer(null, Vector3.zero, Vector3.zero, 0f, 0f, 0f, 0f);
	}
}
