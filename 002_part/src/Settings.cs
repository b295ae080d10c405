using UnityEngine;
using System.Collections;
using CarX;

/// <summary>
/// Holds the demo's driving settings, persists them in PlayerPrefs and pushes them onto whatever
/// matching components the scene contains.
/// </summary>
public class Settings : MonoBehaviour
{
    /// <summary>
    /// Setters below apply a change to the scene only when the value differs; Apply pushes all of
    /// them unconditionally.
    /// </summary>
    bool m_HUD;
    bool m_showForces;
    bool m_autoReverse;
    bool m_autoGearShift;
    bool m_autoClutch;
    bool m_tyreDeformation;
    CarInputControl.ControlType m_controlType;
    float m_mouseSensitivity;
    float m_mouseLinearity;
    float m_joyLinearity;
    bool m_driftMode;

    /// <summary>
    /// Gets or sets a value indicating whether this <see cref="Settings"/> has hud.
    /// </summary>
    /// <value><c>true</c> if HUD; otherwise, <c>false</c>.</value>
    public bool HUD { get { return m_HUD; } set { if(m_HUD != value) { m_HUD = value; ApplyHUD(); } } }

    /// <summary>
    /// Gets or sets a value indicating whether this <see cref="Settings"/> shows forces.
    /// </summary>
    /// <value><c>true</c> if show forces; otherwise, <c>false</c>.</value>
    public bool showForces { get { return m_showForces; } set { if(m_showForces != value) { m_showForces = value; ApplyShowForces(); } } }

    /// <summary>
    /// Gets or sets a value indicating whether this <see cref="Settings"/> has automatic reverse.
    /// </summary>
    /// <value><c>true</c> if automatic reverse; otherwise, <c>false</c>.</value>
    public bool autoReverse { get { return m_autoReverse; } set { if(m_autoReverse != value) { m_autoReverse = value; ApplyAutoReverse(); } } }

    /// <summary>
    /// Gets or sets a value indicating whether this <see cref="Settings"/> has automatic gear shift.
    /// </summary>
    /// <value><c>true</c> if automatic gear shift; otherwise, <c>false</c>.</value>
    public bool autoGearShift { get { return m_autoGearShift; } set { if(m_autoGearShift != value) { m_autoGearShift = value; ApplyAutoGearShift(); } } }

    /// <summary>
    /// Gets or sets a value indicating whether this <see cref="Settings"/> has automatic clutch.
    /// </summary>
    /// <value><c>true</c> if automatic clutch; otherwise, <c>false</c>.</value>
    public bool autoClutch { get { return m_autoClutch; } set { if(m_autoClutch != value) { m_autoClutch = value; ApplyAutoClutch(); } } }

    /// <summary>
    /// Gets or sets a value indicating whether this <see cref="Settings"/> tyreDeformation.
    /// </summary>
    /// <value><c>true</c> if tyreDeformation; otherwise, <c>false</c>.</value>
    public bool tyreDeformation { get { return m_tyreDeformation; } set { if(m_tyreDeformation != value) { m_tyreDeformation = value; ApplyTyreDeformation(); } } }

    /// <summary>
    /// Increments the type of the control.
    /// </summary>
    public void IncControlType()
    {
        // Steps Keyboard to Mouse to Joystick and stops at Joystick without wrapping; the control
        // type is reapplied even when unchanged.
        switch(m_controlType)
        {
            case CarInputControl.ControlType.Keyboard:
                m_controlType = CarInputControl.ControlType.Mouse;
            break;

            case CarInputControl.ControlType.Mouse:
                m_controlType = CarInputControl.ControlType.Joystick;
            break;
        }
        
        ApplyControlType();
    }

    /// <summary>
    /// Decrements the type of the control.
    /// </summary>
    public void DecControlType()
    {
        // Reverse order, stopping at Keyboard.
        switch(m_controlType)
        {
            case CarInputControl.ControlType.Mouse:
                m_controlType = CarInputControl.ControlType.Keyboard;
            break;

            case CarInputControl.ControlType.Joystick:
                m_controlType = CarInputControl.ControlType.Mouse;
            break;
        }
        
        ApplyControlType();
    }


    /// <summary>
    /// Gets the name of the control type.
    /// </summary>
    public string GetControlTypeName()
    {
        // SettingsUI matches this string against member names, so renaming an enum member changes
        // which panel it shows.
        return m_controlType.ToString();
    }


    /// <summary>
    /// Gets or sets the mouse sensitivity.
    /// </summary>
    /// <value>The mouse sensitivity.</value>
    public float mouseSensitivity { get { return m_mouseSensitivity; } set { if(m_mouseSensitivity != value) { m_mouseSensitivity = value; ApplyMouseSensitivity(); } } }

    /// <summary>
    /// Gets or sets the mouse linearity.
    /// </summary>
    /// <value>The mouse linearity.</value>
    public float mouseLinearity { get { return m_mouseLinearity; } set { if(m_mouseLinearity != value) { m_mouseLinearity = value; ApplyMouseLinearity(); } } }

    /// <summary>
    /// Gets or sets the joystick linearity.
    /// </summary>
    /// <value>The joystick linearity.</value>
    public float joyLinearity { get { return m_joyLinearity; } set { if(m_joyLinearity != value) { m_joyLinearity = value; ApplyJoyLinearity(); } } }

    /// <summary>
    /// Gets or sets a value indicating whether this <see cref="Settings"/> has drift mode.
    /// </summary>
    /// <value><c>true</c> if drift mode; otherwise, <c>false</c>.</value>
    public bool driftMode { get { return m_driftMode; } set { if(m_driftMode != value) { m_driftMode = value; ApplyDriftMode(); } } }

    void OnEnable()
    {
        // Booleans are stored as 0/1 and any positive stored value reads as true; the second
        // arguments are the values used when nothing is stored yet.
        m_HUD = PlayerPrefs.GetInt("HUD", 1) > 0;
        m_showForces = PlayerPrefs.GetInt("showForces", 0) > 0;
        m_autoReverse = PlayerPrefs.GetInt("autoReverse", 1) > 0;
        m_autoGearShift = PlayerPrefs.GetInt("autoGearShift", 1) > 0;
        m_autoClutch = PlayerPrefs.GetInt("autoClutch", 1) > 0;
        m_tyreDeformation = PlayerPrefs.GetInt("tyreDeformation", 1) > 0;
        // Stored as the enum's integer value, so reordering the enum members changes what saved
        // values mean.
        m_controlType = (CarInputControl.ControlType)PlayerPrefs.GetInt("controlType", 0);
        m_mouseSensitivity = PlayerPrefs.GetFloat("mouseSensitivity", 0.25f);
        m_mouseLinearity = PlayerPrefs.GetFloat("mouseLinearity", 1f);
        m_joyLinearity = PlayerPrefs.GetFloat("joyLinearity", 1f);
        m_driftMode = PlayerPrefs.GetInt("driftMode", 0) > 0;
    }

    void OnDisable()
    {
        // Settings are written only here, so changes are persisted when this component is disabled
        // or destroyed.
        PlayerPrefs.SetInt("HUD", m_HUD ? 1 : 0);
        PlayerPrefs.SetInt("showForces", m_showForces ? 1 : 0);
        PlayerPrefs.SetInt("autoReverse", m_autoReverse ? 1 : 0);
        PlayerPrefs.SetInt("autoGearShift", m_autoGearShift ? 1 : 0);
        PlayerPrefs.SetInt("autoClutch", m_autoClutch ? 1 : 0);
        PlayerPrefs.SetInt("tyreDeformation", m_tyreDeformation ? 1 : 0);
        PlayerPrefs.SetInt("controlType", (int)m_controlType);
        PlayerPrefs.SetFloat("mouseSensitivity", m_mouseSensitivity);
        PlayerPrefs.SetFloat("mouseLinearity", m_mouseLinearity);
        PlayerPrefs.SetFloat("joyLinearity", m_joyLinearity);
        PlayerPrefs.SetInt("driftMode", m_driftMode ? 1 : 0);
    }

    IEnumerator Start()
    {
        // Waits one frame so the car, HUD and wheel components have run their own Start before
        // settings are pushed onto them.
        yield return null;
        Apply();
    }

    IEnumerator OnLevelWasLoaded(int lvlIdx)
    {
        // Reapplies after a level load, since the components found earlier belong to the old
        // scene.
        yield return null;
        Apply();
    }

    /// <summary>
    /// Writes every stored value regardless of change, unlike the property setters.
    /// </summary>
    public void Apply()
    {
        ApplyHUD();
        ApplyShowForces();
        ApplyAutoReverse();
        ApplyAutoGearShift();
        ApplyAutoClutch();
        ApplyTyreDeformation();
        ApplyControlType();
        ApplyMouseSensitivity();
        ApplyMouseLinearity();
        ApplyJoyLinearity();
        ApplyDriftMode();
    }


    private CarInputControl GetCarInputControl()
    {
        // Finds only an active instance and searches again on every call; returns null when none
        // exists, which each caller skips.
        return FindObjectOfType(typeof(CarInputControl)) as CarInputControl;
    }

    private void ApplyHUD()
    {
        // Without a HUD the setting stays stored but unapplied.
        HUD hud = FindObjectOfType(typeof(HUD)) as HUD;
        if(hud)
            hud.enabled = m_HUD;
    }

    private void ApplyShowForces()
    {
        // Every wheel-force component in the scene is toggled, not just one car's.
        Object[] forces = FindObjectsOfType(typeof(CARXWheelForces));
        for(int i = 0; i < forces.Length; ++i)
        {
            CARXWheelForces rf = (CARXWheelForces)forces[i];
            rf.enabled = m_showForces;
        }
    }

    private void ApplyAutoReverse()
    {
        CarInputControl control = GetCarInputControl();
        if(control)
            control.autoReverse = m_autoReverse;
    }

    private void ApplyAutoGearShift()
    {
        CarInputControl control = GetCarInputControl();
        if(control)
            control.autoGearShift = m_autoGearShift;
    }

    private void ApplyAutoClutch()
    {
        CarInputControl control = GetCarInputControl();
        if(control)
            control.autoClutch = m_autoClutch;
    }

    private void ApplyTyreDeformation()
    {
        // Same for all tyre deformation components.
        Object[] deforms = FindObjectsOfType(typeof(CARXWheelDeform));
        for(int i = 0; i < deforms.Length; ++i)
        {
            CARXWheelDeform comp = (CARXWheelDeform)deforms[i];
            comp.enabled = m_tyreDeformation;
        }
    }

    private void ApplyControlType()
    {
        CarInputControl control = GetCarInputControl();
        if(control)
            control.controlType = m_controlType;
    }

    private void ApplyMouseSensitivity()
    {
        CarInputControl control = GetCarInputControl();
        if(control)
            control.mouseSensitivity = m_mouseSensitivity;
    }

    private void ApplyMouseLinearity()
    {
        CarInputControl control = GetCarInputControl();
        if(control)
            control.mouseLinearity = m_mouseLinearity;
    }

    private void ApplyJoyLinearity()
    {
        CarInputControl control = GetCarInputControl();
        if(control)
            control.joyLinearity = m_joyLinearity;
    }

    private void ApplyDriftMode()
    {
        CarInputControl control = GetCarInputControl();
        if(control)
            control.driftMode = m_driftMode;
    }
}
