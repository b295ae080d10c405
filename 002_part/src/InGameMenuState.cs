/*
 * Ties the in-game menu to the state lifecycle: entering or resuming enables the scene's
 * InGameMenuUI, and exiting or pausing disables it. Nothing happens if the scene has none.
 */
using UnityEngine;

public class InGameMenuState : BaseMenuState
{
	public override void OnEnter()
	{
		base.OnEnter();
		ShowInGameMenu(true);
	}

	public override void OnExit()
	{
		base.OnExit();
		ShowInGameMenu(false);
	}

	public override void OnPaused()
	{
		base.OnPaused();
		ShowInGameMenu(false);
	}

	public override void OnResume()
	{
		base.OnResume();
		ShowInGameMenu(true);
	}

	private void ShowInGameMenu(bool show)
	{
		InGameMenuUI ingameMenu = FindObjectOfType(typeof(InGameMenuUI)) as InGameMenuUI;
		if (ingameMenu)
		{
			ingameMenu.enabled = show;
		}
	}
}
