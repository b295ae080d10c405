// Stand-in for the car-physics library: a plain replacement with the called members only.
using UnityEngine;

namespace CarX
{
	/// <summary>
	/// A controller on a Camera object: while enabled it places that object relative to the target
	/// car each frame. SetTarget arrives by message.
	/// </summary>
	public abstract class CarCamera : MonoBehaviour
	{
		[SerializeField]
		protected Car m_target;

		public Car target
		{
			get { return m_target; }
		}

		public void SetTarget(Car car)
		{
			m_target = car;
		}

		protected void LateUpdate()
		{
			if (m_target != null)
			{
				Place(m_target.getTransform);
			}
		}

		protected abstract void Place(Transform target);
	}

	/// <summary>
	/// Behind and above the car, looking at it.
	/// </summary>
	public class FollowCamera : CarCamera
	{
		[SerializeField]
		private float m_distance = 6.0f;
		[SerializeField]
		private float m_height = 2.0f;

		protected override void Place(Transform target)
		{
			transform.position = target.position - target.forward * m_distance + Vector3.up * m_height;
			transform.LookAt(target.position + Vector3.up * 0.8f);
		}
	}

	/// <summary>
	/// In front of the car, looking back at it.
	/// </summary>
	public class RearCamera : CarCamera
	{
		[SerializeField]
		private float m_distance = 5.0f;
		[SerializeField]
		private float m_height = 1.5f;

		protected override void Place(Transform target)
		{
			transform.position = target.position + target.forward * m_distance + Vector3.up * m_height;
			transform.LookAt(target.position + Vector3.up * 0.8f);
		}
	}

	/// <summary>
	/// Stays where it is and turns to the car.
	/// </summary>
	public class StaticCamera : CarCamera
	{
		protected override void Place(Transform target)
		{
			transform.LookAt(target.position);
		}
	}

	/// <summary>
	/// At the driver's head, looking where the car looks.
	/// </summary>
	public class CockpitCamera : CarCamera
	{
		[SerializeField]
		private Vector3 m_headPosition = new Vector3(-0.35f, 1.1f, -0.1f);

		protected override void Place(Transform target)
		{
			transform.position = target.TransformPoint(m_headPosition);
			transform.rotation = target.rotation;
		}
	}
}
