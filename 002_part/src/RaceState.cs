/*
 * During the race, replay recording runs, the cursor is hidden and locked, and the HUD is shown.
 * Exiting or pausing reverses all three, and Escape switches to the in-game menu state.
 */
using UnityEngine;

public class RaceState : BaseCarControlState
{
	public override void OnEnter()
	{
		base.OnEnter();
		StartReplayRecord();
		ShowCursor(false);
		ShowHUD(true);
	}

	public override void OnExit()
	{
		base.OnExit();
		StopReplayRecord();
		ShowCursor(true);
		ShowHUD(false);
	}

	public override void OnPaused()
	{
		base.OnPaused();
		StopReplayRecord();
		ShowCursor(true);
		ShowHUD(false);
	}

	public override void OnResume()
	{
		base.OnResume();
		StartReplayRecord();
		ShowCursor(false);
		ShowHUD(true);
	}

	protected override void Update()
	{
		base.Update();
		
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			States.ChangeState<InGameMenuState>();
		}
	}

	private void StartReplayRecord()
	{
		Replay replay = FindObjectOfType(typeof(Replay)) as Replay;
		// The isRecording checks keep a resume or re-entry from restarting a recording that is
		// already running, and keep a pause from stopping one that is not.
		if (replay && replay.isRecording == false)
		{
			replay.Record();
		}
	}

	private void StopReplayRecord()
	{
		Replay replay = FindObjectOfType(typeof(Replay)) as Replay;
		if (replay && replay.isRecording)
		{
			replay.Stop();
		}
	}

	private void ShowCursor(bool show)
	{
		Screen.showCursor = show;
		Screen.lockCursor = !show;
	}

	private void ShowHUD(bool show)
	{
		HUD hud = FindObjectOfType(typeof(HUD)) as HUD;
		if (hud)
		{
			hud.visible = show;
		}
	}
}
