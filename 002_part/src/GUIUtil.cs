/*
 * Holds the scene-wide GUI scale matrix that maps a fixed native layout size onto the real screen.
 * The instance getter creates it on demand, and it is kept across scene loads. Update rebuilds the
 * matrix whenever the screen size changes, and GUI drawers multiply it into GUI.matrix.
 */
using UnityEngine;

[AddComponentMenu("")]
public class GUIUtil : MonoBehaviour
{
	/// <summary>
	/// These values are cast to GUI.depth, where a lower value draws on top, so Fade covers
	/// Foreground, which covers Normal and Background.
	/// </summary>
	public enum Order : int
	{
		Fade = -100,
		Foreground = 100,
		Normal = 200,
		Background = 300,
	}

	[SerializeField]private float m_nativeWidth = 1024;
	[SerializeField]private float m_nativeHeight = 768;

	private float m_screenWidth;
	private float m_screenHeight;
	private Matrix4x4 m_scaleMatrix;
	private static GUIUtil sm_instance;

	public static GUIUtil instance
	{
		get
		{
			if (!sm_instance)
			{
				//Find instance
				sm_instance = FindObjectOfType(typeof(GUIUtil)) as GUIUtil;

				//Create instance
				if (!sm_instance)
				{
					GameObject go = new GameObject("GUIUtil");
					sm_instance = go.AddComponent<GUIUtil>();
				}
			}

			return sm_instance;
		}
	}

	public float nativeWidth
	{
		get { return m_nativeWidth; }
	}

	public float nativeHeight
	{
		get { return m_nativeHeight; }
	}

	//Matrix for scale items
	public Matrix4x4 scaleMatrix
	{
		get { return m_scaleMatrix; }
	}

	//Return Full Screen rect
	public Rect fsRect
	{
		get { return new Rect(0.0f, 0.0f, m_nativeWidth, m_nativeHeight); }
	}

	void Awake()
	{
		DontDestroyOnLoad(this);
		m_screenWidth = Screen.width;
		m_screenHeight = Screen.height;
		UpdateScaleMatrix();
	}

	void OnApplicationQuit()
	{
		sm_instance = null;
	}

	void Update()
	{
		if (m_screenHeight != Screen.height || m_screenWidth != Screen.width)
		{
			m_screenWidth = Screen.width;
			m_screenHeight = Screen.height;
			UpdateScaleMatrix();
		}
	}

	void UpdateScaleMatrix()
	{
		//Calculcate Scale Matrix
		float x = (m_screenWidth / m_nativeWidth);
		float y = (m_screenHeight / m_nativeHeight);
		m_scaleMatrix.SetTRS(Vector3.zero, Quaternion.identity, new Vector3(x, y, 1.0f));
	}
}
