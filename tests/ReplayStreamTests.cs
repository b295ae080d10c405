/*
 * Exercises ReplayStream by writing timed vector, float and rotation samples and reading values
 * back at times between, before and after them. KeyCount reaches into the stream's non-public key
 * lists by reflection, so the tests can check how many keys the compaction keeps.
 */
using System.Collections;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ReplayStreamTests
{
	static int KeyCount(ReplayStream stream, string field)
	{
		// GetField returns null for an unknown name, so a renamed field makes this throw instead
		// of returning zero.
		return ((IList)typeof(ReplayStream).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(stream)).Count;
	}

	// The fits extrapolate past the last key, so a run of equal samples, a position moving at a
	// steady rate and a value on a parabola each keep only a few keys, and reads between them lie
	// on the written values.
	[Fact]
	public void EqualAndSteadilyChangingSamplesAreCompactedAndReadBetweenKeys()
	{
		ReplayStream stream = new ReplayStream();
		for (int i = 0; i <= 10; i++)
			stream.WriteVector3(i * 0.1f, new Vector3(3f, 0f, 0f));
		Assert.Equal(2, KeyCount(stream, "m_vec3Keys"));

		for (int i = 11; i <= 20; i++)
			stream.WriteVector3(i * 0.1f, new Vector3(3f + i - 10, 0f, 0f));
		Assert.Equal(4, KeyCount(stream, "m_vec3Keys"));

		Vector3 v = Vector3.zero;
		stream.ReadVector3(0.55f, ref v);
		Assert.Equal(3f, v.x, 3);
		stream.ReadVector3(1.55f, ref v);
		Assert.Equal(8.5f, v.x, 3);

		for (int i = 0; i <= 20; i++)
			stream.WriteFloat(1, i * 0.1f, i * i * 0.5f);
		IDictionary floats = (IDictionary)typeof(ReplayStream).GetField("m_floatKeysMap", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(stream);
		Assert.Equal(4, ((IList)floats[1]).Count);
		float f = 0f;
		stream.ReadFloat(1, 1.55f, ref f);
		Assert.Equal(120.125f, f, 2);
	}

	[Fact]
	public void SamplesTooCloseToTheLastKeyAreDropped()
	{
		ReplayStream stream = new ReplayStream();
		stream.WriteVector3(0f, Vector3.zero);
		// This sample lands 0.0005 after the key at 0 and is dropped, so 0.05 reads halfway from 0
		// to 2, giving 1.
		stream.WriteVector3(0.0005f, Vector3.one);
		stream.WriteVector3(0.1f, Vector3.one * 2f);

		Vector3 v = Vector3.zero;
		stream.ReadVector3(0.05f, ref v);
		Assert.Equal(1f, v.x, 3);
	}

	[Fact]
	public void RotationsAreReadBetweenKeys()
	{
		ReplayStream stream = new ReplayStream();
		stream.WriteQuaternion(0f, Quaternion.identity);
		stream.WriteQuaternion(0.1f, Quaternion.identity);
		stream.WriteQuaternion(0.2f, Quaternion.AngleAxis(40f, Vector3.up));
		stream.WriteQuaternion(0.3f, Quaternion.AngleAxis(80f, Vector3.up));

		Quaternion q = Quaternion.identity;
		stream.ReadQuaternion(0.05f, ref q);
		Assert.True(Quaternion.Dot(q, Quaternion.identity) > 0.99999f);
		stream.ReadQuaternion(0.25f, ref q);
		// 60 degrees is halfway between the keys at 40 and 80, and a dot product near 1 allows for
		// float error.
		Assert.True(Quaternion.Dot(q, Quaternion.AngleAxis(60f, Vector3.up)) > 0.99999f);
	}

	[Fact]
	public void ReadsOutsideTheRecordingGiveTheEndKeys()
	{
		ReplayStream stream = new ReplayStream();
		stream.WriteVector3(1f, new Vector3(1, 0, 0));
		stream.WriteVector3(1.5f, new Vector3(3, 0, 0));
		stream.WriteVector3(2f, new Vector3(-4, 0, 0));

		Vector3 v = Vector3.zero;
		stream.ReadVector3(0f, ref v);
		Assert.Equal(1f, v.x);
		// Time 9 gives the last key's -4, not a value extended past it.
		stream.ReadVector3(9f, ref v);
		Assert.Equal(-4f, v.x);

		float beg, end;
		stream.GetTimeInterval(out beg, out end);
		Assert.Equal(1f, beg);
		Assert.Equal(2f, end);
		// An empty stream reports 0..0.
		new ReplayStream().GetTimeInterval(out beg, out end);
		Assert.Equal(0f, beg);
		Assert.Equal(0f, end);
	}
}
