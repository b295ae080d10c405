/*
 * Stores one surface's wheel effects, namely skid and roll clips, whether wheels emit smoke, and
 * the smoke colour, all exposed as read-only properties.
 */
using UnityEngine;

[AddComponentMenu("CarX/Additional/SurfaceEffectsDesc")]
public class CARXSurfaceEffectsDesc : MonoBehaviour
{
	[SerializeField]
	private AudioClip m_skidAudioClip; // Skid
	[SerializeField]
	private AudioClip m_rollAudioClip; // Roll
	[SerializeField]
	private bool m_emitWheelSmoke; // Генерировать дым
	[SerializeField]
	private Color m_wheelSmokeColor;

	public AudioClip skidAudioClip { get { return this.m_skidAudioClip; } }
	public AudioClip rollAudioClip { get { return this.m_rollAudioClip; } }
	public bool emitWheelSmoke { get { return this.m_emitWheelSmoke; } }
	public Color wheelSmokeColor { get { return this.m_wheelSmokeColor; } }

	void Reset()
	{
		// задает начальные настройки
		this.m_wheelSmokeColor = Color.gray;
		// Editor Reset defaults give gray smoke with emission on, and the clips stay unassigned.
		this.m_emitWheelSmoke = true;
	}
}
