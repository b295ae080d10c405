/*
 * Drives recording and playback for every registered ReplayObject from a single clock. Objects
 * register themselves, and each add or remove recomputes the shared time span from their
 * intervals. Record and Play each call Stop first, so only one mode runs at a time. Update then
 * either appends samples at a growing end time or feeds a clamped playback time to every object.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("Replay/Replay")]
public class Replay : MonoBehaviour
{
	List<ReplayObject>	m_replayObjects;
	float				m_begTime;
	float				m_endTime;
	float				m_time;
	bool				m_isPlaying;
	bool				m_isRecording;

	public Replay()
	{
		m_replayObjects = new List<ReplayObject>();
	}

	public float length
	{
		get { return m_endTime - m_begTime; }
	}

	public float normalizedTime
	{
		// Maps m_time onto 0..1 over the span: with begin 0 and end 8, time 4 gives 0.5, and an
		// empty span gives 0 instead of dividing by zero.
		get { return length != 0 ? (m_time - m_begTime) / length : 0; }
		set { m_time = m_begTime + value * length; }
	}

	public bool isPlaying
	{
		get { return m_isPlaying; }
	}

	public bool isRecording
	{
		get { return m_isRecording; }
	}

	public void AddReplayObject(ReplayObject obj)
	{
		if (obj)
		{
			m_replayObjects.Add(obj);
			GetTimeInterval();
		}
	}

	public void RemoveReplayObject(ReplayObject obj)
	{
		if (obj)
		{
			m_replayObjects.Remove(obj);
			GetTimeInterval();
		}
	}

	public void Record()
	{
		Stop();
		m_isRecording = true;
	}

	public void Play()
	{
		Stop();
		m_isPlaying = true;

		for (int i = 0; i < m_replayObjects.Count; ++i)
			m_replayObjects[i].StoreBeforeReplay();
	}

	public void Stop()
	{
		if (m_isPlaying)
		{
			for (int i = 0; i < m_replayObjects.Count; ++i)
				m_replayObjects[i].RestoreAfterReplay();
		}

		m_isPlaying = false;
		m_isRecording = false;
	}

	void Update()
	{
		if (m_isPlaying && length != 0)
		{
			// Clamping holds playback on the last sample time instead of running past the
			// recording.
			m_time = Mathf.Clamp(m_time + Time.deltaTime, m_begTime, m_endTime);

			for (int i = 0; i < m_replayObjects.Count; ++i)
				m_replayObjects[i].OnReplayRead(m_time);
		}
		else
		if (m_isRecording && Time.deltaTime != 0)
		{
			// Recording continues from the current end time, and frames with zero delta are
			// skipped, so no two samples share a time.
			m_endTime += Time.deltaTime;

			for (int i = 0; i < m_replayObjects.Count; ++i)
				m_replayObjects[i].OnReplayWrite(m_endTime);
		}
	}

	void GetTimeInterval()
	{
		m_begTime = float.MaxValue;
		m_endTime = float.MinValue;

		for (int i = 0; i < m_replayObjects.Count; ++i)
		{
			float beg, end;
			m_replayObjects[i].GetTimeInterval(out beg, out end);
			m_begTime = Mathf.Min(m_begTime, beg);
			m_endTime = Mathf.Max(m_endTime, end);
		}

		// With no objects the loop leaves begin at float.MaxValue, above end, so both collapse to
		// 0.
		if (m_endTime < m_begTime)
		{
			m_begTime = 0;
			m_endTime = 0;
		}
	}
}
