/*
 * Draws the dashboard gauges and gear label for one car. Update feeds rpm and speed into two
 * needle widgets and writes the gear text, and OnGUI draws the widgets under GUIUtil's scale
 * matrix on repaint events. The visible property fans out to every widget, whose arrow sprites
 * follow through OnChangeVisible. Enabling or disabling the HUD activates or deactivates those
 * sprites.
 */
using UnityEngine;

[AddComponentMenu("")]
public class HUD : MonoBehaviour
{
	[System.Serializable]
	public abstract class Widget
	{
		[SerializeField]private GUIUtil.Order m_order = GUIUtil.Order.Normal;
		
		private bool m_visible = true;

		public GUIUtil.Order order
		{
			get { return m_order; }
			set { m_order = value; }
		}

		public bool visible
		{
			get { return m_visible; }
			set
			{
				if (m_visible != value)
				{
					m_visible = value;
					OnChangeVisible();
				}
			}
		}

		public virtual void Enable(MonoBehaviour mb)
		{
		}

		public virtual void Disable(MonoBehaviour mb)
		{
		}

		
		public void Draw()
		{
			if (m_visible)
			{
				GUI.depth = (int)m_order;
				OnDraw();
			}
		}

		protected virtual void OnChangeVisible()
		{
		}

		protected virtual void OnDraw()
		{
		}
	}


	[System.Serializable]
	public class ImageWidget : Widget
	{
		[SerializeField]private Texture2D m_imageTexture;
		[SerializeField]private Rect m_imageRect;
		
		public Texture2D imageTexture
		{
			get { return m_imageTexture; }
			set { m_imageTexture = value; }
		}
		
		public Rect imageRect
		{
			get { return m_imageRect; }
			set { m_imageRect = value; }
		}
		
		protected override void OnDraw()
		{
			if (m_imageTexture)
			{
				GUI.DrawTexture(m_imageRect, m_imageTexture);
			}
		}
	}


	[System.Serializable]
	public class ArrowGearWidget : ImageWidget
	{
		[SerializeField] private GUIRotatableItem m_arrow;
		[SerializeField] private Vector2 m_pivot;
		[SerializeField] private float m_valueMin;
		[SerializeField] private float m_valueMax;
		[SerializeField] private float m_angleMin;
		[SerializeField] private float m_angleMax;

		public override void Enable(MonoBehaviour mb)
		{
			base.Enable(mb);
			if (m_arrow)
			{
				m_arrow.gameObject.SetActiveRecursively(true);
				m_arrow.visible = visible;
				// Places the arrow's pivot at a fraction of the gauge image: pivot (0.5, 0.5) on a
				// rect at (10, 20) sized 200x200 puts it at (110, 120).
				m_arrow.SetPivotPosition(new Vector2(imageRect.xMin + imageRect.width * m_pivot.x,
				                                     imageRect.yMin + imageRect.height * m_pivot.y));
			}
		}

		public override void Disable(MonoBehaviour mb)
		{
			base.Disable(mb);
			if (m_arrow)
			{
				m_arrow.gameObject.SetActiveRecursively(false);
			}
		}

		protected override void OnChangeVisible()
		{
			base.OnChangeVisible();
			if (m_arrow)
			{
				m_arrow.visible = visible;
			}
		}

		public void SetValue(float value)
		{
			if (m_arrow)
			{
				// Maps the value linearly onto the angle range without clamping, so values outside
				// the range rotate past the end angles. For example, values 0 to 8000 over angles
				// -120 to 120 turn 2000 into factor 0.25 and angle -60.
				float factor = (value - m_valueMin) / (m_valueMax - m_valueMin);

				//Linear approach. Can be some function
				m_arrow.rotation = m_angleMin * (1f - factor) + m_angleMax * factor;
			}
		}
	}
	

	[SerializeField]private CarX.Car m_car;
	[SerializeField]private ArrowGearWidget m_tahometr;
	[SerializeField]private ArrowGearWidget m_speedometr;
	[SerializeField]private GUIText m_gearN;

	private Widget[] m_widgets;
	private bool m_visible = true;

	public CarX.Car car
	{
		get { return m_car; }
		set { m_car = value; }
	}
	
	public bool visible
	{
		get { return m_visible; }
		set 
		{
			m_visible = value;
			foreach(Widget w in m_widgets)
			{
				w.visible = m_visible;
			}
			if (m_gearN)
			{
				// When the HUD is shown, the label follows the HUD component's own enabled state.
				m_gearN.enabled = m_visible ? enabled : false;
			}
		}
	}

	void Awake()
	{
		m_widgets = new Widget[]{m_tahometr, m_speedometr};
		// Reassigning the flag pushes its current value onto the freshly built widget array and
		// the label.
		visible = visible;
	}

	void OnEnable()
	{
		visible = true;
		foreach(Widget w in m_widgets)
		{
			w.Enable(this);
		}
	}

	void OnDisable()
	{
		visible = false;
		foreach(Widget w in m_widgets)
		{
			w.Disable(this);
		}
	}

	void OnGUI()
	{
		if (Event.current.type != EventType.repaint || m_visible == false)
		{
			return;
		}

		Matrix4x4 matrix = GUI.matrix;
		
		// Replaces the current matrix rather than multiplying it, so widget rects are in native
		// layout units.
		GUI.matrix = GUIUtil.instance.scaleMatrix;

		foreach(Widget w in m_widgets)
		{
			w.Draw();
		}
		
		GUI.matrix = matrix;
	}

	void Update()
	{
		if (m_car)
		{
			m_tahometr.SetValue(m_car.rpm);
			m_speedometr.SetValue(m_car.speedKMH);
			if (m_gearN)
			{
				int gear = m_car.gear;
				// A positive gear shows its number, a negative gear shows R, and zero shows N.
				m_gearN.text = (gear > 0) ? gear.ToString() : (gear < 0) ? "R" : "N";
			}
		}
	}
}
