using UnityEngine;

[AddComponentMenu("Car/CarColliding")]
public class CarColliding : MonoBehaviour {
	
	[SerializeField]
	ParticleEmitter m_sparksPrefab;
	
	ParticleEmitter m_sparks;

	void OnEnable()
	{
		// A fresh spark emitter is made per enable and destroyed on disable, so toggling the
		// component never leaks emitters.
		m_sparks = Instantiate(m_sparksPrefab) as ParticleEmitter;
		m_sparks.transform.parent = transform;
		m_sparks.transform.localPosition = Vector3.zero;
		m_sparks.transform.localRotation = Quaternion.identity;
	}
	
	void OnDisable()
	{
		if( m_sparks )
		{
			Destroy(m_sparks.gameObject);
			m_sparks = null;
		}
	}


    void OnCollisionStay(Collision collInfo)
    {
		float relativeSpeed = collInfo.relativeVelocity.magnitude;
		// Contacts under 2 units of relative speed make no sparks, nor any while disabled: the
		// emitter is gone then, though contacts still arrive.
		if (relativeSpeed > 2 && m_sparks)
		{
            foreach (ContactPoint contact in collInfo.contacts)
			{
				m_sparks.transform.position = contact.point;
				// Unit direction of the impact; the speed is above 2 here, so no division by zero.
				m_sparks.worldVelocity = collInfo.relativeVelocity / relativeSpeed;
				// Count grows with speed: at relativeSpeed 10 each contact emits maxEmission
				// particles, at 5 half of them.
				m_sparks.Emit((int)(m_sparks.maxEmission * relativeSpeed * 0.1f));
			}
		}
	}
}
