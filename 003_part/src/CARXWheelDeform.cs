/*
 * Resizes the wheel's disc and tyre meshes to the car's tyre dimensions and flexes the tyre around
 * its contact patch. Awake validates the configured parts, gathers the unique vertices each part's
 * triangles use and keeps their original positions. The resulting flags gate all later work. In
 * each LateUpdate, CheckMorphing derives sizes from the car's front or rear tyre data and calls
 * MorphWheel on any change, which rebuilds the shape from the originals into
 * m_morphedTyreVertices. TyreDeformation then starts from that morphed shape every frame and
 * displaces the outer tyre vertices near the patch. Visibility callbacks toggle the component on
 * and off.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using CarX;

[AddComponentMenu("CarX/Additional/WheelDeform")]
[RequireComponent(typeof(CARXWheelAccessor))]

public class CARXWheelDeform : MonoBehaviour
{
  /// <summary>
  /// A mesh filter plus a submesh index; a negative index selects the triangles of the whole mesh.
  /// </summary>
  [Serializable]

  public class WheelPart
  {
    public MeshFilter meshFilter;
    public int subMeshIndex = -1;
  }

  [SerializeField]
  WheelPart m_tyreWheelPart;

  [SerializeField]
  WheelPart m_discWheelPart;

  [SerializeField]
  bool m_tyreDeformation = true;

  /// <summary>
  /// Dimensions of the authored mesh in local units; morph scale factors divide by them.
  /// </summary>
  [SerializeField]
  float m_prefabWheelDiam = 0.5f;

  [SerializeField]
  float m_prefabDiscDiam = 0.4f;

  [SerializeField]
  float m_prefabTyreWidth = 0.2f;

  /// <summary>
  /// Tyre vertices farther from the axle than half this diameter are remapped radially; those
  /// closer in are scaled uniformly like the disc.
  /// </summary>
  [SerializeField]
  float m_tyreMorphDiam = 0.45f;

  CARXWheelAccessor m_wheelAccessor;
  Mesh m_tyreMesh;
  Mesh m_discMesh;
  /// <summary>
  /// Initialised to the prefab sizes, so a morph happens only once the car's tyre sizes differ from
  /// them.
  /// </summary>
  float m_currentWheelDiam;
  float m_currentDiscDiam;
  float m_currentTyreWidth;
  /// <summary>
  /// Unique vertex indices used by each part's triangles.
  /// </summary>
  int[] m_discVertexIndices;
  int[] m_tyreVertexIndices;
  /// <summary>
  /// Original positions; these are never modified and serve as the base for every morph.
  /// </summary>
  Vector3[] m_discVertices;
  Vector3[] m_tyreVertices;
  /// <summary>
  /// Last morphed but undeformed tyre shape, which is the starting point for each frame's
  /// deformation.
  /// </summary>
  Vector3[] m_morphedTyreVertices;
  bool m_discMorphingOk;
  bool m_tyreMorphingOk;

  void Awake()
  {
    m_wheelAccessor = GetComponent<CARXWheelAccessor>();

    m_currentDiscDiam = m_prefabDiscDiam;
    m_currentTyreWidth = m_prefabTyreWidth;
    m_currentWheelDiam = m_prefabWheelDiam;
    // MeshFilter.mesh yields this renderer's own mesh instance, so the edits do not touch the
    // shared asset.
    m_tyreMesh = !m_tyreWheelPart.meshFilter ? null : m_tyreWheelPart.meshFilter.mesh;
    m_discMesh = !m_discWheelPart.meshFilter ? null : m_discWheelPart.meshFilter.mesh;
    // A negative index passes this check and means the whole mesh.
    m_discMorphingOk = m_discMesh && m_discWheelPart.subMeshIndex < m_discMesh.subMeshCount;
    // Disc morphing also needs a tyre mesh, and it is turned off when the disc names the same mesh
    // and submesh as the tyre.
    m_discMorphingOk &= m_discMesh && m_tyreMesh && (m_discMesh != m_tyreMesh || m_discWheelPart.subMeshIndex != m_tyreWheelPart.subMeshIndex);
    m_tyreMorphingOk = m_tyreMesh && m_tyreWheelPart.subMeshIndex < m_tyreMesh.subMeshCount;

    if (!m_discMorphingOk && !m_tyreMorphingOk)
    {
      enabled = false;
      return;
    }

    if (m_discMorphingOk)
    {
      GetWheelPartMeshData(m_discWheelPart, out m_discVertexIndices, out m_discVertices);
    }

    if (m_tyreMorphingOk)
    {
      GetWheelPartMeshData(m_tyreWheelPart, out m_tyreVertexIndices, out m_tyreVertices);
      // The morphed copy starts equal to the original vertices.
      m_morphedTyreVertices = new Vector3[m_tyreVertices.Length];
      m_tyreVertices.CopyTo(m_morphedTyreVertices, 0);
    }
  }

  void OnDisable()
  {
    if (m_tyreMesh)
    {
      // Writes back the morphed shape, dropping the per-frame contact deformation.
      m_tyreMesh.vertices = m_morphedTyreVertices;
    }
  }

  void LateUpdate()
  {
    CheckMorphing();
    TyreDeformation();
  }

  void OnDrawGizmos()
  {
    Gizmos.matrix = transform.localToWorldMatrix;
    Gizmos.color = Color.white;
    // Outlines of the prefab wheel, disc and morph-threshold diameters, all at the prefab tyre
    // width.
    Gizmos.DrawWireCube(Vector3.zero, new Vector3(m_prefabTyreWidth, m_prefabWheelDiam, m_prefabWheelDiam));
    Gizmos.DrawWireCube(Vector3.zero, new Vector3(m_prefabTyreWidth, m_prefabDiscDiam, m_prefabDiscDiam));
    Gizmos.DrawWireCube(Vector3.zero, new Vector3(m_prefabTyreWidth, m_tyreMorphDiam, m_tyreMorphDiam));
  }

  void OnBecameVisible()
  {
    enabled = true;
  }

  void OnBecameInvisible()
  {
    enabled = false;
  }

  void GetWheelPartMeshData(WheelPart part, out int[] indices, out Vector3[] vertices)
  {
    int subMeshIndex = part.subMeshIndex;

    // Negative index uses the triangles of the whole mesh.
    indices = subMeshIndex < 0 ? part.meshFilter.mesh.triangles : part.meshFilter.mesh.GetTriangles(subMeshIndex);

    List<int> indexList = new List<int>(indices.Length);
    Dictionary<int, int> indexDictionary = new Dictionary<int, int>();

    // Removes duplicate indices, keeping first-seen order; triangles 0,1,2,2,1,3 give 0,1,2,3.
    for (int i = 0; i < indices.Length; ++i)
    {
      int index = indices[i];

      if (!indexDictionary.ContainsKey(index))
      {
        indexDictionary.Add(index, 0);
        indexList.Add(index);
      }
    }

    indices = indexList.ToArray();
    // The full vertex array of the mesh, indexed by the indices collected above.
    vertices = part.meshFilter.mesh.vertices;
  }

  void CheckMorphing()
  {
    IWheel wheel = m_wheelAccessor.wheel;

    if (!wheel.enabled)
    {
      return;
    }

    Car car = m_wheelAccessor.car;
    float wheelDiam;
    float discDiam;
    float tyreWidth;

    // Disc size in inches becomes metres, width in millimetres becomes metres, and the profile is
    // a percentage of width applied to both sidewalls. Example: 17, 225 and 45 give a disc of
    // 0.4318, a width of 0.225 and a diameter of 0.4318 + 2 * 0.10125 = 0.6343.
    if (m_wheelAccessor.isFront)
    {
      discDiam = car.frontTyreDiscDiam * 0.0254f;
      tyreWidth = car.frontTyreWidth * 0.001f;
      wheelDiam = discDiam + car.frontTyreProfile * 0.01f * tyreWidth * 2.0f;
    }
    else
    {
      discDiam = car.rearTyreDiscDiam * 0.0254f;
      tyreWidth = car.rearTyreWidth * 0.001f;
      wheelDiam = discDiam + car.rearTyreProfile * 0.01f * tyreWidth * 2.0f;
    }

    // Exact float comparison, so the mesh rebuild runs only when a tyre value actually changes.
    if (m_currentDiscDiam != discDiam || m_currentTyreWidth != tyreWidth || m_currentWheelDiam != wheelDiam)
    {
      MorphWheel(wheel, discDiam, tyreWidth, wheelDiam);
      m_currentWheelDiam = wheelDiam;
      m_currentDiscDiam = discDiam;
      m_currentTyreWidth = tyreWidth;
    }
  }

  void MorphWheel(IWheel wheel, float discDiam, float tyreWidth, float wheelDiam)
  {
    // Radial (y, z) scale follows the disc diameter ratio, and axial (x) scale follows the width
    // ratio.
    float scaleYZ = discDiam / m_prefabDiscDiam;
    float scaleX = tyreWidth / m_prefabTyreWidth;

    if (m_discMorphingOk)
    {
      Vector3[] vertices = m_discMesh.vertices;

      for (int index = 0; index < m_discVertexIndices.Length; ++index)
      {
        // Reads from the original positions, so repeated morphs never compound.
        Vector3 localVertex = m_discVertices[m_discVertexIndices[index]];
        Vector3 v = localVertex * scaleYZ;
        v.x = localVertex.x * scaleX;
        vertices[m_discVertexIndices[index]] = v;
      }

      m_discMesh.vertices = vertices;
      m_discMesh.RecalculateBounds();
    }

    if (m_tyreMorphingOk)
    {
      Vector3[] vertices = m_tyreMesh.vertices;
      float radius = wheelDiam * 0.5f;
      float discRadius = discDiam * 0.5f;
      // Outer vertices map linearly from the prefab disc-to-tread band onto the new one. With
      // prefab radii of 0.25 and 0.2 and new radii of 0.31715 and 0.2159, r = 0.25 gives normR = 1
      // and a new radius of 0.2159 + 0.10125 = 0.31715.
      float nominalRadius = m_prefabWheelDiam * 0.5f;
      float prefabDiscRadius = m_prefabDiscDiam * 0.5f;
      float oneByRadius = 1.0f / (nominalRadius - prefabDiscRadius);
      float morphHalfDiam = m_tyreMorphDiam * 0.5f;

      for (int i = 0; i < m_tyreVertexIndices.Length; ++i)
      {
        Vector3 sourceVertex = m_tyreVertices[m_tyreVertexIndices[i]];
        Vector3 v = sourceVertex;
        v.x = 0.0f;
        float r = v.magnitude;
        Vector3 newVertex;

        if (r > morphHalfDiam)
        {
          v /= r;

          float normR = (r - prefabDiscRadius) * oneByRadius;
          float rdelta = normR * (radius - discRadius);

          newVertex = v * (rdelta + discRadius);
          newVertex.x = sourceVertex.x * scaleX;
        }
        else
        {
          newVertex = sourceVertex * scaleYZ;
          newVertex.x = sourceVertex.x * scaleX;
        }

        vertices[m_tyreVertexIndices[i]] = newVertex;
      }

      // This array becomes the new deformation base as well as the mesh's vertices.
      m_morphedTyreVertices = vertices;
      m_tyreMesh.vertices = vertices;
      m_tyreMesh.RecalculateBounds();
    }
  }

  void TyreDeformation()
  {
    // Deformation needs the tyre mesh data and the deformation option enabled.
    if (!m_tyreDeformation || !m_tyreMorphingOk)
    {
      return;
    }

    IWheel wheel = m_wheelAccessor.wheel;

    if (!wheel.enabled)
    {
      return;
    }

    Vector3[] vertices = m_tyreMesh.vertices;
    Vector3 pos;
    Vector3 force;
    Vector3 tangent;
    Plane deform;

    float maxY = 0.0f;
    bool hasDeform = wheel.GetDeform(out pos, out force, out tangent, out deform);
    float radius = wheel.radius;
    
    if (hasDeform)
    {
      // maxY scales the axial shift applied below.
      maxY = radius - deform.distance;
    }
    
    float halfWheelDiam = m_currentWheelDiam * 0.5f;
    // 97% of the current sidewall height; falloff distances of three and four times this bound the
    // tangential shift and the bulge.
    float tyreDepth = (halfWheelDiam - m_currentDiscDiam * 0.5f) * 0.97f;

    // The axial push from the force fades to zero at a distance of one wheel diameter from the
    // deformation point.
    float prefOneByDist = 1.0f / (radius * 2.0f);
    float discRadius = m_currentDiscDiam * 0.5f;
    float invNormDist = 1.0f / (halfWheelDiam - m_currentDiscDiam * 0.5f);
    float prefOneByRadius3 = 1.0f / (tyreDepth * 3.0f);
    float prefOneByRadius4 = 1.0f / (tyreDepth * 4.0f);
    Vector3 tmp;
    Vector3 cumulate = Vector3.zero;
    Vector3 cumulate2 = Vector3.zero;
    int tyreIndicesCount = m_tyreVertexIndices.Length;

    for (int i = 0; i < tyreIndicesCount; ++i)
    {
      int vertexIndex = m_tyreVertexIndices[i];
      Vector3 oldVertex = m_morphedTyreVertices[vertexIndex];
      Vector3 v = oldVertex;
      v.x = 0.0f;
      float sqrDist = v.sqrMagnitude;

      // Only vertices outside the disc radius, that is the tyre sidewall and tread, are moved.
      if (sqrDist > discRadius * discRadius)
      {
        tmp = oldVertex;
        tmp.x = 0.0f;
        // From here on, the variable holds the plain radial distance, not its square.
        sqrDist = Mathf.Sqrt(sqrDist);
        v /= sqrDist;

        float _x = 0.0f;

        cumulate.Set(0.0f, 0.0f, 0.0f);
        cumulate2.Set(0.0f, 0.0f, 0.0f);

        float normDist = (sqrDist - discRadius) * invNormDist;

        // Position across the sidewall, from 0 at the disc rim to 1 at the outer radius, remapped
        // to -1..1. For example, a vertex halfway out gives 0, so only the outer half of the
        // sidewall is deformed.
        normDist = (normDist - 0.5f) * 2.0f;

        if (hasDeform && normDist > 0.0f)
        {
          float dist = Vector3.Distance(tmp, pos);
          float f = 1.0f - dist * prefOneByDist;

          if (f > 0.0f)
          {
            _x = force.x * normDist * f;
          }

          f = 1.0f - dist * prefOneByRadius3;

          if (f > 0.0f)
          {
            cumulate = tangent * normDist * f;
          }

          // Signed distance of the vertex's direction at wheel radius from the deformation plane;
          // a negative value means that point lies behind the plane and is pushed back by -y,
          // scaled by normDist.
          float y = Vector3.Dot(deform.normal, v * radius) + deform.distance;

          f = 1.0f - dist * prefOneByRadius4;

          if (f > 0.0f && y < 0.0f)
          {
            // Axial shift weighted across the sidewall; normDist 0.5 gives 0.75 * maxY * f and
            // normDist 1 gives 0.5 * maxY * f, applied against the vertex's side.
            float deltaY = maxY * (normDist + (1.0f - (normDist - 0.5f) * (normDist - 0.5f) * 4.0f)) * f * 0.5f;
            _x += oldVertex.x > 0.0f ? -deltaY : deltaY;
            cumulate2 = deform.normal * -y * normDist;
          }
        }

        // Combines the axial shift with the tangential and plane offsets on top of the morphed
        // position.
        tmp.x = oldVertex.x + _x;
        tmp += cumulate;
        tmp += cumulate2;
        vertices[vertexIndex] = tmp;
      }
    }

    m_tyreMesh.vertices = vertices;
  }
}
