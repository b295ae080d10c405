/*
 * Draws one texture rotated about a pivot in the shared native GUI space, scaled to the screen
 * through GUIUtil's matrix. UpdateSettings caches the rect and the pivot from the local position,
 * so a position change takes effect only through SetPivotPosition.
 */
using UnityEngine;

[AddComponentMenu("")]
public class GUIRotatableItem : MonoBehaviour
{
	[SerializeField]private Texture2D m_texture;
	[SerializeField]private GUIUtil.Order m_depthOrder = GUIUtil.Order.Normal;

	[SerializeField]private float m_rotation = 0f;

	[SerializeField]private Vector2 m_size;
	[SerializeField]private Vector2 m_pivotOffset;
	
	private bool m_visible = true;
	private Vector2 m_pivot;
	private Rect m_rect;

	public bool visible
	{
		get { return m_visible; }
		set { m_visible = value; }
	}

	public float rotation
	{
		get { return m_rotation; }
		set { m_rotation = value; }
	}

	public void SetPivotPosition(Vector2 pos)
	{
		// Shifts the position so that the pivot, not the centre, lands on pos. For example, size
		// (100, 40) with pivot offset (0.5, 1) moves the centre up by 20.
		pos.x -= m_size.x * (m_pivotOffset.x - 0.5f);
		pos.y -= m_size.y * (m_pivotOffset.y - 0.5f);
		transform.localPosition = pos;
		UpdateSettings();
	}

	void Start()
	{
		UpdateSettings();
	}

	void OnGUI()
	{
		if (Event.current.type != EventType.repaint || !m_visible)
		{
			return;
		}

		Matrix4x4 matrix = GUI.matrix;
		
		GUIUtility.RotateAroundPivot(m_rotation, m_pivot);
		GUI.matrix = GUIUtil.instance.scaleMatrix * GUI.matrix;

		GUI.depth = (int)m_depthOrder;
		GUI.DrawTexture(m_rect, m_texture);

		GUI.matrix = matrix;
	}

	void UpdateSettings()
	{
		m_rect = new Rect(transform.localPosition.x - m_size.x * 0.5f, transform.localPosition.y - m_size.y * 0.5f, m_size.x, m_size.y);
		m_pivot = new Vector2(m_rect.xMin + m_rect.width * m_pivotOffset.x,
		                      m_rect.yMin + m_rect.height * m_pivotOffset.y);
	}
}
