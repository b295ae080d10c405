/*
 * A game state that plays the recorded replay on entry and stops it on exit, on top of
 * SlowMotionState behavior. Pressing Escape switches to RaceState.
 */
using UnityEngine;

public class ReplayState : SlowMotionState
{
	public override void OnEnter()
	{
		base.OnEnter();

		PlayReplay();
	}

	public override void OnExit()
	{
		base.OnExit();

		StopReplay();
	}

	protected override void Update()
	{
		base.Update();
		
		if (Input.GetKeyDown(KeyCode.Escape))
			States.ChangeState<RaceState>();
	}

	void PlayReplay()
	{
		Replay replay = FindObjectOfType(typeof(Replay)) as Replay;
		// The isPlaying check keeps a second entry from restarting playback. Time is rewound to
		// the start before Play, and then the replay UI and the camera switch's replay mode are
		// turned on.
		if (replay && !replay.isPlaying)
		{
			replay.normalizedTime = 0;
			replay.Play();
			replay.gameObject.GetComponent<ReplayUI>().enabled = true;

			CameraSwitch cameraSwitch = FindObjectOfType(typeof(CameraSwitch)) as CameraSwitch;
			if (cameraSwitch)
				cameraSwitch.SetReplayMode(true);
		}
	}

	void StopReplay()
	{
		Replay replay = FindObjectOfType(typeof(Replay)) as Replay;
		// Only an active playback is stopped, and the UI and camera mode are turned off with it.
		if (replay && replay.isPlaying)
		{
			replay.Stop();
			replay.gameObject.GetComponent<ReplayUI>().enabled = false;

			CameraSwitch cameraSwitch = FindObjectOfType(typeof(CameraSwitch)) as CameraSwitch;
			if (cameraSwitch)
				cameraSwitch.SetReplayMode(false);
		}
	}
}
