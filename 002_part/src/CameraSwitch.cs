/*
 * Keeps at most one listed camera controller enabled, cycling through them on request. In replay
 * mode it hands control to a separate replay controller, then restores the stored index.
 */
using UnityEngine;

public class CameraSwitch : MonoBehaviour 
{
	[SerializeField]
	CarX.Car m_target;
	[SerializeField]
	MonoBehaviour[] m_cameras;
	[SerializeField]
	MonoBehaviour m_replayCameraCtrl;
	int m_curCtrlIndex;

	void Awake()
	{
		m_curCtrlIndex = 0;
		// With no controllers the component disables itself; NextCameraCtrl, which others call
		// even so, then returns at once.
		if( m_cameras.Length == 0 )
		{
			enabled = false;
		}
	}

	void Start()
	{
		SwitchCameraCtrl( m_curCtrlIndex );
	}
	
	public void SetReplayMode( bool onOff )
	{ 
		if( onOff )
		{
			if( m_replayCameraCtrl )
			{
				// Index -1 matches no entry, so every listed controller is disabled while the
				// replay controller runs.
				SwitchCameraCtrl(-1);
				m_replayCameraCtrl.enabled = true;
			}
		}
		else
		{
			if (m_replayCameraCtrl)
			{
				m_replayCameraCtrl.enabled = false;
				SwitchCameraCtrl(m_curCtrlIndex);
			}
		}
	}

	public void NextCameraCtrl()
	{
		if( m_cameras.Length == 0 )
			return;
		// Wraps around: with 3 controllers, index 2 goes back to 0.
		m_curCtrlIndex = (m_curCtrlIndex + 1) % m_cameras.Length;
		SwitchCameraCtrl(m_curCtrlIndex);
	}

	void SwitchCameraCtrl(int cameraCtrlIndex)
	{
		if( m_cameras.Length == 0 )
			return;

		for( int i=0; i<m_cameras.Length; i++)
		{
			m_cameras[i].enabled = ( i == cameraCtrlIndex);
		}
	}
}
