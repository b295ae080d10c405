/*
 * Cranks the car's engine while a named input button is held, and plays starter sounds. Update
 * calls SetStarter(false) on each held frame and SetStarter(true) on release, which resets the
 * timer and the m_starterWork flag. A press that begins with the engine running shuts the engine
 * down. Otherwise the starter engages after 0.2 s of holding and a looping crank sound plays until
 * the engine runs, after which a start clip plays and cranking stops. m_starterWork then stays
 * false, so nothing more happens until the button is released.
 */
using UnityEngine;

[AddComponentMenu("CarX/Additional/Starter")]
public class CARXStarter : MonoBehaviour
{
	[SerializeField]
	private CarX.Car m_car;
	// Сигнал стартера
	[SerializeField]
	private AudioClip m_starterClip;
	// Запуск двигателя
	[SerializeField]
	private AudioClip m_startStarterClip;
	// Отключение двигателя
	[SerializeField]
	private AudioClip m_shutdownStarterClip;
	// Префаб для создания звуковых эффектов
	[SerializeField]
	private AudioSource m_audioPrefab;
	[SerializeField]
	private string m_buttonName;

	/// <summary>
	/// Seconds the button has been held in the current press, where zero means the press has just
	/// begun.
	/// </summary>
	private float m_starterTime;
	/// <summary>
	/// True while the current press may still act; it is cleared once the engine starts or is shut
	/// down.
	/// </summary>
	private bool m_starterWork;

	private AudioSource m_starterSource;
	private AudioSource m_startStarterSource;
	private AudioSource m_shutdownStarterSource;

	private void Reset()
	{
		Transform transform = this.transform;
		// Walks up the parents until a Car is found, leaving m_car null if the root is passed.
		while (transform && !(this.m_car = transform.GetComponent<CarX.Car>()))
			transform = transform.parent;
	}

	private void Awake()
	{
		if (this.m_car == null)
		{
			Transform transform = this.transform;
			while (transform && !(this.m_car = transform.GetComponent<CarX.Car>()))
				transform = transform.parent;
		}

		m_starterTime = 0.0f;
		m_starterWork = true;
	}

	private void OnEnable()
	{
		// The crank sound loops, while the start and shutdown clips play once.
		m_starterSource = GetAudioSource(transform, m_audioPrefab, m_starterClip, true);
		m_startStarterSource = GetAudioSource(transform, m_audioPrefab, m_startStarterClip, false);
		m_shutdownStarterSource = GetAudioSource(transform, m_audioPrefab, m_shutdownStarterClip, false);
	}

	private void OnDisable()
	{
		ReleaseAudioSource(ref m_starterSource);
		ReleaseAudioSource(ref m_startStarterSource);
		ReleaseAudioSource(ref m_shutdownStarterSource);
	}

	private void Update()
	{
		// Опрашивает кнопку запуска двигателя
		// запуск двигателя происходит только если кнопка зажата, когда он не запущен
		if (!string.IsNullOrEmpty(m_buttonName))
		{
			if (Input.GetButton(m_buttonName))
				SetStarter(false);
			if (Input.GetButtonUp(m_buttonName))
				SetStarter(true);
		}
	}

	private void SetStarter(bool release)
	{
		if (release)
		{
			m_starterTime = 0.0f;
			m_starterWork = true;
			m_car.starter = 0.0f;
			if (m_starterSource)
				m_starterSource.Stop();
		}
		else if (m_starterWork)
		{
			// Only the first held frame of a press can shut the engine down, since the timer is
			// still zero then, so holding the button through a start does not stop the engine.
			if (m_starterTime == 0.0f && m_car.isEngineWorks)
			{
				m_starterWork = false;
				m_car.ShutdownEngine();
				if (m_shutdownStarterSource)
					m_shutdownStarterSource.Play();
			}
			else
			{
				m_starterTime += Time.deltaTime;
				// After 0.1 s of holding the starter is still 0, and from 0.2 s it is 1.
				m_car.starter = m_starterTime < 0.2f ? 0.0f : 1.0f;
				if (!m_car.isEngineWorks)
				{
					if (m_starterSource && !m_starterSource.isPlaying)
						m_starterSource.Play();
				}
				else
				{
					if (m_starterSource && m_starterSource.isPlaying)
						m_starterSource.Stop();
					if (m_startStarterSource)
						m_startStarterSource.Play();
					// The starter is released as soon as the engine reports that it works.
					m_car.starter = 0.0f;
					m_starterWork = false;
				}
			}
		}
	}

	private static AudioSource GetAudioSource(Transform parent, AudioSource prefab, AudioClip clip, bool loop)
	{
		// Copies the prefab or creates a bare AudioSource, and leaves its volume as the prefab or
		// the default sets it.
		AudioSource source = prefab ? Instantiate(prefab) as AudioSource : new GameObject("StarterSoundObject").AddComponent<AudioSource>();
		source.loop = loop;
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
