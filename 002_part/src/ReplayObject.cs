/*
 * Base contract for anything that can be recorded and replayed. On enable each instance registers
 * with the first Replay found in the scene, and on disable it unregisters; it does nothing when no
 * Replay exists.
 */
using UnityEngine;

public abstract class ReplayObject : MonoBehaviour
{
	public abstract void GetTimeInterval(out float beg, out float end);
	public abstract void OnReplayWrite(float time);
	public abstract void OnReplayRead(float time);
	public abstract void StoreBeforeReplay();
	public abstract void RestoreAfterReplay();

	protected virtual void OnEnable()
	{
		Replay replay = FindObjectOfType(typeof(Replay)) as Replay;
		if (replay)
			replay.AddReplayObject(this);
	}

	protected virtual void OnDisable()
	{
		Replay replay = FindObjectOfType(typeof(Replay)) as Replay;
		if (replay)
			replay.RemoveReplayObject(this);
	}
}
