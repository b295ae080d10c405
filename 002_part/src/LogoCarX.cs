/*
 * Stretches the logo texture over the whole screen on every GUI event.
 */
using UnityEngine;

public class LogoCarX : MonoBehaviour
{
	[SerializeField] private Texture2D m_logo;

	void OnGUI()
	{
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), m_logo);
	}
}
