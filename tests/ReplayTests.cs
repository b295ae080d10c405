using System.Linq;
using UnityEngine;
using Xunit;

public class ReplayTests
{
	static bool SliderDrawn()
	{
		return GUI.lastPass.Any(c => c.kind == "Slider" && c.caption == string.Empty);
	}

	// Job 6: the replay plays the drive from its start with its panel and camera, and Escape puts
	// the live car back and records again.
	[Fact]
	public void ReplayPlaysTheDriveAndEscapeRestoresTheLiveCar()
	{
		DemoRun.StartRace();
		Replay replay = DemoRun.Find<Replay>("Replay");
		Transform car = Program.Find("Hatchback(Clone)").transform;
		DemoRun.Run("axis Accel 1", "frames 75");
		float middleZ = car.position.z;
		DemoRun.Run("frames 75", "axis Accel 0", "press Escape", "frames 2");
		Vector3 livePosition = car.position, liveVelocity = car.rigidbody.velocity;
		DemoRun.Run("click Replay", "frames 2");
		Assert.True(replay.isPlaying && DemoRun.Find<ReplayUI>("Replay").enabled && SliderDrawn());
		Assert.False(DemoRun.Find<InGameMenuUI>("Game").enabled);
		Assert.InRange(replay.normalizedTime, 0f, 0.02f);
		MonoBehaviour[] cameras = Program.Find("Main Camera").GetComponents<MonoBehaviour>().Where(b => b.GetType().Name.StartsWith("CARX")).ToArray();
		Assert.Equal(new[] { false, false, false, false, true }, cameras.Select(c => c.enabled));

		DemoRun.Run("frames 10");
		Assert.InRange(replay.normalizedTime, 0.05f, 0.1f);
		Assert.InRange(car.position.z, 0f, 1f);
		DemoRun.Run("mouse 500 500", "frames 200");
		Assert.False(SliderDrawn());
		DemoRun.Run("mouse 10 10", "frames 1");
		Assert.True(SliderDrawn());
		DemoRun.Run("slide 0.5", "frames 2");
		Assert.InRange(replay.normalizedTime, 0.5f, 0.52f);
		Assert.InRange(car.position.z, middleZ - 1f, middleZ + 1f);

		DemoRun.Run("press Escape", "frames 1");
		Assert.True(Vector3.Distance(livePosition, car.position) < 0.001f && Vector3.Distance(liveVelocity, car.rigidbody.velocity) < 0.001f);
		Assert.True(DemoRun.Find<RaceState>("Game/RaceState").enabled && replay.isRecording && !replay.isPlaying);
		Assert.Equal(new[] { true, false, false, false, false }, cameras.Select(c => c.enabled));
		DemoRun.Run("frames 1", "press Escape", "frames 2", "click Replay", "frames 2");
		Assert.InRange(replay.normalizedTime, 0f, 0.02f);
	}

	// Job 6 with job 9: after a car change the old car's streams leave the replay and the new car
	// is recorded from its spawn.
	[Fact]
	public void ACarChangeReplacesTheRecordedCar()
	{
		DemoRun.StartRace();
		Replay replay = DemoRun.Find<Replay>("Replay");
		DemoRun.Run("axis Accel 1", "frames 150", "press N", "frames 130");
		Transform pickup = Program.Find("Pickup(Clone)").transform;
		Assert.InRange(replay.length, 2.4f, 2.7f);
		Assert.True(pickup.position.z > 10f);

		DemoRun.Run("axis Accel 0", "press Escape", "frames 2", "click Replay", "frames 2");
		Assert.InRange(pickup.position.z, 0f, 0.5f);
		DemoRun.Run("frames 100");
		Assert.True(pickup.position.z > 3f);
	}

	// Without samples the interval is 0..0: no length, and the normalized time stays 0 when set or
	// played; once the only recorded object goes the interval falls back to 0..0.
	[Fact]
	public void WithoutSamplesTheReplayHasNoLengthAndNoTime()
	{
		DemoRun.Start();
		Replay replay = new GameObject("Replay").AddComponent<Replay>();
		GameObject box = new GameObject("Box");
		box.AddComponent<ReplayTransform>();
		replay.normalizedTime = 0.7f;
		Assert.Equal(0f, replay.length);
		Assert.Equal(0f, replay.normalizedTime);
		replay.Play();
		DemoRun.Run("frames 3");
		Assert.Equal(0f, replay.normalizedTime);

		replay.Record();
		DemoRun.Run("frames 10");
		Assert.Equal(0.2f, replay.length, 4);
		Object.Destroy(box);
		DemoRun.Run("frames 1");
		replay.normalizedTime = 0.7f;
		Assert.Equal(0f, replay.length);
		Assert.Equal(0f, replay.normalizedTime);
	}
}
