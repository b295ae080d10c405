/*
 * Renders the surroundings into a cube render texture from a hidden child camera and plugs it into
 * every matching material property under the object's root. It either bakes once, a frame after
 * Start, and then disables itself, or it refreshes in LateUpdate while the object is visible and
 * the quality level allows. The refresh can render one face per frame to spread the cost.
 */
using System.Collections;
using UnityEngine;

[AddComponentMenu("Rendering/GenerateCubemapReflection")]
public class GenerateCubemapReflection : MonoBehaviour
{
	[SerializeField] private int m_CubemapSize;
	[SerializeField] private bool m_GenerateOnce;
	[SerializeField] private bool m_OneFacePerFrame;
	[SerializeField] private LayerMask m_CullingMask;
	[SerializeField] private Vector3 m_PositionOffset;

	[SerializeField] private float m_FarClipDistance;
	[SerializeField] private string m_TexturePrefix;
	[SerializeField] private QualityLevel m_MinQualityLevel;
	
	private Camera m_Camera;

	private RenderTexture m_RenderTexture;

	private Transform m_Transform;
	private Transform m_CameraTransform;

	private bool m_IsVisible = true;


	public bool GenerateOnce
	{
		get { return m_GenerateOnce; }
		set { m_GenerateOnce = value; }
	}

	public bool OneFacePerFrame
	{
		get { return m_OneFacePerFrame; }
		set { m_OneFacePerFrame = value; }
	}

	void Reset()
	{
		m_CubemapSize = 128;
		m_GenerateOnce = false;
		m_OneFacePerFrame = false;
		m_CullingMask = LayerMask.NameToLayer("Everything");
		m_PositionOffset = Vector3.zero;
		m_FarClipDistance = 100f;
		m_TexturePrefix = "_Cube";
		m_MinQualityLevel = QualityLevel.Good;
	}

	IEnumerator Start()
	{
		m_Transform = transform;
		m_IsVisible = true;

		if (m_GenerateOnce)
		{
			yield return null;
			// 63 sets the six low bits, one per cube face, so all faces render. Disabling
			// afterwards stops LateUpdate and triggers OnDisable, which keeps the texture because
			// GenerateOnce is set.
			UpdateCubemap(63);
			enabled = false;
		}
	}


	void OnDisable()
	{
		if (m_Camera)
		{
			Destroy(m_Camera.gameObject);
			m_Camera = null;
		}

		if (m_RenderTexture && m_GenerateOnce == false)
		{
			DestroyImmediate(m_RenderTexture);
			m_RenderTexture = null;
		}
	}

	void OnBecameVisible()
	{
		m_IsVisible = true;
	}

	void OnBecameInvisible()
	{
		m_IsVisible = false;
	}

	void LateUpdate()
	{
		if (m_IsVisible && QualitySettings.currentLevel >= m_MinQualityLevel)
		{
			// The face is chosen by frame number: frame 7 gives 7 % 6 = 1, mask 2, the second
			// face, so a full refresh takes six frames.
			UpdateCubemap(m_OneFacePerFrame ? 1 << (Time.frameCount % 6) : 63);
		}
	}


	void UpdateCubemap(int faceMask)
	{
		if (!m_Camera)
		{
			GameObject go = new GameObject("CubemapCamera for id" + GetInstanceID().ToString(), typeof(Camera));
			go.hideFlags = HideFlags.HideAndDontSave;
			m_Camera = go.camera;
			m_Camera.farClipPlane = m_FarClipDistance;
			m_Camera.cullingMask = m_CullingMask;
			m_Camera.renderingPath = RenderingPath.VertexLit;
			// The camera stays disabled so it renders only through RenderToCubemap. The instance
			// ID in its name keeps each component's camera separate.
			m_Camera.enabled = false;

			m_CameraTransform = m_Camera.transform;
			m_CameraTransform.parent = transform;
			m_CameraTransform.localPosition = m_PositionOffset;
		}

		if (!m_RenderTexture)
		{
			m_RenderTexture = new RenderTexture(m_CubemapSize, m_CubemapSize, 16);
			m_RenderTexture.isPowerOfTwo = true;
			m_RenderTexture.isCubemap = true;
			m_RenderTexture.hideFlags = HideFlags.HideAndDontSave;

			// The texture is bound to materials only when it is created, so renderers added under
			// the root later do not receive it.
			Renderer[] renderers = m_Transform.root.GetComponentsInChildren<Renderer>();
			foreach(Renderer r in renderers)
			{
				foreach(Material m in r.materials)
				{
					if (m.HasProperty(m_TexturePrefix))
					{
						m.SetTexture(m_TexturePrefix, m_RenderTexture);
					}
				}
			}
		}

		m_Camera.RenderToCubemap(m_RenderTexture, faceMask);
	}
}
