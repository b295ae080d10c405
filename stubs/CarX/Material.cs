// Stand-in for the car-physics library: a plain replacement with the called members only.
using UnityEngine;

namespace CarX
{
	/// <summary>
	/// What a wheel's contact patch knows about the ground.
	/// </summary>
	public interface IMaterial
	{
		SurfaceType surfaceType { get; }
	}

	/// <summary>
	/// Marks an object as ground the wheels drive on. The surface type sets the grip.
	/// </summary>
	public class Material : MonoBehaviour, IMaterial
	{
		[SerializeField]
		private SurfaceType m_surfaceType = SurfaceType.Rubber;

		public SurfaceType surfaceType
		{
			get { return m_surfaceType; }
			set { m_surfaceType = value; }
		}

		/// <summary>
		/// Friction coefficient of the surface; asphalt is 1.
		/// </summary>
		internal float friction
		{
			get
			{
				switch (m_surfaceType)
				{
					case SurfaceType.Dirt: return 0.7f;
					case SurfaceType.Grass: return 0.55f;
					case SurfaceType.Sand: return 0.5f;
					case SurfaceType.Snow: return 0.3f;
					default: return 1.0f;
				}
			}
		}
	}
}
