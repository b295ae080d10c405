// Stand-in for the Unity engine's audio, particles and physics (UnityEngine namespace): audio
// sources keep what is set on them, particles lose energy with time, rigidbodies are integrated
// from their velocities (no gravity or colliders: contacts come from the host).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum AudioVelocityUpdateMode { Auto, Fixed, Dynamic }

	public class AudioClip : Object { }

	public class AudioListener : Behaviour
	{
		public static bool pause { get; set; }
	}

	public class AudioSource : Behaviour
	{
		float m_volume = 1f;

		public AudioClip clip { get; set; }
		public float volume { get { return m_volume; } set { m_volume = Mathf.Clamp01(value); } }
		public float pitch { get; set; } = 1f;
		public bool loop { get; set; }
		public bool playOnAwake { get; set; } = true;
		public AudioVelocityUpdateMode velocityUpdateMode { get; set; }
		public bool isPlaying { get; private set; }

		/// <summary>
		/// Play only raises this flag, and it stays true until Stop; in Unity it turns false by
		/// itself once a clip that does not loop has finished.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public struct Particle
	{
		public Vector3 position { get; set; }
		public Vector3 velocity { get; set; }
		public float energy { get; set; }
		public float startEnergy { get; set; }
		public float size { get; set; }
		public float rotation { get; set; }
		public float angularVelocity { get; set; }
		public Color color { get; set; }
	}

	public class ParticleEmitter : Behaviour
	{
		List<Particle> m_particles = new List<Particle>();

		public float minSize { get; set; } = 0.1f;
		public float maxSize { get; set; } = 0.1f;
		public float minEnergy { get; set; } = 3f;
		public float maxEnergy { get; set; } = 3f;
		public float minEmission { get; set; } = 50f;
		public float maxEmission { get; set; } = 50f;
		public float emitterVelocityScale { get; set; } = 0.05f;
		public Vector3 worldVelocity { get; set; }
		public float rndAngularVelocity { get; set; }
		public int particleCount { get { return m_particles.Count; } }

		public Particle[] particles
		{
			get { return m_particles.ToArray(); }
			set { m_particles = new List<Particle>(value); }
		}

		public void Emit(int count)
		{
			for (int i = 0; i < count; i++)
			{
				float energy = Random.Range(minEnergy, maxEnergy);
				// Each particle starts at the transform with worldVelocity, in white and
				// unrotated. emitterVelocityScale and rndAngularVelocity are not used here, though
				// in Unity they shape what an emitted particle inherits and how it spins.
				Emit(transform.position, worldVelocity, Random.Range(minSize, maxSize), energy, Color.white, 0f, 0f);
			}
		}

		public void Emit(Vector3 pos, Vector3 velocity, float size, float energy, Color color, float rotation, float angularVelocity)
		{
			Particle p = new Particle();
			p.position = pos;
			p.velocity = velocity;
			p.size = size;
			p.energy = energy;
			p.startEnergy = energy;
			p.color = color;
			p.rotation = rotation;
			p.angularVelocity = angularVelocity;
			m_particles.Add(p);
		}

		internal void Simulate(float dt)
		{
			for (int i = m_particles.Count - 1; i >= 0; i--)
			{
				Particle p = m_particles[i];
				p.energy -= dt;
				p.position += p.velocity * dt;
				p.rotation += p.angularVelocity * dt;
				if (p.energy <= 0f) m_particles.RemoveAt(i);
				else m_particles[i] = p;
			}
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public Vector3 angularVelocity { get; set; }
		public float mass { get; set; } = 1f;
		public bool isKinematic { get; set; }
		public Vector3 centerOfMass { get; set; }
		public Vector3 worldCenterOfMass { get { return transform.TransformPoint(centerOfMass); } }

		public Vector3 GetPointVelocity(Vector3 worldPoint)
		{
			return velocity + Vector3.Cross(angularVelocity, worldPoint - worldCenterOfMass);
		}

		internal void Integrate(float dt)
		{
			if (isKinematic || dt <= 0f) return;
			transform.position += velocity * dt;
			float angle = angularVelocity.magnitude * dt * Mathf.Rad2Deg;
			if (angle > 0f) transform.rotation = Quaternion.AngleAxis(angle, angularVelocity) * transform.rotation;
		}
	}

	public struct ContactPoint
	{
		internal Vector3 m_point, m_normal;
		public Vector3 point { get { return m_point; } }
		public Vector3 normal { get { return m_normal; } }
	}

	public class Collision
	{
		internal Vector3 m_relativeVelocity;
		internal GameObject m_gameObject;
		internal ContactPoint[] m_contacts;
		public Vector3 relativeVelocity { get { return m_relativeVelocity; } }
		public GameObject gameObject { get { return m_gameObject; } }
		public ContactPoint[] contacts { get { return m_contacts; } }
	}
}
