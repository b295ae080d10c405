/*
 * Draws the pause menu while the component is enabled. Each button switches to another game state
 * through States, and Exit quits only outside the editor.
 */
using UnityEngine;

public class InGameMenuUI : MonoBehaviour
{
	void OnGUI()
	{
		// Centres a 220x290 box; on a 1024x768 screen the integer arithmetic gives x 402 and y
		// 239.
		Rect menuRect = new Rect((Screen.width - 220) / 2, (Screen.height - 290) / 2, 220f, 290f);
		GUI.Box(menuRect, GUIContent.none);
		GUI.Box(menuRect, GUIContent.none);

		// Insets 20 on each side and 40 at top and bottom, leaving a 180x210 area for the buttons,
		// which FlexibleSpace spreads evenly.
		GUILayout.BeginArea(new RectOffset(20, 20, 40, 40).Remove(menuRect));
		GUILayout.BeginVertical();

		if (GUILayout.Button("Continue", GUILayout.ExpandWidth(true)))
		{
			ChangeState<RaceState>();
		}
		GUILayout.FlexibleSpace();
		
		if (GUILayout.Button("Restart", GUILayout.ExpandWidth(true)))
		{
			ChangeState<LoadingTrackState>();
		}
		GUILayout.FlexibleSpace();

		if (GUILayout.Button("Replay", GUILayout.ExpandWidth(true)))
		{
			ChangeState<ReplayState>();
		}
		GUILayout.FlexibleSpace();

		if (GUILayout.Button("Car Setup", GUILayout.ExpandWidth(true)))
		{
			ChangeState<CarSetupState>();
		}
		GUILayout.FlexibleSpace();
		
		if (GUILayout.Button("Settings", GUILayout.ExpandWidth(true)))
		{
			ChangeState<SettingsState>();
		}
		GUILayout.FlexibleSpace();

		if (GUILayout.Button("Exit", GUILayout.ExpandWidth(true)))
		{
			if (Application.isEditor == false)
			{
				Application.Quit();
			}
		}

		GUILayout.EndVertical();
		GUILayout.EndArea();	
	}

	private void ChangeState<T>() where T : BaseState
	{
		States.ChangeState<T>();
	}
}
