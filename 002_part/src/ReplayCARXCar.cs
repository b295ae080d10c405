/*
 * Extends rigidbody replay with the car's driver inputs and drivetrain state, packed three floats
 * at a time into three Vector3 streams. Each hook calls the base first, so transform and rigidbody
 * data are handled before the car values. Before playback the live values are saved and the
 * transmission is reset. After playback the transmission is reset again and the saved values are
 * written back.
 */
using UnityEngine;

[RequireComponent(typeof(CARXCar))]
[AddComponentMenu("Replay/ReplayCARXCar")]
public class ReplayCARXCar : ReplayRigidbody
{
	CarX.Car		m_car;
	ReplayStream[]	m_replayStreams;

	float			m_storedAccelerate;
	float			m_storedBrake;
	float			m_storedHandbrake;
	float			m_storedRPM;
	int				m_storedGear;
	float			m_storedClutch;
	float			m_storedSteer;

	protected override void Awake()
	{
		base.Awake();
		m_car = GetComponent<CarX.Car>();

		// Stream 0 holds accelerate, brake and handbrake, stream 1 holds rpm, gear and clutch, and
		// stream 2 holds only steer in x, with y and z unused.
		m_replayStreams			= new ReplayStream[3];
		m_replayStreams[0]		= new ReplayStream();
		m_replayStreams[1]		= new ReplayStream();
		m_replayStreams[2]		= new ReplayStream();
	}

	public override void GetTimeInterval(out float beg, out float end)
	{
		// Widens the base interval by each car stream, so the span covers samples from every
		// stream.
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

		if (m_car)
		{
			m_replayStreams[0].WriteVector3(time, new Vector3(m_car.accelerate, m_car.brake, m_car.handbrake));
			m_replayStreams[1].WriteVector3(time, new Vector3(m_car.rpm, m_car.gear, m_car.clutch));
			m_replayStreams[2].WriteVector3(time, new Vector3(m_car.GetSteer(), 0, 0));
		}
	}

	public override void OnReplayRead(float time)
	{
		base.OnReplayRead(time);

		if (m_car)
		{
			// The vectors start from the car's current values and are passed by ref to the reads.
			Vector3 v0 = new Vector3(m_car.accelerate, m_car.brake, m_car.handbrake);
			Vector3 v1 = new Vector3(m_car.rpm, m_car.gear, m_car.clutch);
			Vector3 v2 = new Vector3(m_car.GetSteer(), 0, 0);

			m_replayStreams[0].ReadVector3(time, ref v0);
			m_replayStreams[1].ReadVector3(time, ref v1);
			m_replayStreams[2].ReadVector3(time, ref v2);

			m_car.accelerate	= v0.x;
			m_car.brake			= v0.y;
			m_car.handbrake		= v0.z;
			m_car.rpm			= v1.x;
			// Gear travels as a float, and the cast truncates toward zero, so a read value of 2.9
			// becomes gear 2.
			m_car.gear			= (int)v1.y;
			m_car.clutch		= v1.z;
			m_car.SetSteer(v2.x, false);
		}
	}

	public override void StoreBeforeReplay()
	{
		base.StoreBeforeReplay();

		if (m_car)
		{
			m_storedAccelerate	= m_car.accelerate;
			m_storedBrake		= m_car.brake;
			m_storedHandbrake	= m_car.handbrake;
			m_storedRPM			= m_car.rpm;
			m_storedGear		= m_car.gear;
			m_storedClutch		= m_car.clutch;
			m_storedSteer		= m_car.GetSteer();

			m_car.ResetTransmission();
		}
	}

	public override void RestoreAfterReplay()
	{
		base.RestoreAfterReplay();

		if (m_car)
		{
			// The reset runs before the saved fields are assigned, so the stored values are the
			// last ones applied.
			m_car.ResetTransmission();

			m_car.accelerate	= m_storedAccelerate;
			m_car.brake			= m_storedBrake;
			m_car.handbrake		= m_storedHandbrake;
			m_car.rpm			= m_storedRPM;
			m_car.gear			= m_storedGear;
			m_car.clutch		= m_storedClutch;
			m_car.SetSteer(m_storedSteer, false);
		}
	}
}
