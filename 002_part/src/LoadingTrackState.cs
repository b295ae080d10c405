/*
 * Shows a full-screen loading image while waiting for the streamed track level, then blinks a
 * prompt until any key is pressed. After that it loads the level and switches to RaceState.
 */
using UnityEngine;
using System.Collections;

public class LoadingTrackState : DemoBaseState
{
	[SerializeField] private Texture2D m_loadingScreen;
	[SerializeField] private GUISkin m_skin;

	private string m_message;
	private Color m_messageColor;

	public LoadingTrackState()
	{
		m_message = "Loading...";
		m_messageColor = Color.white;
	}

	public override void OnEnter()
	{
		base.OnEnter();
		StartCoroutine(LoadingTrack());
	}

	void OnGUI()
	{
		if (m_skin)
		{
			GUI.skin = m_skin;
		}
		
		GUI.color = Color.white;
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), m_loadingScreen);
		
		GUI.color = m_messageColor;
		
		Rect r = GUILayoutUtility.GetRect(new GUIContent(m_message), m_skin.GetStyle("Loading message"));
		// Centres the measured message horizontally, 25 pixels above the bottom edge.
		GUI.Label(new Rect((Screen.width - r.width) * 0.5f, (Screen.height - 25f), r.width, r.height),
		          m_message, m_skin.GetStyle("Loading message"));
	}

	IEnumerator LoadingTrack()
	{
		m_message = "Loading...";
		while(Application.CanStreamedLevelBeLoaded("silverstone") == false)
		{
			yield return null;
		}
		
		m_message = "Press any key";
		while(Input.anyKey == false)
		{
			// The alpha ping-pongs between 0 and 1 once per second, which makes the prompt blink.
			m_messageColor.a = Mathf.PingPong(Time.time * 2f, 1f);
			yield return null;
		}
		m_message = string.Empty;
		Application.LoadLevel("silverstone");
		// LoadLevel completes at the end of the frame, so this yield lets the new scene load
		// before RaceState is entered.
		yield return null;
		
		States.ChangeState<RaceState>();
	}
}
