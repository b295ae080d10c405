/*
 * Draws a centered settings window on every OnGUI pass and writes each widget's value straight
 * back into the scene's Settings object, whose property setters apply a change only when the value
 * differs. The left column holds six toggles. The right column holds the control-type selector,
 * with options for the chosen type below it. Awake looks up Settings once and disables this
 * component if none exists, so OnGUI never uses a null reference.
 */
using UnityEngine;

public class SettingsUI : MonoBehaviour
{
    Settings m_settings;

    void Awake()
    {
        m_settings = FindObjectOfType(typeof(Settings)) as Settings;
        if(!m_settings)
        {
            enabled = false;
        }
    }

    void OnGUI()
    {
        float w = 500f;
        float h = 450f;

        // Centers the 500x450 page, so on a 1920x1080 screen its corner is at (710, 315).
        Rect pageRect = new Rect((Screen.width - w) / 2f, (Screen.height - h) / 2f, w, h);
        GUI.BeginGroup(pageRect);

        Rect boxRect = new Rect(0, 0, w, h);
        GUI.Box(boxRect, GUIContent.none);
        GUI.Box(boxRect, "Settings");

        // Removes 20 pixels at the left, right and bottom and 60 at the top, leaving a 460x370
        // area that all nested groups below are placed relative to.
        GUI.BeginGroup(new RectOffset(20, 20, 60, 20).Remove(boxRect));

        // Each toggle row is a 220x40 group placed 60 pixels below the previous one in the left
        // column.
        GUI.BeginGroup(new Rect(0, 0, 220, 40));
        GUI.Box(new Rect(0, 0, 220, 40), GUIContent.none);
        // Assigning on every pass is harmless because the Settings setter ignores unchanged
        // values, so its apply step runs only when the toggle actually flips.
        m_settings.HUD = GUI.Toggle(new Rect(10, 7, 200, 26), m_settings.HUD, "HUD");
        GUI.EndGroup();

        GUI.BeginGroup(new Rect(0, 60, 220, 40));
        GUI.Box(new Rect(0, 0, 220, 40), GUIContent.none);
        m_settings.showForces = GUI.Toggle(new Rect(10, 7, 200, 26), m_settings.showForces, "Show Forces");
        GUI.EndGroup();

        GUI.BeginGroup(new Rect(0, 120, 220, 40));
        GUI.Box(new Rect(0, 0, 220, 40), GUIContent.none);
        m_settings.autoReverse = GUI.Toggle(new Rect(10, 7, 200, 26), m_settings.autoReverse, "Automatic reverse");
        GUI.EndGroup();

        GUI.BeginGroup(new Rect(0, 180, 220, 40));
        GUI.Box(new Rect(0, 0, 220, 40), GUIContent.none);
        m_settings.autoGearShift = GUI.Toggle(new Rect(10, 7, 200, 26), m_settings.autoGearShift, "Automatic gear shift");
        GUI.EndGroup();

        GUI.BeginGroup(new Rect(0, 240, 220, 40));
        GUI.Box(new Rect(0, 0, 220, 40), GUIContent.none);
        m_settings.autoClutch = GUI.Toggle(new Rect(10, 7, 200, 26), m_settings.autoClutch, "Automatic clutch");
        GUI.EndGroup();

        GUI.BeginGroup(new Rect(0, 300, 220, 40));
        GUI.Box(new Rect(0, 0, 220, 40), GUIContent.none);
        m_settings.tyreDeformation = GUI.Toggle(new Rect(10, 7, 200, 26), m_settings.tyreDeformation, "Tyre deformation");
        GUI.EndGroup();


        GUI.BeginGroup(new Rect(240, 0, 220, 40));
        {
            GUI.Box(new Rect(0, 0, 220, 40), m_settings.GetControlTypeName());

            
            // The arrows stop at Keyboard and Joystick instead of wrapping, because the Settings
            // switches have no case that moves past those ends.
            if(GUI.Button(new Rect(10, 7, 30, 26), "<")) { m_settings.DecControlType(); }
            
            if(GUI.Button(new Rect(180, 7, 30, 26), ">")) { m_settings.IncControlType(); }
        }
        GUI.EndGroup();

        // Matches on the enum's ToString name, so each label here must equal a ControlType member
        // name; a name with no matching case draws no extra options.
        switch(m_settings.GetControlTypeName())
        {
            case "Keyboard":
                GUI.BeginGroup(new Rect(240, 60, 220, 40));
                GUI.Box(new Rect(0, 0, 220, 40), GUIContent.none);
                m_settings.driftMode = GUI.Toggle(new Rect(10, 7, 200, 26), m_settings.driftMode, "Fast drift steering mode");
                GUI.EndGroup();
            break;

            case "Mouse":
                GUI.BeginGroup(new Rect(240, 60, 220, 100));
                GUI.Box(new Rect(0, 0, 220, 100), "Sensitivity");
                // The slider keeps sensitivity between 0.1 and 1, while both linearity sliders use
                // 0 to 1.
                m_settings.mouseSensitivity = GUI.HorizontalSlider(new Rect(10, 50, 200, 50), m_settings.mouseSensitivity, 0.1f, 1f);
                GUI.EndGroup();

                GUI.BeginGroup(new Rect(240, 180, 220, 100));
                GUI.Box(new Rect(0, 0, 220, 100), "Linearity");
                m_settings.mouseLinearity = GUI.HorizontalSlider(new Rect(10, 50, 200, 50), m_settings.mouseLinearity, 0f, 1f);
                GUI.EndGroup();
            break;

            case "Joystick":
                GUI.BeginGroup(new Rect(240, 60, 220, 100));
                GUI.Box(new Rect(0, 0, 220, 100), "Linearity");
                m_settings.joyLinearity = GUI.HorizontalSlider(new Rect(10, 50, 200, 50), m_settings.joyLinearity, 0f, 1f);
                GUI.EndGroup();
            break;
        }
        // Closes the content group, and the next EndGroup closes the page group; every BeginGroup
        // needs a matching EndGroup within the same pass.
        GUI.EndGroup();

        GUI.EndGroup();
    }
}
