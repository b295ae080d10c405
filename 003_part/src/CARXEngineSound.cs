/*
 * Plays the engine sound from a list of RPM ranges, each with an off-load clip and an on-load
 * looping clip, driven by the car's rpm and load. OnEnable creates one AudioSource per clip as a
 * child of this object and OnDisable destroys them, so Update needs them to exist. Each Update
 * first mutes every source. It then blends the first range whose scaled bounds contain the rpm, or
 * the two neighbouring ranges whose gap contains it. The overall volume fades in over one second
 * after the engine starts and drops to zero when it stops.
 */
using System;
using UnityEngine;

[AddComponentMenu("CarX/Additional/EngineSound")]
public class CARXEngineSound : MonoBehaviour
{
	// Inner classes

	[System.Serializable]
	class RangeRPM
	{
		/// <summary>
		/// Bounds are in raw RPM, and every comparison multiplies them by m_coefRPM before testing
		/// the car's rpm.
		/// </summary>
		public float minRPM;
		public float maxRPM;
		/// <summary>
		/// RPM at which the clips play at pitch 1, since pitch is rpm divided by curRPM times
		/// m_coefRPM.
		/// </summary>
		public float curRPM;
		public AudioClip offloadClip;
		public AudioClip onloadClip;
		/// <summary>
		/// Created in OnEnable and destroyed in OnDisable, so they are not saved with the
		/// component.
		/// </summary>
		[System.NonSerialized]
		public AudioSource offloadSource;
		[System.NonSerialized]
		public AudioSource onloadSource;
	}

	// Variables
	
	[SerializeField]
	private CarX.Car m_car;
	/// <summary>
	/// Scales every range bound and curRPM; for example, with 0.6 a range of 3000 to 5000 matches
	/// car rpm 1800 to 3000.
	/// </summary>
	[SerializeField]
	// Коэффициент рпм всего звука двигателя
	private float m_coefRPM;
	// Корректировка громкости всех звуков
	[SerializeField]
	private float m_volume;
	// Префаб, который будет настройки прототипа для одного звука
	[SerializeField]
	private AudioSource m_audioPrefab;
	// Список диапазонов.
	[SerializeField]
	private RangeRPM[] m_ranges;
	
	/// <summary>
	/// Seconds since the engine was last seen running, clamped to 0..1 and used as a volume
	/// multiplier.
	/// </summary>
	private float m_fadeVolume;

	// Methods

	void Reset()
	{
		// автоматически выбирает машину, на которую крепится этот скрипт
		Transform transform = this.transform;
		// Walks up the parent chain and assigns the first Car found; m_car stays null if no
		// ancestor has one.
		while (transform && !(this.m_car = transform.GetComponent<CarX.Car>()))
			transform = transform.parent;

		// задает начальные настройки
		this.m_coefRPM = 0.6f;
		this.m_volume = 1.0f;
		// With coefficient 0.6, rpm below 840 (1400 times 0.6) or above 12000 (20000 times 0.6)
		// matches no range or gap and stays silent.
		this.m_ranges = new RangeRPM[]
			{
				 new RangeRPM() { minRPM = 1400f, maxRPM = 1400f, curRPM = 1400f },
				 new RangeRPM() { minRPM = 2000f, maxRPM = 2500f, curRPM = 2000f },
				 new RangeRPM() { minRPM = 3000f, maxRPM = 5000f, curRPM = 5500f },
				 new RangeRPM() { minRPM = 6500f, maxRPM = 20000f, curRPM = 7000f }
			};
	}

	void OnEnable()
	{
		// A pair of sources is made for every range even when both clips are the same, and in that
		// case only the off-load source is played.
		foreach (RangeRPM piece in m_ranges)
		{
			piece.offloadSource = GetAudioSource(transform, m_audioPrefab, piece.offloadClip, true);
			piece.onloadSource = GetAudioSource(transform, m_audioPrefab, piece.onloadClip, true);
		}
	}

	void OnDisable()
	{
		foreach (RangeRPM piece in m_ranges)
		{
			// Passing the field by ref lets the helper clear it after destroying the object.
			ReleaseAudioSource(ref piece.offloadSource);
			ReleaseAudioSource(ref piece.onloadSource);
		}
	}

	private void Awake()
	{
		// Keeps a car assigned in the inspector and searches the hierarchy only when none is set.
		if (m_car == null)
		{
			Transform transform = this.transform;
			while (transform && !(this.m_car = transform.GetComponent<CarX.Car>()))
				transform = transform.parent;
		}
	}

	// создает эффекты со звуком
	void Update()
	{
		// On frames with zero delta time, such as while paused, all volumes and the fade keep
		// their previous values.
		if (Time.deltaTime == 0.0f)
			return;

		// clamp engine sounds
		foreach (RangeRPM piece in m_ranges)
		{
			// Muting every source first means only the ranges blended below are heard this frame.
			piece.offloadSource.volume = 0.0f;
			piece.onloadSource.volume = 0.0f;
		}

		// The fade reaches 1 after one second of running; at 0.25 s the volume is a quarter of
		// m_volume.
		m_fadeVolume += Time.deltaTime;
		m_fadeVolume = Mathf.Clamp01(m_fadeVolume);

		// The sources are already muted above, and resetting the fade makes the next start fade in
		// again.
		if (m_car.isEngineWorks == false)
		{
			m_fadeVolume = 0.0f; return;
		}

		float volume = m_volume * m_fadeVolume;
		float rpm = m_car.rpm;
		float load = m_car.load;

		// ищем соответстующий диапозон для обрабатываемого шага
		for (int i = 0; i < m_ranges.Length; ++i) {
			RangeRPM range = m_ranges[i];

			// Ranges are tested in array order, and the first range or gap that holds the rpm is
			// blended before the loop stops.
			if (rpm >= range.minRPM * m_coefRPM && rpm <= range.maxRPM * m_coefRPM) {
				BlendSounds(rpm, load, volume, range);
				break;
			}

			// The gap between this range's max and the next range's min crossfades both ranges;
			// bounds of 2500 and 3000 at coefficient 0.6 give a gap from 1500 to 1800.
			if (i + 1 < m_ranges.Length) {
				RangeRPM next = m_ranges[i + 1];
				if (rpm >= range.maxRPM * m_coefRPM && rpm <= next.minRPM * m_coefRPM) {
					BlendSounds(rpm, load, volume, range, next);
					break;
				}
			}
		}
	}

	// смешивает 1 диапозон звуков
	private void BlendSounds(float rpm, float load, float vol, RangeRPM left) {
		// For example, rpm 3000 with curRPM 5500 and coefficient 0.6 gives pitch 3000 / 3300,
		// about 0.91.
		float pitch = rpm / (left.curRPM * m_coefRPM);

		float loadVol = load;
		float acceVol = 1.0f - loadVol;

		// With separate clips the sound crossfades by load: off-load plays at 1 - load and on-load
		// at load, both times vol.
		if (left.offloadClip != left.onloadClip) {
			left.offloadSource.volume = acceVol * vol;
			left.offloadSource.pitch = pitch;

			left.onloadSource.volume = loadVol * vol;
			left.onloadSource.pitch = pitch;

			if (!left.offloadSource.isPlaying)
				left.offloadSource.Play();
			if (!left.onloadSource.isPlaying)
				left.onloadSource.Play();
		}
		else {
			// With one shared clip the volume rises from half at load 0 to full at load 1.
			left.offloadSource.volume = (0.5f + 0.5f * load) * vol;
			left.offloadSource.pitch = pitch;

			if (!left.offloadSource.isPlaying)
				left.offloadSource.Play();
		}
	}

	// смешивает 2 соседних диапозона звуков
	private void BlendSounds(float rpm, float load, float vol, RangeRPM left, RangeRPM right) {
		// This is the fraction of the gap still left before the right range; at rpm 1650 in a 1500
		// to 1800 gap it is (1800 - 1650) / 300 = 0.5.
		float blendLeft = (right.minRPM * m_coefRPM - rpm) / ((right.minRPM - left.maxRPM) * m_coefRPM);
		float blendRight = 1.0f - blendLeft;
		// The square root raises the left side, so at 0.5 the left plays at about 0.71 while the
		// right stays at 0.5.
		blendLeft = Mathf.Sqrt(blendLeft);

		float pitchLeft = rpm / (left.curRPM * m_coefRPM);
		float pitchRight = rpm / (right.curRPM * m_coefRPM);

		float loadVol = load;
		float acceVol = 1.0f - loadVol;

		if (left.offloadClip != left.onloadClip) {
			left.offloadSource.volume = acceVol * blendLeft * vol;
			left.offloadSource.pitch = pitchLeft;

			left.onloadSource.volume = loadVol * blendLeft * vol;
			left.onloadSource.pitch = pitchLeft;

			if (!left.offloadSource.isPlaying)
				left.offloadSource.Play();
			if (!left.onloadSource.isPlaying)
				left.onloadSource.Play();
		}
		else {
			left.offloadSource.volume = (0.5f + 0.5f * load) * blendLeft * vol;
			left.offloadSource.pitch = pitchLeft;

			if (!left.offloadSource.isPlaying)
				left.offloadSource.Play();
		}

		if (right.offloadClip != right.onloadClip) {
			right.offloadSource.volume = acceVol * blendRight * vol;
			right.offloadSource.pitch = pitchRight;

			right.onloadSource.volume = loadVol * blendRight * vol;
			right.onloadSource.pitch = pitchRight;

			if (!right.offloadSource.isPlaying)
				right.offloadSource.Play();
			if (!right.onloadSource.isPlaying)
				right.onloadSource.Play();
		}
		else {
			right.offloadSource.volume = (0.5f + 0.5f * load) * blendRight * vol;
			right.offloadSource.pitch = pitchRight;

			if (!right.offloadSource.isPlaying)
				right.offloadSource.Play();
		}
	}

	private static AudioSource GetAudioSource(Transform parent, AudioSource prefab, AudioClip clip, bool loop)
	{
		// Copies the prefab to take its audio settings, or puts a bare AudioSource on a new object
		// when no prefab is set.
		AudioSource source = prefab ? Instantiate(prefab) as AudioSource : new GameObject("EngineSoundObject").AddComponent<AudioSource>();
		source.loop = loop;
		// Starts silent, and Update sets the volume before any Play call.
		source.volume = 0.0f;
		source.playOnAwake = false;
		source.velocityUpdateMode = AudioVelocityUpdateMode.Dynamic;
		source.clip = clip;
		// Parenting at the local origin keeps the sound on this object as it moves.
		source.transform.parent = parent;
		source.transform.localPosition = Vector3.zero;
		source.transform.localRotation = Quaternion.identity;
		return source;
	}

	private static void ReleaseAudioSource(ref AudioSource audioSource)
	{
		// Unity's object check skips a reference that is null or already destroyed.
		if (audioSource)
		{
			Destroy(audioSource.gameObject);
			audioSource = null;
		}
	}
}
