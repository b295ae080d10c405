/*
 * Exposes a car's model name and spawn height and caches the required CarX.Car component in Awake,
 * so carX and getTransform work only after Awake has run.
 */
using UnityEngine;

[RequireComponent(typeof(CarX.Car))]
[AddComponentMenu("Car/RaceCar")]
public class RaceCar : MonoBehaviour
{
	[SerializeField] private string m_modelName;
	[SerializeField] private float m_spawnHeight;
	
	private CarX.Car m_car;

	void Awake()
	{
		m_car = GetComponent<CarX.Car>();
	}
	
	public string modelName
	{
		get { return m_modelName; }
	}
	
	public float spawnHeight
	{
		get { return m_spawnHeight; }
	}

	public CarX.Car carX
	{
		get { return m_car; }
	}

	public Transform getTransform
	{
		get { return m_car.getTransform; }
	}
}
