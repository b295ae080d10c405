/*
 * Sends the car's steering aligning moment to a force-feedback device as a constant X-axis force
 * through a native library. The device is set up on Start and whenever the application gains
 * focus, and it is shut down on focus loss and on quit. A static flag shared by all instances
 * makes repeated setup or shutdown calls do nothing until the state changes.
 */
using UnityEngine;
using System.Runtime.InteropServices;

[AddComponentMenu("CarX/Additional/ForceFeedback")]
public class CARXForceFeedback : MonoBehaviour
{
	// Variables

	[SerializeField]
	private CarX.Car m_car;
	[SerializeField]
	private float m_forceScale = 1.0f;

	/// <summary>
	/// Shared by every instance, so only one native setup or shutdown runs per change of state.
	/// </summary>
	private static bool s_forceFeedbackEnabled;

	// DLLImport

	[DllImport("user32", EntryPoint = "GetForegroundWindow")]
	static extern int GetForegroundWindow();

	[DllImport("UnityForceFeedback", EntryPoint = "InitDirectInput")]
	static extern int InitDirectInput(int HWND);

	[DllImport("UnityForceFeedback", EntryPoint = "Aquire")]
	static extern int Aquire();

	[DllImport("UnityForceFeedback", EntryPoint = "SetDeviceForcesXY")]
	static extern int SetDeviceForcesXY(int x, int y);

	[DllImport("UnityForceFeedback", EntryPoint = "StartEffect")]
	static extern int StartEffect();

	[DllImport("UnityForceFeedback", EntryPoint = "StopEffect")]
	static extern int StopEffect();

	[DllImport("UnityForceFeedback", EntryPoint = "SetAutoCenter")]
	static extern int SetAutoCenter(bool autoCenter);

	[DllImport("UnityForceFeedback", EntryPoint = "FreeDirectInput")]
	static extern void FreeDirectInput();

	// Methods

	public float forceScale
	{
		get { return this.m_forceScale; }
		set { this.m_forceScale = value; }
	}

	public void SetCar(CarX.Car car)
	{
		this.m_car = car;
	}

	void Reset()
	{
		// автоматически выбирает машину, на которую крепится этот скрипт
		Transform transform = this.transform;
		while (transform && !(this.m_car = transform.GetComponent<CarX.Car>()))
			transform = transform.parent;
	}

	void Awake()
	{
		if (this.m_car == null)
		{
			Transform transform = this.transform;
			while (transform && !(this.m_car = transform.GetComponent<CarX.Car>()))
				transform = transform.parent;
		}
	}
	
	void Start()
	{
		InitForceFeedback();
	}

	void OnApplicationQuit()
	{
		ShutDownForceFeedback();
	}

	void OnApplicationFocus(bool focused)
	{
		if (focused)
			InitForceFeedback();
		else
			ShutDownForceFeedback();
	}

	void Update () 
	{
		if (m_car)
		{
			// The moment is negated and scaled; -100 at scale 1 gives 0.5, which is sent as force
			// 5000.
			SetConstantForce(-m_car.steerAlignMom * 0.005f * m_forceScale);
		}
	}

	void SetConstantForce(float val)
	{
		// Clamping keeps the device value within -10000..10000 whatever the moment is.
		val = Mathf.Clamp(val, -1.0f, 1.0f);
		int fVal = (int)(val * 10000);
		SetDeviceForcesXY(fVal, 0);
	}

	static void InitForceFeedback()
	{
		if (s_forceFeedbackEnabled)
			return;

		// The order matters: the device is set up with the foreground window handle, then
		// acquired, then the effect is started.
		InitDirectInput(GetForegroundWindow());
		Aquire();
		StartEffect();

		s_forceFeedbackEnabled = true;
	}

	static void ShutDownForceFeedback()
	{
		if (!s_forceFeedbackEnabled)
			return;

		// Sets the force to zero before stopping the effect and freeing the device.
		SetDeviceForcesXY(0, 0);
		StopEffect();
		FreeDirectInput();

		s_forceFeedbackEnabled = false;
	}
}
