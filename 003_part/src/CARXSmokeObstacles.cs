/*
 * Keeps a list of spheres placed relative to this object, which callers query by index as smoke
 * obstacles and which are drawn as editor gizmos.
 */
using System;
using UnityEngine;

[AddComponentMenu("CarX/Additional/SmokeObstacles")]
public class CARXSmokeObstacles : MonoBehaviour
{
	[Serializable]
	class Obstacle
	{
		public Vector3 center;
		public float radius;
		public Obstacle()
		{
			center = Vector3.zero;
		}
	}

	[SerializeField]
	private Obstacle[] m_obstacles;

	private Transform m_transform;

	public int count
	{
		get { return m_obstacles.Length; }
	}

	public Vector3 GetObstacleCenter(int i)
	{
		// Adds only the object's world position, so rotation and scale do not move the returned
		// center.
		return m_obstacles[i].center + m_transform.position;
	}

	public float GetObstacleRadius(int i)
	{
		return m_obstacles[i].radius;
	}

	private void Awake()
	{
		m_transform = transform;
	}

	private void OnDrawGizmos()
	{
		// Gizmos are drawn through the full local-to-world matrix, so the drawn spheres follow
		// rotation and scale.
		Gizmos.matrix = transform.localToWorldMatrix;
		if (m_obstacles != null)
		{
			foreach (Obstacle obstacle in m_obstacles)
			{
				Gizmos.DrawWireSphere(obstacle.center, obstacle.radius);
			}
		}
	}
}
