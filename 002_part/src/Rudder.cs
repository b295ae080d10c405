/*
 * Rotates a steering-wheel transform every frame by the car's steer value times a maximum angle
 * about a local axis. If no car is found under the root object, the component disables itself.
 */
using UnityEngine;
using CarX;

[AddComponentMenu("Car/Rudder")]
public class Rudder : MonoBehaviour
{
    [SerializeField]
    private Car m_car;
    [SerializeField]
    private float m_angleMax = 450f;
    [SerializeField]
    private Vector3 m_localRotationAxis;

    void Reset()
    {
        m_car = transform.root.GetComponentInChildren<Car>();
        m_localRotationAxis = Vector3.forward;
    }

    private Transform m_transform;
    void Awake()
    {
        m_transform = transform;

        if(m_car == null)
        {
            m_car = transform.root.GetComponentInChildren<Car>();
            if(!m_car)
                enabled = false;
        }
    }

    void Update()
    {
        // With a steer value of 0.5 and the default 450, the wheel turns by -225 degrees.
        m_transform.localRotation = Quaternion.AngleAxis(-m_car.GetSteer() * m_angleMax, m_localRotationAxis);
    }
}
