/*
 * Plays looping skid and roll sounds for one wheel, with levels driven each frame by the wheel's
 * contact patch, slip, load and the car's speed. OnEnable creates two child AudioSources, and
 * OnDisable destroys them. Update first checks that the wheel has a contact patch. It then swaps
 * the clips when the contact material changes, sets skid volume and pitch from slip and vertical
 * load, and sets roll volume from car speed. m_sTime is a short repeating timer that makes the
 * skid volume waver.
 */
using UnityEngine;

using CarX;

[AddComponentMenu("CarX/Additional/TyreSound")]
[RequireComponent(typeof(CARXWheelAccessor))]

public class CARXTyreSound : MonoBehaviour
{
  /// <summary>
  /// Gain multiplier applied after the skid level has been clamped to 0..1.
  /// </summary>
  [SerializeField]
  float m_skidVolume = 1.0f;
  [SerializeField]
  float m_rollVolume = 1.0f;
  [SerializeField]
  AudioSource m_skidPrefab;
  [SerializeField]
  AudioSource m_rollPrefab;

  CARXWheelAccessor m_wheelAccessor;
  AudioSource m_skidInstance;
  AudioSource m_rollInstance;
  /// <summary>
  /// Last seen contact material, so clips are reassigned only when the surface under the wheel
  /// changes.
  /// </summary>
  IMaterial m_prevMaterial;
  /// <summary>
  /// Sawtooth timer in the range 0 to 0.15 that feeds the skid volume factor.
  /// </summary>
  float m_sTime;

  void Awake()
  {
    m_wheelAccessor = GetComponent<CARXWheelAccessor>();
  }

  void OnEnable()
  {
    // Both sources exist only between OnEnable and OnDisable; Update and its helpers use them
    // without null checks.
    m_skidInstance = GetAudioSource(transform, m_skidPrefab);
    m_rollInstance = GetAudioSource(transform, m_rollPrefab);
  }

  void OnDisable()
  {
    ReleaseAudioSource(ref m_skidInstance);
    ReleaseAudioSource(ref m_rollInstance);
  }

  void Update()
  {
    // When the game is paused (zero delta time), the sounds are left exactly as they were.
    if (Time.deltaTime == 0.0f)
    {
      return;
    }

    m_sTime += Time.deltaTime;

    // Wraps the timer, so across successive frames it climbs from 0 toward 0.15 and then drops
    // back to 0.
    if (m_sTime > 0.15f)
    {
      m_sTime = 0.0f;
    }

    IWheel wheel = m_wheelAccessor.wheel;

    // With no wheel, a disabled wheel or no ground contact, both sources are silenced and stopped.
    if ((wheel == null) || (!wheel.enabled) || (!wheel.HasPatch()))
    {
      m_skidInstance.volume = 0.0f;
      m_rollInstance.volume = 0.0f;
      m_skidInstance.Stop();
      m_rollInstance.Stop();
      return;
    }

    UpdateSurface();
    UpdateSkidSound();
    UpdateRollSound();
  }

  void UpdateSurface()
  {
    IWheel wheel = m_wheelAccessor.wheel;
    IMaterial material = wheel.patchMaterial;

    // Reference comparison; changing to or from a null material also counts as a change.
    if (m_prevMaterial != material)
    {
      m_prevMaterial = material;

      // Only a CARXMaterial that carries a CARXSurfaceEffectsDesc supplies clips; any other
      // material clears both clips.
      CARXMaterial surMaterial = material as CARXMaterial;

      if (surMaterial != null)
      {
        CARXSurfaceEffectsDesc desc = surMaterial.GetComponent<CARXSurfaceEffectsDesc>();

        if (desc != null)
        {
          m_skidInstance.clip = desc.skidAudioClip;
          m_rollInstance.clip = desc.rollAudioClip;
          return;
        }
      }

      m_skidInstance.clip = null;
      m_rollInstance.clip = null;
    }
  }

  void UpdateSkidSound()
  {
    IWheel wheel = m_wheelAccessor.wheel;
    // Because m_sTime is in 0..0.15, this factor varies between 0.6 and 1.1.
    float vol = (m_sTime / 0.3f) + 0.6f;
    // Vertical load normalised so that 3000 gives 1, capped at 2; for example, 4500 gives 1.5.
    float normForce = Mathf.Min(wheel.vertForce.magnitude / 3000.0f, 2.0f);
    float alatvol = wheel.saVol;
    float alongvol = wheel.srVol;
    // Example: saVol 0.4, srVol 0.2 and normForce 1.5 give (0.6 * 0.5) * 1.5 = 0.45.
    float fskidvol = (alatvol + alongvol) * 0.5f * normForce;

    if (fskidvol > 0.0f)
    {
      m_skidInstance.volume = Mathf.Clamp01(fskidvol * vol) * m_skidVolume;
      float pitch = 0.9f;
      // Pitch rises 0.05 per unit of skid level and is capped at 1.1 from a level of 4 upward; a
      // level of 0.45 gives 0.9225.
      pitch += fskidvol * 0.05f;

      if (pitch > 1.1f)
      {
        pitch = 1.1f;
      }

      m_skidInstance.pitch = pitch;

      // Play is called only when the source is stopped, so the loop is not restarted every frame.
      if (!m_skidInstance.isPlaying)
      {
        m_skidInstance.Play();
      }
    }
    else
    {
      m_skidInstance.volume = 0.0f;
      if (m_skidInstance.isPlaying)
      {
        m_skidInstance.Stop();
      }
    }
  }

  void UpdateRollSound()
  {
    // Car speed divided by 20 and clamped; a speed of 10 gives 0.5, and any speed of 20 or more
    // gives 1.
    float vol = Mathf.Clamp01(m_wheelAccessor.car.velocity.magnitude / 20.0f);

    // Speeds below 0.2 give a level under 0.01, which silences and stops the roll sound.
    if (vol > 0.01f)
    {
      m_rollInstance.volume = vol * m_rollVolume;
      if (!m_rollInstance.isPlaying)
      {
        m_rollInstance.Play();
      }
    }
    else
    {
      m_rollInstance.volume = 0.0f;
      if (m_rollInstance.isPlaying)
      {
        m_rollInstance.Stop();
      }
    }
  }

  static AudioSource GetAudioSource(Transform parent, AudioSource prefab)
  {
    // Without a prefab, a bare GameObject named TyreSoundObject with a default AudioSource is
    // created.
    AudioSource audioSource = prefab ? Instantiate(prefab) as AudioSource : new GameObject("TyreSoundObject").AddComponent<AudioSource>();
    // Starts silent, looping and not auto-playing; Update raises the volume and calls Play.
    audioSource.loop = true;
    audioSource.volume = 0.0f;
    audioSource.playOnAwake = false;
    audioSource.velocityUpdateMode = AudioVelocityUpdateMode.Dynamic;
    // Parented at the wheel's origin, so the sound follows the wheel.
    audioSource.transform.parent = parent;
    audioSource.transform.localPosition = Vector3.zero;
    audioSource.transform.localRotation = Quaternion.identity;
    return audioSource;
  }

  static void ReleaseAudioSource(ref AudioSource audioSource)
  {
    // Destroys the whole instance GameObject and clears the caller's field through the ref
    // parameter.
    if (audioSource)
    {
      Destroy(audioSource.gameObject);
      audioSource = null;
    }
  }
}
