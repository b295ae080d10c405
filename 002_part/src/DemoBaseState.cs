/*
 * Gives derived states an F key that leaves fullscreen, or enters fullscreen at the last
 * resolution Screen.resolutions lists.
 */
using UnityEngine;

public class DemoBaseState : BaseState
{
    public override void OnEnter()
    {
        base.OnEnter();
    }

    public override void OnExit()
    {
        base.OnExit();
    }

    /// <summary>
    /// Derived states that override Update must call base.Update to keep this key.
    /// </summary>
    protected virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.F))
        {
            if (Screen.fullScreen)
            {
                Screen.fullScreen = false;
            }
			else
			{
                Resolution[] resolutions = Screen.resolutions;

				Screen.SetResolution(resolutions[resolutions.Length-1].width, resolutions[resolutions.Length-1].height, true);
			}
        }
    }
}
