using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The owner camera of the motion objects. Easyflow adds it beside itself. Before its camera
/// renders, it updates the view-projection matrices and the registered objects, then draws the
/// motion pass into a motion texture that Easyflow reads in OnRenderImage.
/// </summary>
[AddComponentMenu("")]
[RequireComponent(typeof(Camera))]
public sealed class EasyflowCamera : MonoBehaviour {
    private readonly List<EasyflowObjectBase> m_objects = new List<EasyflowObjectBase>();
    private Easyflow m_instance;
    private Matrix4x4 m_viewProjMatrix = Matrix4x4.identity;
    private Matrix4x4 m_prevViewProjMatrix = Matrix4x4.identity;
    private bool m_starting;
    private bool m_renderingMotion;
    private Material m_vectorsMaterial;
    private Material m_backgroundMaterial;
    private RenderTexture m_motionTexture;

    // Maps the full-screen quad's 0..1 coordinates to clip space on the far plane. For example,
    // (0.5, 0.5) becomes the screen centre (0, 0) at depth 1.
    private static readonly Matrix4x4 s_viewportToFarPlane =
        Matrix4x4.TRS(new Vector3(-1f, -1f, 1f), Quaternion.identity, new Vector3(2f, 2f, 0f));

    // Raised after the motion pass, while the motion texture is the active render target, so
    // objects can draw their own motion into it.
    public event System.Action OnPostRenderMotion;

    public Easyflow Instance {
        get { return m_instance; }
        internal set { m_instance = value; }
    }

    public Matrix4x4 ViewProjMatrix {
        get { return m_viewProjMatrix; }
    }

    public Matrix4x4 PrevViewProjMatrix {
        get { return m_prevViewProjMatrix; }
    }

    // The motion of the last pass: xy direction, z length, w object id. Null when the engine
    // version has no vector shader or the camera has not rendered yet.
    internal RenderTexture MotionTexture {
        get { return m_motionTexture; }
    }

    internal void InternalRegister(EasyflowObjectBase obj) {
        if (!m_objects.Contains(obj)) {
            m_objects.Add(obj);
        }
    }

    internal void InternalUnregister(EasyflowObjectBase obj) {
        m_objects.Remove(obj);
    }

    private void OnEnable() {
        // Objects started before the first render read these matrices, so they must be real.
        UpdateMatrices();
        m_prevViewProjMatrix = m_viewProjMatrix;
        m_starting = true;

        // An empty text means this engine version has no vector shader, and no motion is drawn.
        string vectors = EasyflowShaders.Vectors;
        if (m_vectorsMaterial == null && vectors.Length > 0) {
            m_vectorsMaterial = new Material(vectors);
            m_vectorsMaterial.hideFlags = HideFlags.HideAndDontSave;
            m_backgroundMaterial = new Material(EasyflowShaders3.BackgroundVectors);
            m_backgroundMaterial.hideFlags = HideFlags.HideAndDontSave;
        }
    }

    private void OnDisable() {
        ReleaseMotionTexture();
    }

    private void UpdateMatrices() {
        m_prevViewProjMatrix = m_viewProjMatrix;
        m_viewProjMatrix = camera.projectionMatrix * camera.worldToCameraMatrix;
    }

    private void OnPreCull() {
        // The motion pass renders this same camera; its own pre-cull must not start another pass.
        if (m_renderingMotion) {
            return;
        }

        UpdateMatrices();
        // The first frame reports no camera motion, whatever moved the camera since OnEnable.
        if (m_starting) {
            m_prevViewProjMatrix = m_viewProjMatrix;
            m_starting = false;
        }

        for (int i = 0; i < m_objects.Count; i++) {
            m_objects[i].UpdateTransforms(false);
        }

        if (m_vectorsMaterial != null) {
            RenderMotion();
        }
    }

    private void RenderMotion() {
        ReleaseMotionTexture();
        m_motionTexture = RenderTexture.GetTemporary(camera.pixelWidth, camera.pixelHeight, 24);

        // The background fills every pixel first: far-plane points reprojected into the previous
        // frame, so only the camera's own motion shows. Its id is 0.
        m_backgroundMaterial.SetMatrix("_EFLOW_CURR_MATRIX_MVP", s_viewportToFarPlane);
        m_backgroundMaterial.SetMatrix("_EFLOW_PREV_MATRIX_MVP",
            m_prevViewProjMatrix * m_viewProjMatrix.inverse * s_viewportToFarPlane);
        Graphics.Blit(null, m_motionTexture, m_backgroundMaterial);

        // Objects are drawn over the background with the vector shader that matches their
        // RenderType. Only depth is cleared, so the background stays where no object is.
        RenderTexture oldTarget = camera.targetTexture;
        CameraClearFlags oldClearFlags = camera.clearFlags;
        camera.targetTexture = m_motionTexture;
        camera.clearFlags = CameraClearFlags.Depth;
        m_renderingMotion = true;
        camera.RenderWithShader(m_vectorsMaterial.shader, "RenderType");
        m_renderingMotion = false;
        camera.clearFlags = oldClearFlags;
        camera.targetTexture = oldTarget;

        RenderTexture oldActive = RenderTexture.active;
        RenderTexture.active = m_motionTexture;
        if (OnPostRenderMotion != null) {
            OnPostRenderMotion();
        }
        RenderTexture.active = oldActive;
    }

    private void ReleaseMotionTexture() {
        if (m_motionTexture != null) {
            RenderTexture.ReleaseTemporary(m_motionTexture);
            m_motionTexture = null;
        }
    }

}
