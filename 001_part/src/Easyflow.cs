using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The camera motion-blur image effect. It sits on the main camera beside its owner camera, which
/// draws the motion texture before the camera renders. OnRenderImage then blurs the image along
/// that motion.
/// </summary>
[RequireComponent(typeof(Camera))]
[AddComponentMenu("Image Effects/Camera Motion Blur")]
public sealed class Easyflow : MonoBehaviour {
    // Layers whose objects report motion; objects on other layers report none.
    [SerializeField]
    private int m_cullingMask = -1;
    // 1 spreads the blur over the whole distance moved since the previous frame.
    [SerializeField]
    private float m_blurAmount = 1f;

    private static EasyflowCamera s_currentOwner;
    private static Easyflow s_firstInstance;

    private EasyflowCamera m_baseCamera;
    private Material m_blurMaterial;
    private Material m_combineMaterial;
    private readonly Dictionary<GameObject, int> m_objectIds = new Dictionary<GameObject, int>();

    // The owner camera that new objects register with. Set while an Easyflow is enabled.
    public static EasyflowCamera CurrentOwner {
        get { return s_currentOwner; }
    }

    public static Easyflow FirstInstance {
        get { return s_firstInstance; }
    }

    public EasyflowCamera BaseCamera {
        get { return m_baseCamera; }
    }

    public int CullingMask {
        get { return m_cullingMask; }
        set { m_cullingMask = value; }
    }

    private void Awake() {
        if (s_firstInstance == null) {
            s_firstInstance = this;
        }
        AttachBaseCamera();
    }

    private void AttachBaseCamera() {
        if (m_baseCamera == null) {
            m_baseCamera = GetComponent<EasyflowCamera>();
            if (m_baseCamera == null) {
                m_baseCamera = gameObject.AddComponent<EasyflowCamera>();
            }
        }
        m_baseCamera.Instance = this;
    }

    private void OnEnable() {
        AttachBaseCamera();
        m_baseCamera.enabled = true;
        s_currentOwner = m_baseCamera;
        // The blur compares depths so that a near object does not smear over a farther one.
        camera.depthTextureMode |= DepthTextureMode.Depth;

        // An empty vector shader means no support on this engine version: no materials, no blur.
        if (m_blurMaterial == null && EasyflowShaders.Vectors.Length > 0) {
            m_blurMaterial = new Material(EasyflowShaders3.Blur);
            m_blurMaterial.hideFlags = HideFlags.HideAndDontSave;
            m_combineMaterial = new Material(EasyflowShaders3.Combine);
            m_combineMaterial.hideFlags = HideFlags.HideAndDontSave;
        }
    }

    private void OnDisable() {
        if (s_currentOwner == m_baseCamera) {
            s_currentOwner = null;
        }
        if (m_baseCamera != null) {
            m_baseCamera.enabled = false;
        }
    }

    private void OnDestroy() {
        if (s_firstInstance == this) {
            s_firstInstance = null;
        }
    }

    // Returns the id of a game object, 1..255, the same for each call with the same object. Id 0
    // is the background's. After 255 objects the ids repeat.
    public int GenerateObjectId(GameObject obj) {
        int id;
        if (!m_objectIds.TryGetValue(obj, out id)) {
            id = m_objectIds.Count % 255 + 1;
            m_objectIds.Add(obj, id);
        }
        return id;
    }

    private void OnRenderImage(RenderTexture source, RenderTexture destination) {
        RenderTexture motion = m_baseCamera != null ? m_baseCamera.MotionTexture : null;
        if (m_blurMaterial == null || motion == null) {
            Graphics.Blit(source, destination);
            return;
        }

        // Combine runs first: the image's colour with the object id from the motion alpha, so the
        // blur can tell which samples belong to the same object.
        RenderTexture combined = RenderTexture.GetTemporary(source.width, source.height);
        m_combineMaterial.SetTexture("_MotionTex", motion);
        Graphics.Blit(source, combined, m_combineMaterial);

        // Motion is stored in device units, where the screen is 2 wide, and the blur samples
        // two steps either side. A step of 1/8 of the motion spans the whole distance in 0..1
        // texture units. For example, a motion of 0.4 gives steps of 0.05 and samples out to 0.1.
        float step = m_blurAmount * 0.125f;
        m_blurMaterial.SetTexture("_MotionTex", motion);
        m_blurMaterial.SetVector("_BlurStep", new Vector4(step, step, 0f, 0f));
        Graphics.Blit(combined, destination, m_blurMaterial);

        RenderTexture.ReleaseTemporary(combined);
    }

}
