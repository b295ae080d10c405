/*
 * Plays a looping turbo whine and a one-shot blow-off sound from the car's turbo parameters.
 * OnEnable creates both sources as children and OnDisable destroys them. Each Update mutes the
 * whine and returns while the engine is off. Otherwise it sets the whine's volume and pitch from
 * turbo rpm and drives the blow-off from the blow-off value, and a car without a turbo stops both
 * sounds.
 */
using UnityEngine;

[AddComponentMenu("CarX/Additional/TurboSound")]
public class CARXTurboSound : MonoBehaviour
{
	[SerializeField]
	private CarX.Car m_car;
	[SerializeField]
	private AudioSource m_audioPrefab;
	[SerializeField]
	private float m_volume = 1.0f;
	[SerializeField]
	private AudioClip m_turboClip;
	[SerializeField]
	private AudioClip m_turboBlowClip;

	/// <summary>
	/// Blow-off value from the last turbocharged frame, used to detect a rise.
	/// </summary>
	private float m_blowOffPrev;

	private AudioSource m_turboSource;
	private AudioSource m_turboBlowSource;

	private void Reset()
	{
		Transform transform = this.transform;
		while (transform && !(this.m_car = transform.GetComponent<CarX.Car>()))
			transform = transform.parent;
	}

	private void OnEnable()
	{
		m_turboSource = GetAudioSource(transform, m_audioPrefab, m_turboClip, true);
		m_turboBlowSource = GetAudioSource(transform, m_audioPrefab, m_turboBlowClip, false);
	}

	private void OnDisable()
	{
		ReleaseAudioSource(ref m_turboSource);
		ReleaseAudioSource(ref m_turboBlowSource);
	}

	private void Awake()
	{
		if (this.m_car == null)
		{
			Transform transform = this.transform;
			while (transform && !(this.m_car = transform.GetComponent<CarX.Car>()))
				transform = transform.parent;
		}
	}

	private void Update()
	{
		// Frames with zero delta time leave both sources as they were.
		if (Time.deltaTime == 0.0f)
			return;

		// Muted first, so the whine is silent whenever the engine is off.
		m_turboSource.volume = 0.0f;
		if (!m_car.isEngineWorks)
			return;

		if (m_car.engineTurboCharged)
		{
			float trbBoost, trbRPM, trbBlowOff;
			m_car.GetEngineTurboParams(out trbBoost, out trbRPM, out trbBlowOff);

			// The volume factor tops out at trbRPM 0.2; trbRPM 0.1 gives p 0.5, volume 0.0525
			// times m_volume, and pitch 0.2 + 0.7 = 0.9.
			float p = trbRPM * 5.0f;
			if (p > 1.0f)
				p = 1.0f;

			m_turboSource.volume = 0.15f * p * m_volume * 0.7f;
			m_turboSource.pitch = 0.2f + trbRPM * 7.0f;
			if (!m_turboSource.isPlaying)
				m_turboSource.Play();

			// The blow-off volume is updated only while trbBlowOff rises, and the sound starts if it
			// isn't already playing. It stops once trbBlowOff drops to zero or below.
			if (trbBlowOff <= 0.0f)
				m_turboBlowSource.Stop();
			else if (trbBlowOff > m_blowOffPrev)
			{
				// For example, trbBlowOff 0.5 gives a volume of 0.7 times m_volume.
				m_turboBlowSource.volume = 2.0f * trbBlowOff * 0.7f * m_volume;
				if (!m_turboBlowSource.isPlaying)
					m_turboBlowSource.Play();
			}
			// Stored on every turbocharged frame, falling ones included, so the next rise is
			// measured from the latest value.
			m_blowOffPrev = trbBlowOff;
		}
		else
		{
			m_turboSource.Stop();
			m_turboBlowSource.Stop();
		}
	}

	private static AudioSource GetAudioSource(Transform parent, AudioSource prefab, AudioClip clip, bool loop)
	{
		// Copies the prefab or makes a bare AudioSource, starting it silent and parented at this
		// object's origin.
		AudioSource source = prefab ? Instantiate(prefab) as AudioSource : new GameObject("TurboSoundObject").AddComponent<AudioSource>();
		source.loop = loop;
		source.volume = 0.0f;
		source.playOnAwake = false;
		source.velocityUpdateMode = AudioVelocityUpdateMode.Dynamic;
		source.clip = clip;
		source.transform.parent = parent;
		source.transform.localPosition = Vector3.zero;
		source.transform.localRotation = Quaternion.identity;
		return source;
	}

	private static void ReleaseAudioSource(ref AudioSource audioSource)
	{
		if (audioSource)
		{
			Destroy(audioSource.gameObject);
			audioSource = null;
		}
	}
}
