/*
 * Produces per-vertex screen-space motion vectors for a cloth simulation and draws them in a
 * separate pass. On Start it builds its own mesh from the cloth's source mesh and a material
 * instance tagged with an object id. When the cloth reports fewer vertices than the mesh has,
 * vertices that share a position are merged. The owner calls UpdateTransforms on each update to
 * refresh vertex positions and motions. After the owner renders motion it raises
 * OnPostRenderMotion, which draws the mesh with that material.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("")]
public sealed class EasyflowClothObject : EasyflowObjectBase {
    private InteractiveCloth m_cloth;
    private int m_vertexCount;
    private Vector3[] m_prevCenters;
    /// <summary>
    /// Holds the cloth positions stored by the latest update; the next update projects them with
    /// the previous view-projection matrix.
    /// </summary>
    private Vector3[] m_currCenters;
    /// <summary>
    /// Motion per vertex in normalized device space, uploaded as the mesh's UV channel so the
    /// shader can read it.
    /// </summary>
    private Vector2[] m_motions;
    private Mesh m_clonedMesh;
    private Material m_clonedMat;

    private void OnEnable() {
        // The first instance's base camera is used only when there is no current owner; otherwise
        // the current owner is taken as is.
        if (Owner == null) {
            if (Easyflow.CurrentOwner == null && Easyflow.FirstInstance != null) {
                Owner = Easyflow.FirstInstance.BaseCamera;
            }
            else {
                Owner = Easyflow.CurrentOwner;
            }
        }
        Owner.InternalRegister(this);
        // Subscribing here and unsubscribing in OnDisable stops a disabled component from still
        // being drawn by the owner.
        Owner.OnPostRenderMotion += OnPostRenderMotion;
    }

    private void OnDisable() {
        Owner.InternalUnregister(this);
        Owner.OnPostRenderMotion -= OnPostRenderMotion;
    }

    private void Start() {
        Initialize();
        // Passing true zeroes the motions, because before the first update the stored centers are
        // still all zero.
        UpdateMesh(true);
    }

    private void Initialize() {
        m_cloth = GetComponent<InteractiveCloth>();

        // Cloth will duplicate vertices in the cloth mesh where there
        // are hard vertex normals. This is slow, so we will discard
        // the duplicated vertices in our own mesh because we don't
        // need hard vertex normals and this can make the motion blur
        // look smoother.
        int totalVertexCount = m_cloth.mesh.vertexCount;
        Vector3[] vertices = m_cloth.mesh.vertices;
        int[] triangles = m_cloth.mesh.triangles;
        Vector3[] unityClothVertices;
        int[] unityClothTriangles;
        // Equal counts mean the cloth kept the mesh's vertices one to one, so the mesh arrays are
        // used unchanged.
        if (m_cloth.vertices.Length == m_cloth.mesh.vertices.Length) {
            unityClothVertices = vertices;
            unityClothTriangles = triangles;
        }
        else {
            Dictionary<Vector3, int> dict = new Dictionary<Vector3, int>();
            // indicesMap sends each source vertex index to the index of the first vertex with the
            // same position; for positions A, B, A it holds 0, 1, 0 and count ends at 2.
            int[] indicesMap = new int[totalVertexCount];
            int index;
            int count = 0;
            for (int i = 0; i < totalVertexCount; i++) {
                if (dict.TryGetValue(vertices[i], out index)) {
                    indicesMap[i] = index;
                }
                else {
                    indicesMap[i] = count;
                    dict.Add(vertices[i], count++);
                }
            }
            unityClothVertices = new Vector3[count];
            dict.Keys.CopyTo(unityClothVertices, 0);
            int indicesCount = triangles.Length;
            unityClothTriangles = new int[indicesCount];
            for (int i = 0; i < indicesCount; i++) {
                // Triangles are rewritten through the map so they reference the merged vertices.
                unityClothTriangles[i] = indicesMap[triangles[i]];
            }
        }

        m_vertexCount = unityClothVertices.Length;

        m_prevCenters = new Vector3[m_vertexCount];
        m_currCenters = new Vector3[m_vertexCount];
        m_motions = new Vector2[m_vertexCount];

        m_clonedMesh = new Mesh();
        m_clonedMesh.vertices = unityClothVertices;
        m_clonedMesh.uv = m_motions;
        m_clonedMesh.triangles = unityClothTriangles;

        m_clonedMat = new Material(EasyflowShaders3.ClothVectors);
        // The id is divided by 255 to fit a 0 to 1 shader float, so id 51 becomes 0.2.
        m_clonedMat.SetFloat("_EFLOW_OBJID", Owner.Instance.GenerateObjectId(gameObject) / 255f);
    }

    private void UpdateMesh(bool starting) {
        // On Direct3D the y term is negated below.
        bool isDirectX = SystemInfo.graphicsDeviceVersion.IndexOf("Direct3D") > -1;
        Matrix4x4 prevViewProjMatrix = Owner.PrevViewProjMatrix;
        Matrix4x4 viewProjMatrix = Owner.ViewProjMatrix;
        Vector4 prevCenter, currCenter, prevVertex, currVertex;
        Vector3[] unityClothVertices = m_cloth.vertices;

        // Compute motion vectors:
        for (int i = 0; i < m_vertexCount; i++) {
            prevVertex = m_currCenters[i]; prevVertex.w = 1f;
            // The current cloth vertex is projected with the view-projection matrix alone, with no
            // model matrix, so cloth vertices are treated as world positions.
            currVertex = unityClothVertices[i]; currVertex.w = 1f;
            m_prevCenters[i] = m_currCenters[i];
            m_currCenters[i] = currVertex;
            prevCenter = prevViewProjMatrix * prevVertex;
            currCenter = viewProjMatrix * currVertex;
            // Dividing by w gives normalized device coordinates; a vertex moving from x = -0.2 to
            // x = 0.3 gets motion x = 0.5.
            float prevCenterInvW = 1f / prevCenter.w;
            float currCenterInvW = 1f / currCenter.w;
            prevCenter.x = prevCenter.x * prevCenterInvW;
            currCenter.x = currCenter.x * currCenterInvW;
            prevCenter.y = prevCenter.y * (isDirectX ? -prevCenterInvW : prevCenterInvW);
            currCenter.y = currCenter.y * (isDirectX ? -currCenterInvW : currCenterInvW);
            m_motions[i].x = currCenter.x - prevCenter.x;
            m_motions[i].y = currCenter.y - prevCenter.y;
        }

        // Clear the motion vectors on the first update:
        if (starting) {
            for (int i = 0; i < m_vertexCount; i++) {
                m_prevCenters[i] = m_currCenters[i];
                m_motions[i] = Vector2.zero;
            }
        }

        m_clonedMesh.vertices = unityClothVertices;
        m_clonedMesh.uv = m_motions;
    }

    internal override void UpdateTransforms(bool starting) {
        // For layer 8 this tests bit 256 of the culling mask; excluded objects still get their
        // vertices updated, but with zero motion.
        if ((Owner.Instance.CullingMask & (1 << gameObject.layer)) != 0) {
            UpdateMesh(false);
        }
        else {
            for (int i = 0; i < m_vertexCount; i++) {
                m_motions[i] = Vector2.zero;
            }
            m_clonedMesh.vertices = m_cloth.vertices;
            m_clonedMesh.uv = m_motions;
        }
    }

    public void OnPostRenderMotion() {
        // SetPass must succeed before DrawMeshNow, and the identity matrix is used because the
        // mesh vertices are already world positions.
        if (Owner != null && m_clonedMat.SetPass(0)) {
            Graphics.DrawMeshNow(m_clonedMesh, Matrix4x4.identity);
        }
    }

}
