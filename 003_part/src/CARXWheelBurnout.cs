/*
 * Emits and steers smoke particles from a wheel that slips on a surface of type Rubber, using a
 * legacy ParticleEmitter. OnEnable instantiates the emitter under the wheel, and OnDisable
 * destroys it. In each FixedUpdate, Emit spawns particles around the contact patch, with a count
 * that scales with slip between m_minSlip and m_maxSlip. Animate then rewrites every live
 * particle's fade and velocity, so the smoke swirls around the axle and travels with the car.
 * m_emitAngle widens while the wheel keeps slipping and resets after 3 seconds without slip.
 */
using UnityEngine;

using CarX;

[AddComponentMenu("CarX/Additional/WheelBurnout")]
[RequireComponent(typeof(CARXWheelAccessor))]

public class CARXWheelBurnout : MonoBehaviour
{
  [SerializeField]
  ParticleEmitter m_smokeParticlesPrefab;
  [SerializeField]
  float m_minSlip = 100.0f;
  [SerializeField]
  float m_maxSlip = 1000.0f;

  CARXWheelAccessor m_wheelAccessor;
  ParticleEmitter m_smokeParticles;
  /// <summary>
  /// Spread angle in degrees around the axle; it grows while slipping and is not wrapped.
  /// </summary>
  float m_emitAngle;
  /// <summary>
  /// Time accumulated without slip; reaching 3 seconds resets m_emitAngle.
  /// </summary>
  float m_stopTimer;

  void Awake()
  {
    m_wheelAccessor = GetComponent<CARXWheelAccessor>();
    // Without a prefab the component turns itself off, because OnEnable instantiates the prefab
    // unconditionally.
    if (m_smokeParticlesPrefab == null)
    {
      enabled = false;
    }
  }

  void OnEnable()
  {
    m_smokeParticles = Instantiate(m_smokeParticlesPrefab) as ParticleEmitter;
    m_smokeParticles.transform.parent = transform;
    m_smokeParticles.transform.localPosition = Vector3.zero;
    m_smokeParticles.transform.localRotation = Quaternion.identity;
  }

  void OnDisable()
  {
    if (m_smokeParticles)
    {
      Destroy(m_smokeParticles.gameObject);
      m_smokeParticles = null;
    }
  }

  void FixedUpdate()
  {
    // When delta time is zero (paused), no particles are emitted or animated.
    if (Time.deltaTime != 0.0f)
    {
      Emit();
      Animate();
    }
  }

  void Emit()
  {
    IWheel wheel = m_wheelAccessor.wheel;

    // The emission paths dereference the wheel without a null check.
    if (!wheel.enabled)
    {
      return;
    }

    // Smoke needs ground contact and a material whose surface type is Rubber; every other case
    // falls through to the stop timer.
    if (wheel.HasPatch() && wheel.patchMaterial != null && wheel.patchMaterial.surfaceType == SurfaceType.Rubber)
    {
      float slip = Mathf.Abs(wheel.sr) + Mathf.Abs(wheel.sa);
      bool isSlip = slip > m_minSlip;

      // Suppresses smoke when both w and w0 are under 10 in magnitude, even if slip is high.
      if (Mathf.Abs(wheel.w) < 10.0f && Mathf.Abs(wheel.w0) < 10.0f)
      {
        isSlip = false;
      }

      // Also suppressed when the combined slip volumes are below 0.1.
      if (wheel.saVol + wheel.srVol < 0.1f)
      {
        isSlip = false;
      }

      if (isSlip)
      {
        Vector3 patchPos;
        Vector3 patchDir;
        Vector3 patchContact;
        Vector3 patchVelocity;

        wheel.GetPatch(out patchPos, out patchDir, out patchContact, out patchVelocity);

        Vector3 pos = m_wheelAccessor.getTransform.position;
        Vector3 right = m_wheelAccessor.getTransform.right;
        // Vector from the wheel centre to the contact point; it is rotated about the axle to
        // spread the emission points.
        Vector3 emitDir = patchContact - pos;

        float emitRadius = wheel.width * 0.4f;
        // Slip normalised between the limits; with the defaults 100 and 1000, a slip of 550 gives
        // 0.5. Mathf.Lerp clamps this to 1 above the maximum.
        float emitNormSlip = (slip - m_minSlip) / (m_maxSlip - m_minSlip);
        // Emission per second times the frame time, rounded; for example, 200 per second at 0.02 s
        // gives 4 particles, while low rates can round to zero.
        int numPart = Mathf.RoundToInt(Mathf.Lerp(m_smokeParticles.minEmission, m_smokeParticles.maxEmission, emitNormSlip) * Time.deltaTime);
        // Sign of the wheel spin; it flips the sweep, the velocity and the angular velocity.
        float emitScale = (wheel.w > 0.0f) ? 1.0f : -1.0f;

        // Sweeps 270 degrees per second in the spin direction, so particles fan out over a growing
        // arc around the contact point.
        m_emitAngle += 270.0f * Time.deltaTime * emitScale;

        for (int emitIndex = 0; emitIndex < numPart; ++emitIndex)
        {
          Vector3 rndEmitDir = Quaternion.AngleAxis(Random.Range(0.0f, m_emitAngle), right) * emitDir;
          Vector3 emitPos = pos + rndEmitDir + right * Random.Range(-emitRadius, emitRadius);
          // Velocity tangent to the circle around the axle, with its speed set by the emitter's
          // velocity scale.
          Vector3 emitVelocity = Vector3.Cross(right, rndEmitDir).normalized * m_smokeParticles.emitterVelocityScale;

          m_smokeParticles.Emit(emitPos, emitVelocity * emitScale,
            Random.Range(m_smokeParticles.minSize, m_smokeParticles.maxSize),
            Random.Range(m_smokeParticles.minEnergy, m_smokeParticles.maxEnergy),
            Color.gray, Random.Range(0, 360), Random.Range(0.0f, m_smokeParticles.rndAngularVelocity) * emitScale);
        }

        // Any slipping step restarts the 3-second countdown.
        m_stopTimer = 0.0f;
        return;
      }
    }

    // Also counts frames where contact or slip is missing; a disabled wheel returned earlier
    // without counting.
    m_stopTimer += Time.deltaTime;

    if (m_stopTimer >= 3.0f)
    {
      m_stopTimer = 0.0f;

      m_emitAngle = 0.0f;
    }
  }

  void Animate()
  {
    Vector3 pos = m_wheelAccessor.getTransform.position;
    Vector3 right = m_wheelAccessor.getTransform.right;
    Vector3 carVelocity = m_wheelAccessor.car.getRigidbody.GetPointVelocity(pos);
    // The particles property returns an array that must be written back at the end for the changes
    // to apply.
    Particle[] particles = m_smokeParticles.particles;
    int partCount = particles.Length;

    for (int partIndex = 0; partIndex < partCount; ++partIndex)
    {
      Particle part = particles[partIndex];
      Color color = part.color;
      // Alpha fades linearly with the fraction of energy left.
      color.a = part.energy / part.startEnergy;
      part.color = color;

      Vector3 emitDir = part.position - pos;
      Vector3 velocity = Vector3.Cross(right, emitDir);
      // The sign of the angular velocity, set from the spin direction at emission, keeps each
      // particle swirling the way it started.
      velocity *= part.angularVelocity > 0.0f ? 1.0f : -1.0f;
      velocity += Random.insideUnitSphere * 0.5f;
      // Tangential speed plus the rigidbody's velocity at the wheel, so the smoke moves along with
      // the car.
      part.velocity = velocity.normalized * m_smokeParticles.emitterVelocityScale + carVelocity;
      particles[partIndex] = part;
    }

    m_smokeParticles.particles = particles;
  }
}
