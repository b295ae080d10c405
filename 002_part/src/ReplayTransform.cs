/*
 * Records a Transform's world position and rotation into a ReplayStream and plays them back. Awake
 * creates the stream that GetTimeInterval and the read and write hooks share. StoreBeforeReplay
 * saves the live pose so that RestoreAfterReplay can put it back once playback ends. Each hook
 * skips its work when the Transform reference is unset or destroyed.
 */
using UnityEngine;

[AddComponentMenu("Replay/ReplayTransform")]
public class ReplayTransform : ReplayObject
{
    private Transform m_transform;
    private ReplayStream m_replayStream;
    private Vector3 m_storedPosition;
    private Quaternion m_storedRotation;

    protected virtual void Awake()
    {
        //  Init
        m_transform = transform;
        m_replayStream = new ReplayStream();
    }
    public override void GetTimeInterval(out float beg, out float end)
    {
        m_replayStream.GetTimeInterval(out beg, out end);
    }
    public override void OnReplayWrite(float time)
    {
        if (m_transform)
        {
            m_replayStream.WriteVector3(time, m_transform.position);
            m_replayStream.WriteQuaternion(time, m_transform.rotation);
        }
    }
    public override void OnReplayRead(float time)
    {
        if (m_transform)
        {
            // Reads start from the current pose, so the object keeps it wherever the stream leaves
            // the value unchanged.
            Vector3 position = m_transform.position;
            m_replayStream.ReadVector3(time, ref position);
            m_transform.position = position;

            Quaternion rotation = m_transform.rotation;
            m_replayStream.ReadQuaternion(time, ref rotation);
            m_transform.rotation = rotation;
        }
    }

    public override void StoreBeforeReplay()
    {
        if (m_transform)
        {
            m_storedPosition = m_transform.position;
            m_storedRotation = m_transform.rotation;
        }
    }

    public override void RestoreAfterReplay()
    {
        if (m_transform)
        {
            m_transform.position = m_storedPosition;
            m_transform.rotation = m_storedRotation;
        }
    }
}
