/*
 * Draws a replay scrubber along the bottom of the screen while the Replay on this object is
 * playing, and writes the slider back to its normalizedTime. Hovering the bottom strip snaps the
 * panel open and resets its timer. Once the mouse has stayed away for 3 seconds, Update starts an
 * animated close, which MovePanel carries out frame by frame. OnGUI skips drawing while the height
 * is zero.
 */
using UnityEngine;

[RequireComponent(typeof(Replay))]
public class ReplayUI : MonoBehaviour
{
    [SerializeField]
    private float m_maxPanelHeight = 35.0f;
    [SerializeField]
    private int m_padding = 10;

    private Replay m_replay;
    private bool m_showPanel = false;
    private float m_panelHeight = 0.0f;
    private float m_panelTimer = 0.0f;

    private void Awake()
    {
        //  Init
        m_replay = GetComponent<Replay>();
    }

    private void OnEnable()
    {
        ShowPanel(true, true);
    }

    private void OnDisable()
    {
        ShowPanel(false, false);
    }

    private void OnGUI()
    {
        if (m_replay.isPlaying && m_panelHeight != 0)
        {
            // The top edge sits m_panelHeight above the screen bottom, so the box slides up into
            // view as that height grows.
            Rect area = new Rect(0, Screen.height - m_panelHeight, Screen.width, m_maxPanelHeight);
            GUI.Box(area, GUIContent.none);
            m_replay.normalizedTime = GUI.HorizontalSlider(new RectOffset(m_padding, m_padding, m_padding, m_padding).Remove(area), m_replay.normalizedTime, 0f, 1f);
        }
    }

    private void Update()
    {
        if (m_replay.isPlaying)
        {
            m_panelTimer += Time.deltaTime;

            Rect rect = new Rect(0, 0, Screen.width, m_maxPanelHeight);
            // Input.mousePosition has its origin at the bottom-left, so this rect covers the
            // bottom strip where the panel sits.
            if (rect.Contains(Input.mousePosition))
            {
                ShowPanel(true, false);
            }

            if (m_showPanel && m_panelTimer > 3.0f)
            {
                ShowPanel(false, true);
            }
            MovePanel();
        }
    }

    private void ShowPanel(bool show, bool animate)
    {
        m_showPanel = show;
        m_panelTimer = 0;
        if (!animate)
        {
            m_panelHeight = show ? m_maxPanelHeight : 0.0f;
        }
    }

    private void MovePanel()
    {
        if (m_showPanel)
        {
            if (m_panelHeight < m_maxPanelHeight)
            {
                // This moves m_maxPanelHeight per second, so a full slide takes one second; with
                // 35 units at 60 fps, that is about 0.58 per frame.
                m_panelHeight += Time.deltaTime * m_maxPanelHeight;
            }
        }
        else if (m_panelHeight > 0.0f)
        {
            m_panelHeight -= Time.deltaTime * m_maxPanelHeight;
        }

        m_panelHeight = Mathf.Clamp(m_panelHeight, 0.0f, m_maxPanelHeight);
    }
}
