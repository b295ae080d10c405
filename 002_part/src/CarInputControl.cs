/*
 * Reads steering and pedals each frame from keyboard, mouse or joystick and writes them to the
 * assigned car. Optional steering assist and automatic reverse adjust the result before it is
 * sent. The car is released to neutral input when the component is disabled.
 */
using UnityEngine;
using CarX;

[AddComponentMenu("Car/CarInputControl")]
public class CarInputControl : MonoBehaviour 
{
	public enum ControlType
	{
		Keyboard,
		Mouse,
		Joystick
	}

	[SerializeField]
	Car m_car;
	[SerializeField]
	ControlType m_controlType = ControlType.Keyboard;
	[SerializeField]
	float m_mouseSensitivity = 1.0f;
	[SerializeField]
	float m_mouseLinearity = 1.0f;
	[SerializeField]
	float m_joyLinearity = 1.0f;
	[SerializeField]
	bool m_autoReverse = true;
	[SerializeField]
	bool m_steerAssistent = true;

	/// <summary>
	/// Accumulated mouse steering position, kept in [-1, 1] across frames, so the wheel stays where
	/// the mouse left it.
	/// </summary>
	float m_mouseX;

	public ControlType controlType 
	{ 
		get { return m_controlType; } 
		set { m_controlType = value; } 
	}
	public float mouseSensitivity
	{ 
		get { return m_mouseSensitivity; } 
		set { m_mouseSensitivity = value; } 
	}	
	public float mouseLinearity
	{ 
		get { return m_mouseLinearity; } 
		set { m_mouseLinearity = value; } 
	}
	public float joyLinearity
	{ 
		get { return m_joyLinearity; } 
		set { m_joyLinearity = value; } 
	}
	/// <summary>
	/// These properties read and write the car's own settings rather than fields of this component,
	/// so they depend on m_car.
	/// </summary>
	public bool autoClutch 
	{ 
		get { return m_car.autoClutch; } 
		set { m_car.autoClutch = value; } 
	}
	public bool autoReverse 
	{ 
		get { return m_autoReverse; } 
		set { m_autoReverse = value; } 
	}
	public bool autoGearShift 
	{ 
		get { return m_car.gearShifting == GearShiftType.Automatic; } 	
		set { m_car.gearShifting = value ? GearShiftType.Automatic : GearShiftType.Manual; } 
	}
	public bool steerAssistent 
	{ 
		get { return m_steerAssistent; } 
		set { m_steerAssistent = value; } 
	}
	public bool driftMode 
	{ 
		get { return m_car.driftMode; } 
		set { m_car.driftMode = value; } 
	}

	public void SetCar(Car car)
	{
		m_car = car;
	}

	void OnEnable()
	{
		Input.ResetInputAxes();
	}

	void OnDisable()
	{
		// Releases steering, throttle, brake and handbrake so the car does not keep its last
		// input.
		if (m_car)
		{
			m_car.SetSteer(0, false);
			m_car.accelerate = 0;
			m_car.brake = 0;
			m_car.handbrake = 0;
		}
	}

	void Update()
	{
		// Skipped when deltaTime is zero, as under a zero time scale, so the car keeps whatever
		// input it last received.
		if (m_car && Time.deltaTime != 0)
		{
			float steer = 0, accel = 0, brake = 0, clutch = 0;
	
			switch (m_controlType)
			{
				case ControlType.Keyboard:
				{
					GetKeyboardInput(out steer, out accel, out brake, out clutch);
					break;
				}
				case ControlType.Mouse:
				{
					GetMouseInput(out steer, out accel, out brake, out clutch);
					break;
				}
				case ControlType.Joystick:
				{
					GetJoystickInput(out steer, out accel, out brake, out clutch);
					break;
				}
			}

			if( m_autoReverse)
			{
				// Runs before the values reach the car because it may swap accel and brake.
				UpdateAutoReverse( ref accel, ref brake );
			}

			// Steering assist applies only to keyboard and mouse, never to joystick.
			m_car.SetSteer(steer, m_steerAssistent && (m_controlType == ControlType.Keyboard || m_controlType == ControlType.Mouse ) );
			// Throttle is halved while a gear shift is in progress.
			m_car.accelerate = m_car.isShifting ? accel * 0.5f : accel;
			m_car.brake = brake;
			m_car.clutch = clutch;

			// Holding C forces full clutch, overriding the clutch axis.
			if (Input.GetKey(KeyCode.C))
			{
				m_car.clutch = 1.0f;
			}
			
			m_car.handbrake = Input.GetButton("Handbrake") ? 1.0f : 0.0f;

			// Gear buttons are ignored during a shift.
			if (!m_car.isShifting)
			{
				if (Input.GetButtonDown("GearUp"))
				{
					m_car.GearUp();
				}
				if (Input.GetButtonDown("GearDown"))
				{
					m_car.GearDown();
				}
			}
		}
		// These checks sit outside the car block, so the control mode can change even with no car
		// assigned.
		if (Input.GetKeyDown(KeyCode.K))
		{
			controlType = ControlType.Keyboard;
		}
		if (Input.GetKeyDown(KeyCode.J))
		{
			controlType = ControlType.Joystick;
		}
		if (Input.GetKeyDown(KeyCode.M))
		{
			controlType = ControlType.Mouse;
		}
	}

	void GetKeyboardInput(out float steer, out float accel, out float brake, out float clutch)
	{
		steer = -Input.GetAxis("Steer");
		accel = Input.GetAxis("Accel");
		brake = Input.GetAxis("Brake");
		clutch = Input.GetAxis("Clutch");
	}
	
	void GetMouseInput(out float steer, out float accel, out float brake, out float clutch)
	{
		// At sensitivity 1, 20 units of Mouse X move the wheel from centre to full lock.
		m_mouseX += Input.GetAxisRaw("Mouse X") * mouseSensitivity * 0.05f;
		m_mouseX = Mathf.Clamp(m_mouseX, -1, 1);
		steer = Linearize(-m_mouseX, m_mouseLinearity);

		accel = Input.GetAxis("Accel");
		brake = Input.GetAxis("Brake");
		clutch = Input.GetAxis("Clutch");
	}

	void GetJoystickInput(out float steer, out float accel, out float brake, out float clutch)
	{
		steer = Linearize(-Input.GetAxisRaw("jSteer"), m_joyLinearity);
		// After negation the raw axis runs from -1 to 1; To01 maps it to 0..1, so a raw value of
		// -1 gives full pedal and 1 gives none.
		accel = To01(-Input.GetAxisRaw("jAccel"));
		brake = To01(-Input.GetAxisRaw("jBrake"));
		clutch = Input.GetAxis("Clutch");
	}

	/// <summary>
	/// Blends the linear value with its signed square while keeping the sign. At value 0.5,
	/// linearity 1 gives 0.5, linearity 0 gives 0.25, and linearity 0.5 gives 0.375.
	/// </summary>
	float Linearize(float value, float linearity)
	{
		linearity = Mathf.Clamp01(linearity);

		float v1 = value;
		float v2 = value * Mathf.Abs(value);

		return v1 * linearity + v2 * (1.0f - linearity);
	}

	float To01(float value)
	{
		return (value + 1.0f) * 0.5f;
	}

	void UpdateAutoReverse( ref float accel, ref float brake )
	{
		Vector3 vel = m_car.velocity;
		
		Vector3 fwd = m_car.getTransform.forward;
		
		// Signed speed along the car's forward axis; negative means moving backwards.
		float speedValue = Vector3.Dot(vel, fwd);
		
		// Near standstill, brake above half selects reverse and accel above half selects first
		// gear. If both are pressed, accel is checked last, so first gear wins.
		if (Mathf.Abs(speedValue) < 0.1f)
		{
			if (brake > 0.5f)
			{
				m_car.gear = -1;
			}
			if (accel > 0.5f)
			{
				m_car.gear = 1;
			}
		}

		// In reverse, the pedals are swapped so the brake input drives backwards and the
		// accelerator brakes.
		if (m_car.gear == -1)
		{
			float nextBrake = accel;
			accel = brake;
			brake = nextBrake;
		}
	}

}
