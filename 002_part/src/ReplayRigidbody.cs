/*
 * Adds a body's linear and angular velocity to the transform replay, in two streams kept beside
 * those of the base class. Each override runs the base first, then acts only while a Rigidbody is
 * present. Velocities are saved before playback and written back after, so the body resumes the
 * motion it had when replay began.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
[AddComponentMenu("Replay/ReplayRigidbody")]
public class ReplayRigidbody : ReplayTransform
{
	Rigidbody		m_rigidbody;
	ReplayStream[]	m_replayStreams;
	Vector3			m_storedVelocity;
	Vector3			m_storedAngularVelocity;

	protected override void Awake()
	{
		base.Awake();

		m_rigidbody					= rigidbody;

		m_replayStreams				= new ReplayStream[2];
		m_replayStreams[0]			= new ReplayStream();
		m_replayStreams[1]			= new ReplayStream();
	}

	public override void GetTimeInterval(out float beg, out float end)
	{
		// The span reported upward is the union of the base interval and both velocity streams:
		// with a base of 0..5 and streams of 1..6, it is 0..6.
		base.GetTimeInterval(out beg, out end);

		for (int i = 0; i < m_replayStreams.Length; ++i)
		{
			float streamBeg, streamEnd;
			m_replayStreams[i].GetTimeInterval(out streamBeg, out streamEnd);
			beg = Mathf.Min(beg, streamBeg);
			end = Mathf.Max(end, streamEnd);
		}
	}

	public override void OnReplayWrite(float time)
	{
		base.OnReplayWrite(time);

		if (m_rigidbody)
		{
			m_replayStreams[0].WriteVector3(time, m_rigidbody.velocity);
			m_replayStreams[1].WriteVector3(time, m_rigidbody.angularVelocity);
		}
	}

	public override void OnReplayRead(float time)
	{
		base.OnReplayRead(time);

		if (m_rigidbody)
		{
			// Each read starts from the live velocity, passed by ref, and the result is assigned
			// back to the body.
			Vector3 v = m_rigidbody.velocity;
			m_replayStreams[0].ReadVector3(time, ref v);
			m_rigidbody.velocity = v;

			Vector3 v1 = m_rigidbody.angularVelocity;
			m_replayStreams[1].ReadVector3(time, ref v1);
			m_rigidbody.angularVelocity = v1;
		}
	}

	public override void StoreBeforeReplay()
	{
		base.StoreBeforeReplay();

		if (m_rigidbody)
		{
			m_storedVelocity		= m_rigidbody.velocity;
			m_storedAngularVelocity = m_rigidbody.angularVelocity;
		}
	}

	public override void RestoreAfterReplay()
	{
		base.RestoreAfterReplay();

		if (m_rigidbody)
		{
			m_rigidbody.velocity		= m_storedVelocity;
			m_rigidbody.angularVelocity = m_storedAngularVelocity;
		}
	}
}
