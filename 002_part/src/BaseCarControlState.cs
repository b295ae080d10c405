/*
 * Enables car input while this state is active and not paused, and disables it on exit or pause.
 * Each frame, N steps to the next car and V to the next camera controller when those components
 * exist in the scene.
 */
using UnityEngine;

public class BaseCarControlState : SlowMotionState 
{
	public override void OnEnter()
	{
		base.OnEnter();
		EnableCarControl(true);
	}

	public override void OnExit()
	{
		base.OnExit();
		EnableCarControl(false);
	}

	public override void OnPaused()
	{
		base.OnPaused();
		EnableCarControl(false);
	}

	public override void OnResume()
	{
		base.OnResume();
		EnableCarControl(true);
	}

	protected override void Update()
	{
		base.Update();

		// car switch
		if( Input.GetKeyDown(KeyCode.N) )
		{
			ChangeCar cc = FindObjectOfType(typeof(ChangeCar)) as ChangeCar;
			if( cc)
			{
				cc.ChangeNextCar();
			}
		}

		// camera switch
		if( Input.GetKeyDown(KeyCode.V) )
		{
			CameraSwitch cs = FindObjectOfType(typeof(CameraSwitch)) as CameraSwitch;
			if( cs)
			{
				cs.NextCameraCtrl();
			}
		}
	}

	void EnableCarControl(bool enable)
	{
		// Searches the scene for a CarInputControl on every call; with none found, nothing is
		// toggled.
		CarInputControl inputControl = FindObjectOfType(typeof(CarInputControl)) as CarInputControl;
		if( inputControl )
		{
			inputControl.enabled = enable;
		}
	}
}
