/*
 * Driving state that enables the car setup UI and disables the LogoCarX component while active,
 * reversing both on exit. Escape switches to RaceState.
 */
using UnityEngine;

public class CarSetupState : BaseCarControlState 
{
	public override void OnEnter()
	{
		base.OnEnter();
		ShowCarSetupUI( true );
	}

	public override void OnExit()
	{
		base.OnExit();
		ShowCarSetupUI( false );
	}

	void ShowCarSetupUI( bool show )
	{
		CarUI carUI = FindObjectOfType(typeof(CarUI)) as CarUI;
		if( carUI )
		{
			carUI.enabled = show;
		}
		LogoCarX logo = FindObjectOfType(typeof(LogoCarX)) as LogoCarX;
		if( logo)
		{
			logo.enabled = !show;
		}
	}

	protected override void Update()
	{
		base.Update();
		if( Input.GetKeyDown(KeyCode.Escape) )
		{
			States.ChangeState<RaceState>();
		}
	}
}
