/*
 * Integration tests for the car's effects. Each test starts a race with DemoRun.StartRace and
 * drives it with DemoRun.Run command strings such as "axis Accel 1" or "frames 20". It then
 * compares sound, particle, mesh, line and force-feedback state on the spawned car with values
 * recomputed here from the car's own physics readings. Objects are reached by slash-separated
 * paths under the car's root name. Children returns components in child order, so indices such as
 * s[0] or s[2] pick particular sources. Force and Device let the force-feedback test check the
 * device against the force the aligning moment should give.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CarX;
using UnityEngine;
using Xunit;

public class CarEffectsTests
{
	/// <summary>
	/// Root path of the spawned car; wheel and effect objects are looked up as paths under it, such
	/// as Car + "/WheelRL".
	/// </summary>
	const string Car = "Hatchback(Clone)";

	// Inspection export of the force-feedback device stand-in (stubs/ForceFeedback).
	[DllImport("UnityForceFeedback")]
	static extern void GetDeviceState(out int initialized, out int started, out int x, out int y);

	/// <summary>The components on the children of one name, in the order they were made.</summary>
	static T[] Children<T>(string path, string name) where T : Component
	{
		List<T> list = new List<T>();
		// Only direct children whose name matches exactly are kept. The result is indexed by
		// position in the tests, so the child order decides which source s[0], s[1] and so on
		// refers to.
		foreach (Transform child in Program.Find(path).transform)
			if (child.name == name) list.Add(child.GetComponent<T>());
		return list.ToArray();
	}

	static void AssertNear(Vector3 expected, Vector3 actual)
	{
		// Compares by Euclidean distance, so a 1e-4 tolerance applies to the whole vector, not to
		// each axis separately.
		Assert.True(Vector3.Distance(expected, actual) < 1e-4f, "expected " + expected + ", got " + actual);
	}

	/// <summary>The device stand-in's initialized, started and X force.</summary>
	static int[] Device()
	{
		int initialized, started, x, y;
		GetDeviceState(out initialized, out started, out x, out y);
		// The y value from the export is read but dropped, so the tests compare only three
		// numbers.
		return new[] { initialized, started, x };
	}

	/// <summary>The X force CARXForceFeedback derives from a car's aligning moment.</summary>
	static int Force(CARXCar car)
	{
		// Example: steerAlignMom -100 gives 0.5 and a force of 5000; a moment of 300 gives -1.5,
		// which is clamped to -1 and gives -10000. The int cast truncates toward zero.
		return (int)(Mathf.Clamp(-car.steerAlignMom * 0.005f, -1f, 1f) * 10000);
	}

	// ---- one test a job ----

	[Fact]
	public void EngineSoundCrossfadesAtIdleFadesInAfterStartAndStopsWithTheEngineOrTime()
	{
		DemoRun.StartRace();
		CARXCar car = DemoRun.Find<CARXCar>(Car);
		AudioSource[] s = Children<AudioSource>(Car, "EngineSoundObject");
		Assert.Equal(8, s.Length);
		// After a shutdown and two frames every engine source must be silent, so the crossfade
		// below starts from zero.
		car.ShutdownEngine();
		DemoRun.Run("frames 2");
		Assert.All(s, a => Assert.Equal(0f, a.volume));

		// Holds the starter until the engine catches, then lets go so the starter no longer
		// affects the readings.
		car.starter = 1f;
		while (!car.isEngineWorks)
			DemoRun.Run("frames 1");
		car.starter = 0f;
		// Idle 900 lies between range 0 (up to 840) and range 1 (from 1200): both play, faded to 0.02.
		float blend = (1200f - car.rpm) / 360f;
		Assert.Equal(0.5f * Mathf.Sqrt(blend) * 0.02f, s[0].volume, 5);
		Assert.Equal(car.rpm / 840f, s[0].pitch, 4);
		Assert.Equal((1f - blend) * 0.02f, s[2].volume, 5);
		Assert.Equal(car.rpm / 1200f, s[2].pitch, 4);
		// After 50 more frames the fade-in is over, and the same blend volumes hold without the
		// 0.02 factor.
		DemoRun.Run("frames 50");
		Assert.Equal(0.5f * Mathf.Sqrt(blend), s[0].volume, 5);
		Assert.Equal(1f - blend, s[2].volume, 5);

		// Pausing the listener with Escape leaves the computed volumes as they were.
		DemoRun.Run("press Escape", "frames 3");
		Assert.True(AudioListener.pause);
		Assert.Equal(0.5f * Mathf.Sqrt(blend), s[0].volume, 5);
	}

	[Fact]
	public void TurboLoopFollowsTheTurbineAndBlowOffPlaysWhenTheThrottleCloses()
	{
		DemoRun.StartRace();
		CARXCar car = DemoRun.Find<CARXCar>(Car);
		CarDesc desc;
		car.GetCarDesc(out desc);
		desc.engine.turboCharged = true;
		// The turbo is switched on through a read-modify-write of the car description.
		car.SetCarDesc(desc, false);
		AudioSource[] s = Children<AudioSource>(Car, "TurboSoundObject");
		DemoRun.Run("axis Accel 1", "frames 20");
		float boost, rpm, blowOff;
		car.GetEngineTurboParams(out boost, out rpm, out blowOff);
		Assert.True(rpm > 0.05f);
		// Example: a turbine rpm of 0.1 gives min(0.5, 1) = 0.5, so the loop volume is 0.0525 and
		// the pitch is 0.9.
		Assert.Equal(0.105f * Mathf.Min(rpm * 5f, 1f), s[0].volume, 5);
		Assert.Equal(0.2f + rpm * 7f, s[0].pitch, 4);
		Assert.True(s[0].isPlaying);
		// While the throttle stays open, the blow-off source is silent and reports no blow-off.
		Assert.False(s[1].isPlaying || s[1].volume > 0f || blowOff > 0f);

		// Closing the throttle vents the spun-up turbine: the blow-off plays at that level, then stops.
		DemoRun.Run("axis Accel 0", "frames 2");
		car.GetEngineTurboParams(out boost, out rpm, out blowOff);
		Assert.True(s[1].isPlaying && blowOff > 0.2f);
		Assert.Equal(1.4f * blowOff, s[1].volume, 4);
		DemoRun.Run("frames 30");
		Assert.False(s[1].isPlaying);

		// With the turbo switched off again, neither turbo source plays, even at full throttle.
		desc.engine.turboCharged = false;
		car.SetCarDesc(desc, false);
		DemoRun.Run("axis Accel 1", "frames 5");
		Assert.False(s[0].isPlaying || s[1].isPlaying);
	}

	[Fact]
	public void TyreSoundTakesTheSurfaceClipsFollowsSlipLoadAndSpeedAndStopsInTheAir()
	{
		DemoRun.StartRace();
		CARXCar car = DemoRun.Find<CARXCar>(Car);
		DemoRun.Run("axis Accel 1", "frames 20");
		AudioSource[] rear = Children<AudioSource>(Car + "/WheelRL", "TyreSoundObject");
		AudioSource[] front = Children<AudioSource>(Car + "/WheelFL", "TyreSoundObject");
		IWheel wheel = DemoRun.Find<CARXWheelAccessor>(Car + "/WheelRL").wheel;
		Assert.Equal("AsphaltSkid", rear[0].clip.name);
		Assert.Equal("AsphaltRoll", rear[1].clip.name);
		// The rear wheels spin: skid by slip and load (the wobble keeps it within 0.6..1.1 of that).
		float skid = (wheel.saVol + wheel.srVol) * 0.5f * Mathf.Min(wheel.vertForce.magnitude / 3000f, 2f);
		Assert.True(skid > 0.1f);
		Assert.Equal(Mathf.Min(0.9f + skid * 0.05f, 1.1f), rear[0].pitch, 4);
		Assert.InRange(rear[0].volume, skid * 0.6f - 1e-4f, skid * 1.1f + 1e-4f);
		// The rolling source scales with speed: 10 m/s gives a volume of 0.5.
		Assert.Equal(car.velocity.magnitude / 20f, rear[1].volume, 4);
		// The front wheels do not spin, so their skid source is silent while their rolling source
		// still plays.
		Assert.False(front[0].isPlaying);
		Assert.True(front[1].isPlaying);

		// One frame off the ground is enough to stop and silence every tyre source.
		car.grounded = false;
		DemoRun.Run("frames 1");
		Assert.All(new[] { rear[0], rear[1], front[1] }, a => Assert.False(a.isPlaying || a.volume > 0f));
	}

	[Fact]
	public void StarterShutsARunningEngineDownOnAPressAndCranksAStoppedOneAfterAFifthOfASecond()
	{
		DemoRun.StartRace();
		CARXCar car = DemoRun.Find<CARXCar>(Car);
		AudioSource[] s = Children<AudioSource>(Car, "StarterSoundObject");
		// A press with the engine running shuts it down and plays the third starter source.
		DemoRun.Run("press Starter", "frames 2");
		Assert.False(car.isEngineWorks);
		Assert.True(s[2].isPlaying);

		// At 0.02 s a frame, 8 frames is 0.16 s: the starter sound already plays, but the starter
		// value stays 0 until the 0.2 s wait ends after 4 more frames.
		DemoRun.Run("hold Starter", "frames 8");
		Assert.Equal(0f, car.starter);
		Assert.True(s[0].isPlaying);
		DemoRun.Run("frames 4");
		Assert.Equal(1f, car.starter);
		DemoRun.Run("frames 30");
		Assert.True(car.isEngineWorks);
		Assert.False(s[0].isPlaying);
		Assert.True(s[1].isPlaying);
		// Letting go once the engine runs keeps it running and sets the starter back to 0.
		DemoRun.Run("frames 30", "release Starter", "frames 1");
		Assert.True(car.isEngineWorks);
		Assert.Equal(0f, car.starter);
	}

	[Fact]
	public void WheelspinOnRubberEmitsSmokeAroundTheWheelThatFadesWithItsEnergy()
	{
		DemoRun.StartRace();
		DemoRun.Run("axis Accel 1", "frames 20");
		ParticleEmitter rear = DemoRun.Find<ParticleEmitter>(Car + "/WheelRL/Smoke(Clone)");
		Vector3 wheel = Program.Find(Car + "/WheelRL").transform.position;
		Assert.True(rear.particleCount > 5);
		Assert.Equal(0, DemoRun.Find<ParticleEmitter>(Car + "/WheelFL/Smoke(Clone)").particleCount);
		foreach (Particle p in rear.particles)
		{
			// Smoke is spawned around the spinning wheel, so every particle stays within 0.6 m of
			// its centre.
			Assert.True(Vector3.Distance(p.position, wheel) < 0.6f, p.position + " far from " + wheel);
			// Faded at the last physics step, before the step took its energy.
			Assert.Equal((p.energy + Time.deltaTime) / p.startEnergy, p.color.a, 3);
		}
		// At 0.02 s a frame, 110 frames is 2.2 s without wheelspin, and every particle has expired
		// by then.
		DemoRun.Run("axis Accel 0", "frames 110");
		Assert.Equal(0, rear.particleCount);
	}

	[Fact]
	public void TyreSizeMorphsTyreAndDiscAndTheLoadSquashesTheTyreUntilDeformationIsOff()
	{
		DemoRun.StartRace();
		CARXCar car = DemoRun.Find<CARXCar>(Car);
		CarDesc desc;
		car.GetCarDesc(out desc);
		desc.frontTyre.width = 245f;
		desc.frontTyre.profile = 40f;
		desc.frontTyre.discDiam = 18f;
		car.SetCarDesc(desc, false);
		DemoRun.Run("frames 1");
		// Outer disc vertex at angle 0, (0.1, 0, 0.2) in the 0.4 m by 0.2 m prefab: scaled to 18" and 245 mm.
		Vector3 disc = Program.Find(Car + "/WheelFL/Disc").GetComponent<MeshFilter>().sharedMesh.vertices[16];
		// Worked numbers: x becomes 0.1 * 1.225 = 0.1225 and z becomes 0.2 * 0.4572 / 0.4 =
		// 0.2286.
		AssertNear(new Vector3(0.1f * 245f / 200f, 0f, 0.2f * 18f * 0.0254f / 0.4f), disc);
		// Outer tread, top (20) and bottom (28): the top at the new radius, the bottom on the flattened tread.
		MeshFilter tyre = DemoRun.Find<MeshFilter>(Car + "/WheelFL/Tyre");
		// Disc diameter plus two sidewalls, halved: (0.4572 + 0.196) / 2 = 0.3266 m.
		float radius = (18f * 0.0254f + 2f * 0.245f * 0.4f) * 0.5f;
		Vector3 pos, force, tangent;
		Plane tread;
		Assert.True(DemoRun.Find<CARXWheelAccessor>(Car + "/WheelFL").wheel.GetDeform(out pos, out force, out tangent, out tread));
		Assert.True(tread.distance < radius - 0.005f);
		Assert.Equal(radius, tyre.sharedMesh.vertices[20].y, 4);
		Assert.Equal(-tread.distance, tyre.sharedMesh.vertices[28].y, 4);

		// Switching deformation off restores the round bottom at once, without running a frame.
		DemoRun.Find<Settings>("Game").tyreDeformation = false;
		Assert.Equal(-radius, tyre.sharedMesh.vertices[28].y, 4);
	}

	[Fact]
	public void ShowForcesDrawsThreeLinesPerWheelFromThePatchAtTwoThousandNewtonsAMetre()
	{
		DemoRun.StartRace();
		// Turns Show Forces on through the pause menu, then closes the menu again.
		DemoRun.Run("press Escape", "frames 1", "click Settings", "frames 1", "click Show Forces", "frames 1", "press Escape", "frames 1");
		DemoRun.Run("axis Accel 1", "frames 10");
		foreach (string name in new[] { "WheelFL", "WheelFR", "WheelRL", "WheelRR" })
			Assert.Equal(3, Children<LineRenderer>(Car + "/" + name, "forceline").Length);
		LineRenderer[] lines = Children<LineRenderer>(Car + "/WheelRL", "forceline");
		IWheel wheel = DemoRun.Find<CARXWheelAccessor>(Car + "/WheelRL").wheel;
		Vector3 pos, dir, contact, velocity;
		Assert.True(wheel.GetPatch(out pos, out dir, out contact, out velocity));
		// Lines start 0.05 m off the contact along dir. Forces are scaled by 0.0005 m per newton,
		// so 2000 N draws a 1 m line. The longitudinal line points against longForce.
		Vector3 start = contact + dir * 0.05f;
		Assert.True(wheel.longForce.magnitude > 1000f);
		AssertNear(start, lines[0].positions[0]);
		AssertNear(start - wheel.longForce * 0.0005f, lines[0].positions[1]);
		AssertNear(start + wheel.vertForce * 0.0005f, lines[2].positions[1]);
	}

	[Fact]
	public void ACollisionAboveTwoMetresASecondEmitsSparksAtTheContactMoreWithSpeed()
	{
		DemoRun.StartRace();
		Transform car = Program.Find(Car).transform;
		ParticleEmitter sparks = DemoRun.Find<ParticleEmitter>(Car + "/Sparks(Clone)");
		// Example: a 10 m/s hit gives 20 sparks, and 5 m/s adds 10 more for 30. A 2 m/s hit adds
		// none, since only speeds above 2 m/s emit.
		DemoRun.Run("collide " + Car + " 10");
		Assert.Equal(20, sparks.particleCount);
		// Sparks are placed 2 m ahead of the car and thrown backwards at unit speed.
		AssertNear(car.position + car.forward * 2f, sparks.transform.position);
		AssertNear(-car.forward, sparks.worldVelocity);
		DemoRun.Run("collide " + Car + " 5");
		Assert.Equal(30, sparks.particleCount);
		DemoRun.Run("collide " + Car + " 2");
		Assert.Equal(30, sparks.particleCount);
	}

	[Fact]
	public void TrailerJointHandsTheTowingCarItsTrailerAtOnePointAndReleasesItWhenDisabled()
	{
		DemoRun.StartRace();
		// Waits 110 frames, then N switches to the pickup with its trailer; 3 frames let the joint
		// connect.
		DemoRun.Run("frames 110", "press N", "frames 3");
		CARXCar pickup = DemoRun.Find<CARXCar>("Pickup(Clone)");
		CARXCar trailer = DemoRun.Find<CARXCar>("Pickup(Clone)/Trailer");
		Assert.Same(trailer, pickup.trailer);
		AssertNear(pickup.transform.TransformPoint(pickup.trailerAnchor), trailer.transform.TransformPoint(pickup.trailerAnchorOnTrailer));
		// The joint limits are given in degrees and compared here in radians.
		Assert.Equal(90f * Mathf.Deg2Rad, pickup.trailerHorLimit, 5);
		Assert.Equal(6f * Mathf.Deg2Rad, pickup.trailerScrewLimit, 5);
		Assert.Equal(2500000f, pickup.trailerSpring);
		Assert.Equal(25000f, pickup.trailerDamper);

		// Disabling the tow bar clears the trailer at once, without running a frame.
		DemoRun.Find<CARXTrailerJoint>("Pickup(Clone)/TowBar").enabled = false;
		Assert.Null(pickup.trailer);
	}

	[Fact]
	public void SmokeObstaclesGiveTheirCentresInTheWorldAndTheirRadii()
	{
		DemoRun.StartRace();
		CARXSmokeObstacles obstacles = DemoRun.Find<CARXSmokeObstacles>("SmokeObstacles");
		Assert.Equal(2, obstacles.count);
		AssertNear(new Vector3(-3f, 1f, 30f), obstacles.GetObstacleCenter(0));
		AssertNear(new Vector3(3f, 1f, 30f), obstacles.GetObstacleCenter(1));
		Assert.Equal(2f, obstacles.GetObstacleRadius(0));
		Assert.Equal(3f, obstacles.GetObstacleRadius(1));
		obstacles.transform.position = new Vector3(10f, 0f, 0f);
		// Moving the object to (10, 0, 0) gives (7, 1, 0), so with no rotation or scale the first
		// obstacle's local offset is (-3, 1, 0).
		AssertNear(new Vector3(7f, 1f, 0f), obstacles.GetObstacleCenter(0));
	}

	[Fact]
	public void ForceFeedbackDrivesTheDeviceByTheAligningMomentAndReleasesItOnFocusLossAndQuit()
	{
		DemoRun.StartRace();
		// Device state and the script's flag are process-wide: losing and regaining focus starts both afresh.
		DemoRun.Run("focus off", "focus on");
		// After focus returns, the device is initialised and started with no force.
		Assert.Equal(new[] { 1, 1, 0 }, Device());
		CARXCar car = DemoRun.Find<CARXCar>(Car);
		DemoRun.Run("axis Accel 1", "frames 40", "axis Steer 1", "frames 5");
		int hatchback = Force(car);
		Assert.NotEqual(0, hatchback);
		Assert.Equal(new[] { 1, 1, hatchback }, Device());
		CARXForceFeedback feedback = DemoRun.Find<CARXForceFeedback>("Input");
		// A scale of 100 saturates the force, leaving only the sign of the first reading.
		feedback.forceScale = 100f;
		DemoRun.Run("frames 1");
		Assert.Equal(10000 * System.Math.Sign(hatchback), Device()[2]);

		DemoRun.Run("focus off", "frames 2");
		// Losing focus stops the device and zeroes all three values.
		Assert.Equal(new[] { 0, 0, 0 }, Device());
		feedback.forceScale = 1f;
		// The next car (N) takes over: steering the other way turns the force round.
		DemoRun.Run("focus on", "axis Steer 0", "frames 110", "press N", "frames 43", "axis Steer -1", "frames 5");
		CARXCar pickup = DemoRun.Find<CARXCar>("Pickup(Clone)");
		Assert.True(Force(pickup) * hatchback < 0);
		Assert.Equal(new[] { 1, 1, Force(pickup) }, Device());

		// Shutting the player down releases the device just as focus loss does.
		Player.Shutdown();
		Assert.Equal(new[] { 0, 0, 0 }, Device());
	}

	// ---- rules the jobs rest on ----

	[Fact]
	public void EngineSoundPlaysOneRangeByLoadOrBlendsTwoAcrossTheGap()
	{
		DemoRun.StartRace();
		CARXCar car = DemoRun.Find<CARXCar>(Car);
		AudioSource[] s = Children<AudioSource>(Car, "EngineSoundObject");
		DemoRun.Run("frames 50", "axis Accel 1");
		while (car.rpm <= 1500f)
			DemoRun.Run("frames 1");
		// Between range 1 (up to 1500) and range 2 (from 1800): the lower one eased by a square root.
		Assert.InRange(car.rpm, 1500f, 1800f);
		// Example: at 1650 rpm blend is 0.5. With a load of 0.4, s[2] gets 0.42, s[3] 0.28, s[4]
		// 0.3 and s[5] 0.2.
		float blend = (1800f - car.rpm) / 300f;
		Assert.True(car.load > 0f && car.load < 1f);
		Assert.Equal((1f - car.load) * Mathf.Sqrt(blend), s[2].volume, 4);
		Assert.Equal(car.load * Mathf.Sqrt(blend), s[3].volume, 4);
		Assert.Equal((1f - car.load) * (1f - blend), s[4].volume, 4);
		Assert.Equal(car.load * (1f - blend), s[5].volume, 4);
		Assert.Equal(car.rpm / 3300f, s[5].pitch, 4);

		// One more frame takes rpm past 1800, so only the two range-2 sources play, both pitched
		// by rpm / 3300.
		DemoRun.Run("frames 1");
		Assert.InRange(car.rpm, 1800f, 3000f);
		Assert.Equal(1f - car.load, s[4].volume, 4);
		Assert.Equal(car.load, s[5].volume, 4);
		Assert.Equal(car.rpm / 3300f, s[4].pitch, 4);
		// All sources outside range 2 must be exactly silent.
		Assert.Equal(new float[6], new[] { s[0].volume, s[1].volume, s[2].volume, s[3].volume, s[6].volume, s[7].volume });
	}

	[Fact]
	public void StarterWaitsForTheReleaseAfterAShutdownAndForgetsATapThere()
	{
		DemoRun.StartRace();
		CARXCar car = DemoRun.Find<CARXCar>(Car);
		AudioSource[] s = Children<AudioSource>(Car, "StarterSoundObject");
		// Holding the starter shuts the engine down and does not crank it again while the hold
		// continues.
		DemoRun.Run("hold Starter", "frames 60");
		Assert.False(car.isEngineWorks);
		Assert.Equal(0f, car.starter);
		Assert.False(s[0].isPlaying);

		// After a release, a new hold plays the starter sound at once, and the sound stops on
		// release.
		DemoRun.Run("release Starter", "frames 1", "hold Starter", "frames 5");
		Assert.True(s[0].isPlaying);
		DemoRun.Run("release Starter", "frames 1");
		Assert.False(s[0].isPlaying);
		// 0.1 s of tap and 0.14 s of this hold: still short of the 0.2 s the starter waits.
		DemoRun.Run("hold Starter", "frames 7");
		// Had the tap's 5 frames counted, the 12 frames together would pass the wait and the
		// starter would be 1.
		Assert.Equal(0f, car.starter);
	}

	/// <summary>
	/// Returns angles for particles younger than 0.3 s, in the wheel's local y-z plane. The angle
	/// is 0 straight below the wheel, 90 toward local -z and 180 above, so an absolute value over
	/// 90 means the upper half.
	/// </summary>
	static float[] NewSmokeAngles()
	{
		Transform wheel = Program.Find(Car + "/WheelRL").transform;
		List<float> angles = new List<float>();
		foreach (Particle p in DemoRun.Find<ParticleEmitter>(Car + "/WheelRL/Smoke(Clone)").particles)
		{
			Vector3 d = wheel.InverseTransformPoint(p.position);
			if (p.startEnergy - p.energy < 0.3f)
				angles.Add(Mathf.Atan2(-d.z, -d.y) * Mathf.Rad2Deg);
		}
		return angles.ToArray();
	}

	/// <summary>
	/// Brakes until forward speed drops to 0.3 m/s or less, then releases the brake so later frames
	/// start from rest.
	/// </summary>
	static void BrakeToAStop(CARXCar car)
	{
		DemoRun.Run("axis Accel 0", "axis Brake 1");
		while (Vector3.Dot(car.velocity, car.transform.forward) > 0.3f)
			DemoRun.Run("frames 1");
		DemoRun.Run("axis Brake 0");
	}

	[Fact]
	public void BurnoutArcStaysWideThroughShortPausesAndNarrowsAfterThreeSecondsWithoutSlip()
	{
		DemoRun.StartRace();
		CARXCar car = DemoRun.Find<CARXCar>(Car);
		DemoRun.Run("axis Accel 1", "frames 60");
		BrakeToAStop(car);
		// At 0.02 s a frame, the 90-frame pause is 1.8 s, under three seconds, so new smoke still
		// reaches the upper half.
		DemoRun.Run("frames 90", "axis Accel 1", "frames 15");
		Assert.Contains(NewSmokeAngles(), a => Mathf.Abs(a) > 90f);

		BrakeToAStop(car);
		// The 160-frame pause is 3.2 s, past three seconds, so all new smoke falls in the narrow
		// lower arc.
		DemoRun.Run("frames 160", "axis Accel 1", "frames 10");
		float[] angles = NewSmokeAngles();
		Assert.NotEmpty(angles);
		Assert.All(angles, a => Assert.InRange(a, -20f, 45f));
	}

	[Fact]
	public void ResizingTheTyreAgainMorphsFromTheSourceMeshNotTheLastShape()
	{
		DemoRun.StartRace();
		CARXCar car = DemoRun.Find<CARXCar>(Car);
		Mesh tyre = DemoRun.Find<MeshFilter>(Car + "/WheelRL/Tyre").sharedMesh;
		Mesh disc = DemoRun.Find<MeshFilter>(Car + "/WheelRL/Disc").sharedMesh;
		Vector3[] tyreVertices = tyre.vertices, discVertices = disc.vertices;
		CarDesc desc;
		car.GetCarDesc(out desc);
		desc.rearTyre.discDiam = 19f;
		car.SetCarDesc(desc, false);
		DemoRun.Run("frames 1");
		// The first resize must change the disc; returning to 17", the default rear size, must
		// reproduce the original vertices exactly.
		Assert.NotEqual(discVertices[16], disc.vertices[16]);
		desc.rearTyre.discDiam = 17f;
		car.SetCarDesc(desc, false);
		DemoRun.Run("frames 1");
		for (int i = 0; i < tyreVertices.Length; i++)
		{
			AssertNear(tyreVertices[i], tyre.vertices[i]);
			AssertNear(discVertices[i], disc.vertices[i]);
		}
	}

	[Fact]
	public void AWheelInTheAirDrawsNoForceLinesMakesNoSmokeAndKeepsItsTyreRound()
	{
		DemoRun.StartRace();
		CARXCar car = DemoRun.Find<CARXCar>(Car);
		DemoRun.Find<Settings>("Game").showForces = true;
		DemoRun.Run("axis Accel 1", "frames 15");
		ParticleEmitter smoke = DemoRun.Find<ParticleEmitter>(Car + "/WheelRL/Smoke(Clone)");
		Assert.True(smoke.particleCount > 0);
		car.grounded = false;
		DemoRun.Run("frames 5");
		Assert.All(Children<LineRenderer>(Car + "/WheelRL", "forceline"), line => Assert.False(line.enabled));
		// After 5 frames in the air, no particle is younger than 0.1 s, so spawning has stopped.
		Assert.DoesNotContain(smoke.particles, p => p.startEnergy - p.energy < 0.1f);
		// Example: (0.4318 + 0.2025) * -0.5 = -0.31715 m, the round tyre's bottom with no
		// flattening.
		Assert.Equal(-0.5f * (17f * 0.0254f + 2f * 0.225f * 0.45f), DemoRun.Find<MeshFilter>(Car + "/WheelRL/Tyre").sharedMesh.vertices[28].y, 4);

		car.grounded = true;
		DemoRun.Run("frames 1");
		// Landing again re-enables the force lines after one frame.
		Assert.All(Children<LineRenderer>(Car + "/WheelRL", "forceline"), line => Assert.True(line.enabled));
	}
}
