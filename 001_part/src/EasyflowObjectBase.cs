using UnityEngine;

/// <summary>
/// Base of the components that give the motion pass per-object motion. Each one registers with its
/// owner camera, which calls UpdateTransforms once a frame before drawing the motion pass.
/// </summary>
public abstract class EasyflowObjectBase : MonoBehaviour {
    private EasyflowCamera m_owner;

    public EasyflowCamera Owner {
        get { return m_owner; }
        set { m_owner = value; }
    }

    // starting is true only for the first update, where previous and current transforms are made
    // equal so that no motion is reported.
    internal abstract void UpdateTransforms(bool starting);
}
