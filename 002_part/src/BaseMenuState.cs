/*
 * Freezes play while a menu state is active. Entering saves the time scale, sets it to zero and
 * pauses audio; exiting restores the saved scale and unpauses audio.
 */
using UnityEngine;

public class BaseMenuState : DemoBaseState 
{
	private float m_timeScaleStored;
	
	public override void OnEnter()
	{
		base.OnEnter();
		
		m_timeScaleStored = Time.timeScale;
		Time.timeScale = 0.0f;
		
		AudioListener.pause = true;
	}
	
	public override void OnExit()
	{
		base.OnExit();
		
		Time.timeScale = m_timeScaleStored;
		
		AudioListener.pause = false;
	}
}
