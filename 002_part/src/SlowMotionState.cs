/*
 * While this demo state is active, holding Left Shift slows game time to 0.3, and leaving the
 * state restores normal speed.
 */
using UnityEngine;

public class SlowMotionState : DemoBaseState
{
    public override void OnEnter()
    {
        base.OnEnter();
    }

    public override void OnExit()
    {
        base.OnExit();

        Time.timeScale = 1f;
    }

    protected override void Update()
    {
        base.Update();

        Time.timeScale = Input.GetKey(KeyCode.LeftShift) ? 0.3f : 1f;
    }
}
