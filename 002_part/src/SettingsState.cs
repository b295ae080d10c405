using UnityEngine;

public class SettingsState : BaseMenuState
{
    public override void OnEnter()
    {
        base.OnEnter();

        ShowSettings(true);
    }

    public override void OnExit()
    {
        base.OnExit();

        ShowSettings(false);
    }

    protected override void Update()
    {
        base.Update();

        if(Input.GetKeyDown(KeyCode.Escape))
        {
            States.ChangeState<RaceState>();
        }
    }

    private void ShowSettings(bool show)
    {
        // The settings panel draws from OnGUI, which runs only while that component is enabled;
        // without a Settings object to edit it stays off.
        SettingsUI ui = FindObjectOfType(typeof(SettingsUI)) as SettingsUI;
        if(ui)
            ui.enabled = show && FindObjectOfType(typeof(Settings));
    }
}
