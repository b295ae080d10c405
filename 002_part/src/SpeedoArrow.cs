/*
 * Turns a speedometer needle away from its starting rotation in proportion to the car's speed, up
 * to a maximum angle. If no car is found under the root object, the component disables itself.
 */
using UnityEngine;
using CarX;

[AddComponentMenu("Car/SpeedoArrow")]
public class SpeedoArrow : MonoBehaviour
{
    [SerializeField]
    private Car m_car;
    [SerializeField]
    private float m_maxAngle;
    [SerializeField]
    private float m_maxSpeed;
    [SerializeField]
    private Vector3 m_localRotateAxis;
    private Quaternion m_oldLocalRotation;

    void Reset()
    {
        m_car = transform.root.GetComponentInChildren<Car>();
        m_localRotateAxis = Vector3.forward;
        m_maxAngle = 260f;
        m_maxSpeed = 200f;
    }

    private Transform m_transform;
    void Awake()
    {
        m_transform = transform;
        m_oldLocalRotation = m_transform.localRotation;
        
        if(m_car == null)
        {
            m_car = transform.root.GetComponentInChildren<Car>();
            if(!m_car)
                enabled = false;
        }
    }

    void Update()
    {
        // Multiplying by 3.6 converts m/s to km/h; with the defaults, 100 km/h gives 130 degrees,
        // and anything above 200 km/h stays at 260.
        float angle = m_maxAngle * Mathf.Clamp01(m_car.velocity.magnitude * 3.6f / m_maxSpeed);
        m_transform.localRotation = m_oldLocalRotation * Quaternion.AngleAxis(angle, m_localRotateAxis);
    }
}
