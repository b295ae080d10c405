/*
 * Debug view that draws the wheel's longitudinal, lateral and vertical forces as three world-space
 * line renderers starting just off the contact point. OnEnable creates three hidden child line
 * objects using m_material, and OnDisable destroys them. In LateUpdate the lines are shown and
 * updated while the wheel has a contact patch and are hidden otherwise.
 */
using UnityEngine;

using CarX;

[AddComponentMenu("CarX/Additional/WheelForces")]
[RequireComponent(typeof(CARXWheelAccessor))]
public class CARXWheelForces : MonoBehaviour
{
  [SerializeField]
  UnityEngine.Material m_material;

  CARXWheelAccessor m_wheelAccessor;
  LineRenderer m_longForceLine;
  LineRenderer m_latForceLine;
  LineRenderer m_vertForceLine;

  void Awake()
  {
    m_wheelAccessor = GetComponent<CARXWheelAccessor>();
  }

  void OnEnable()
  {
    m_longForceLine = CreateForceLine();
    m_latForceLine = CreateForceLine();
    m_vertForceLine = CreateForceLine();
  }

  void OnDisable()
  {
    DestroyForceLine(m_longForceLine);
    DestroyForceLine(m_latForceLine);
    DestroyForceLine(m_vertForceLine);
  }

  void LateUpdate()
  {
    IWheel wheel = m_wheelAccessor.wheel;

    if (wheel == null)
    {
      return;
    }

    if (!wheel.enabled)
    {
      return;
    }

    // Longitudinal and lateral forces are drawn negated, while the vertical force is drawn as
    // reported.
    Vector3 longForce = -wheel.longForce;
    Vector3 latForce = -wheel.latForce;
    Vector3 vertForce = wheel.vertForce;
    Vector3 patchPos, patchDir, patchContact, patchVelocity;

    if (wheel.GetPatch(out patchPos, out patchDir, out patchContact, out patchVelocity))
    {
      m_longForceLine.enabled = true;
      m_latForceLine.enabled = true;
      m_vertForceLine.enabled = true;
      // Start point moved 0.05 along the patch direction from the contact point.
      patchContact += patchDir * 0.05f;

      // 0.0005 length units per force unit; for example, a force of 4000 draws 2 units long, with
      // an end width of 2 * 0.04 = 0.08.
      float forceScale = 0.0005f;

      float longMag = longForce.magnitude;

      // Below the threshold the line stays enabled but keeps its previous positions.
      if (longMag > 0.001f)
      {
        m_longForceLine.SetPosition(0, patchContact);
        m_longForceLine.SetPosition(1, patchContact + longForce * forceScale);
        m_longForceLine.SetWidth(0.002f, longMag * forceScale * 0.04f);
      }

      float latMag = latForce.magnitude;

      if (latMag > 0.001f)
      {
        m_latForceLine.SetPosition(0, patchContact);
        m_latForceLine.SetPosition(1, patchContact + latForce * forceScale);
        m_latForceLine.SetWidth(0.002f, latMag * forceScale * 0.04f);
      }

      float vertMag = vertForce.magnitude;

      if (vertMag > 0.001f)
      {
        m_vertForceLine.SetPosition(0, patchContact);
        m_vertForceLine.SetPosition(1, patchContact + vertForce * forceScale);
        m_vertForceLine.SetWidth(0.002f, vertMag * forceScale * 0.04f);
      }
    }
    else
    {
      m_longForceLine.enabled = false;
      m_latForceLine.enabled = false;
      m_vertForceLine.enabled = false;
    }
  }

  LineRenderer CreateForceLine()
  {
    GameObject gameObject = new GameObject("forceline");
    // The line objects are hidden in the hierarchy and are not saved with the scene.
    gameObject.hideFlags = HideFlags.HideAndDontSave;
    gameObject.transform.parent = transform;

    LineRenderer lineRenderer = gameObject.AddComponent<LineRenderer>();
    lineRenderer.useLightProbes = false;
    // World-space positions, so the parent transform does not move the lines again.
    lineRenderer.useWorldSpace = true;
    lineRenderer.SetVertexCount(2);
    lineRenderer.material = m_material;

    return lineRenderer;
  }

  void DestroyForceLine(LineRenderer forceline)
  {
    // A line that is already destroyed or null is skipped.
    if (forceline != null)
    {
      Destroy(forceline.gameObject);
    }
  }
}
