using System;
using System.Collections.Generic;
using System.Linq;
using CarX;
using UnityEngine;
using Xunit;

public class DrivingTests
{
	// ---- jobs ----

	// Job 2: the keyboard axes and the buttons drive the car; the menu takes control away.
	[Fact]
	public void AxesAndButtonsDriveTheCarAndLeavingControlReleasesEveryControl()
	{
		DemoRun.StartRace();
		DemoRun.Find<Settings>().autoGearShift = false;
		CARXCar car = DemoRun.Find<CARXCar>("Hatchback(Clone)");
		DemoRun.Run("axis Accel 1", "axis Steer 1", "frames 50");
		Assert.True(car.speedKMH > 10f);
		Assert.True(car.GetSteer() < 0f);
		Assert.InRange(car.transform.eulerAngles.y, 5f, 90f);

		DemoRun.Run("press GearUp", "frames 11");
		Assert.Equal(2, car.gear);
		DemoRun.Run("press GearDown", "frames 1");
		Assert.Equal(1, car.gear);

		float speed = car.speedKMH;
		DemoRun.Run("axis Accel 0", "axis Brake 1", "hold Handbrake", "frames 10");
		Assert.True(car.speedKMH < speed - 3f);
		DemoRun.Run("axis Accel 1", "frames 1");
		Assert.True(car.accelerate > 0f && car.brake > 0f && car.handbrake > 0f && car.GetSteer() != 0f);

		DemoRun.Run("press Escape", "frames 1");
		Assert.Equal(new float[] { 0f, 0f, 0f, 0f }, new float[] { car.accelerate, car.brake, car.handbrake, car.GetSteer() });
	}

	// Job 9: N swaps the car, hands it to input, HUD, car UI and cameras, reapplies the settings.
	[Fact]
	public void NSpawnsTheNextCarForEveryoneAndShowsItsProfileForTwoSeconds()
	{
		DemoRun.StartRace();
		DemoRun.Find<Settings>().driftMode = true;
		GUIText profile = DemoRun.Find<GUIText>("CarProfile");
		DemoRun.Run("frames 100", "press N", "frames 3");
		Assert.Throws<ArgumentException>(() => Program.Find("Hatchback(Clone)"));
		CARXCar pickup = DemoRun.Find<CARXCar>("Pickup(Clone)");
		Assert.Equal(new Vector3(0f, 0.5f, 0f), pickup.transform.position);
		Assert.Same(pickup, DemoRun.Find<HUD>("HUD").car);
		Assert.Same(pickup, DemoRun.Find<CarUI>("Game").car);
		Assert.All(Program.Find("Main Camera").GetComponents<CarCamera>(), c => Assert.Same(pickup, c.target));
		Assert.True(pickup.driftMode);
		Assert.True(profile.enabled);
		Assert.Equal("Car profile: Pickup with trailer", profile.text);

		DemoRun.Run("axis Accel 1", "press N", "frames 40");
		Assert.True(pickup);
		Assert.True(pickup.speedKMH > 5f);
		DemoRun.Run("frames 70");
		Assert.False(profile.enabled);

		DemoRun.Run("press N", "frames 3");
		Assert.Equal("Hatchback 1.6", DemoRun.Find<RaceCar>("Hatchback(Clone)").modelName);
	}

	// Job 10: V enables the next controller and only it, wrapping after the last one; the replay
	// camera (the fifth) stays off.
	[Fact]
	public void VEnablesOnlyTheNextCameraControllerAndWraps()
	{
		DemoRun.StartRace();
		CarCamera[] controllers = Program.Find("Main Camera").GetComponents<CarCamera>();
		for (int presses = 0; presses <= 4; presses++)
		{
			if (presses > 0)
				DemoRun.Run("press V", "frames 2");
			Assert.Equal(Enumerable.Range(0, 5).Select(i => i == presses % 4), controllers.Select(c => c.enabled));
		}
	}

	// Job 26: while enabled, each controller places the camera by the moving car in its own way.
	[Fact]
	public void EachCameraControllerPlacesTheCameraByTheMovingCar()
	{
		DemoRun.StartRace();
		Transform car = Program.Find("Hatchback(Clone)").transform;
		Transform camera = Program.Find("Main Camera").transform;
		DemoRun.Run("axis Accel 1", "axis Steer 0.3", "frames 40");
		List<Vector3> offsets = new List<Vector3>();
		for (int i = 0; i < 4; i++)
		{
			Vector3 offset = car.InverseTransformPoint(camera.position);
			Vector3 look = car.InverseTransformDirection(camera.forward);
			Vector3 position = camera.position;
			Vector3 carPosition = car.position;
			DemoRun.Run("frames 10");
			Assert.True(Vector3.Distance(car.position, carPosition) > 0.5f);
			if (i == 2)
			{
				// The static camera stays where it is and turns to the car.
				Assert.Equal(position, camera.position);
				Assert.True(Vector3.Distance(camera.forward, (car.position - camera.position).normalized) < 0.001f);
			}
			else
			{
				Assert.True(Vector3.Distance(offset, car.InverseTransformPoint(camera.position)) < 0.001f);
				Assert.True(Vector3.Distance(look, car.InverseTransformDirection(camera.forward)) < 0.001f);
			}
			offsets.Add(offset);
			DemoRun.Run("press V", "frames 2");
		}
		Assert.Equal(4, offsets.Distinct().Count());
	}

	// Job 11: the needles follow rpm (0..8000) and km/h (0..260) over -120..120 degrees, the gear
	// text the gear; the HUD hides under the menu.
	[Fact]
	public void HudNeedlesAndGearFollowTheCarAndHideUnderTheMenu()
	{
		DemoRun.StartRace();
		CARXCar car = DemoRun.Find<CARXCar>("Hatchback(Clone)");
		GUIText gear = DemoRun.Find<GUIText>("HUD/Gear");
		Assert.Equal("N", gear.text);
		DemoRun.Run("axis Accel 1", "frames 40");
		Assert.Equal(1, car.gear);
		Assert.Equal("1", gear.text);
		Assert.Equal(-120f + 240f * car.rpm / 8000f, DemoRun.Find<GUIRotatableItem>("HUD/TachometerArrow").rotation, 3);
		Assert.Equal(-120f + 240f * car.speedKMH / 260f, DemoRun.Find<GUIRotatableItem>("HUD/SpeedometerArrow").rotation, 3);
		Assert.Contains(GUI.lastPass, c => c.caption == "SpeedometerArrow");

		DemoRun.Run("press Escape", "frames 1");
		Assert.False(DemoRun.Find<HUD>("HUD").visible);
		Assert.False(gear.enabled);
		Assert.DoesNotContain(GUI.lastPass, c => c.caption.StartsWith("Tachometer") || c.caption.StartsWith("Speedometer"));
	}

	// Job 12: the speedo needle turns 260 degrees per 200 km/h, the steering wheel -450 per steer.
	[Fact]
	public void CockpitSpeedoNeedleAndSteeringWheelFollowTheCar()
	{
		DemoRun.StartRace();
		CARXCar car = DemoRun.Find<CARXCar>("Hatchback(Clone)");
		DemoRun.Run("axis Accel 1", "axis Steer 0.4", "frames 40");
		Assert.True(car.speedKMH > 5f);
		Assert.Equal(260f * car.speedKMH / 200f, Program.Find("Hatchback(Clone)/Cockpit/SpeedoArrow").transform.localEulerAngles.z, 2);
		Assert.True(car.GetSteer() < 0f);
		Assert.Equal(-car.GetSteer() * 450f, Program.Find("Hatchback(Clone)/Cockpit/SteeringWheel").transform.localEulerAngles.z, 2);
	}

	// ---- rules ----

	// Mouse: "Mouse X" adds up (0.05 a frame for 4 at sensitivity 0.25), held within -1..1, then
	// linearized; joystick: steer linearized, pedals mapped from -1..1 to 0..1. M/J/K switch the
	// mode at a standstill, and the keyboard Steer axis is ignored meanwhile.
	[Fact]
	public void MouseAndJoystickSteerThroughTheirOwnPaths()
	{
		DemoRun.StartRace();
		Settings settings = DemoRun.Find<Settings>();
		settings.mouseLinearity = 0f;
		settings.joyLinearity = 0.5f;
		CarInputControl input = DemoRun.Find<CarInputControl>("Input");
		CARXCar car = DemoRun.Find<CARXCar>("Hatchback(Clone)");

		DemoRun.Run("axis Steer 1", "press M", "frames 1", "axis Mouse X 4", "frames 10");
		Assert.Equal(CarInputControl.ControlType.Mouse, input.controlType);
		Assert.Equal(-0.25f, car.GetSteer(), 4);
		DemoRun.Run("axis Mouse X 0", "frames 5");
		Assert.Equal(-0.25f, car.GetSteer(), 4);
		DemoRun.Run("axis Mouse X 40", "frames 3", "axis Mouse X -4", "frames 1");
		Assert.Equal(-0.9025f, car.GetSteer(), 4);

		DemoRun.Run("press J", "frames 1", "axis jSteer -0.5", "axis jAccel -0.6", "axis jBrake 0.2", "frames 1");
		Assert.Equal(CarInputControl.ControlType.Joystick, input.controlType);
		Assert.Equal(0.375f, car.GetSteer(), 4);
		Assert.Equal(0.8f, car.accelerate, 4);
		Assert.Equal(0.4f, car.brake, 4);

		DemoRun.Run("press K", "frames 1");
		Assert.Equal(CarInputControl.ControlType.Keyboard, input.controlType);
	}

	// Near a standstill both pedals forward wins; brake alone takes reverse (HUD "R") and swaps
	// the pedals; rolling, the gear stays; stopped again, accel takes first.
	[Fact]
	public void AutoReverseTakesReverseAtAStandstillAndSwapsThePedals()
	{
		DemoRun.StartRace();
		CARXCar car = DemoRun.Find<CARXCar>("Hatchback(Clone)");
		DemoRun.Run("axis Accel 1", "axis Brake 1", "frames 1");
		Assert.Equal(1, car.gear);
		Assert.Equal(1f, car.brake);

		DemoRun.Run("axis Accel 0", "frames 1");
		Assert.Equal(-1, car.gear);
		Assert.Equal(new float[] { 1f, 0f }, new float[] { car.accelerate, car.brake });
		Assert.Equal("R", DemoRun.Find<GUIText>("HUD/Gear").text);

		DemoRun.Run("frames 30", "axis Brake 0", "axis Accel 1", "frames 1");
		Assert.True(Vector3.Dot(car.velocity, car.transform.forward) < -1f);
		Assert.Equal(-1, car.gear);
		Assert.Equal(new float[] { 0f, 1f }, new float[] { car.accelerate, car.brake });

		DemoRun.Run("frames 40");
		Assert.Equal(1, car.gear);
		Assert.True(Vector3.Dot(car.velocity, car.transform.forward) > 0f);
	}

	// During a shift the throttle is halved; the clutch follows its axis, C held presses it fully.
	[Fact]
	public void ThrottleIsHalvedWhileShiftingAndTheClutchFollowsItsAxisOrC()
	{
		DemoRun.StartRace();
		CARXCar car = DemoRun.Find<CARXCar>("Hatchback(Clone)");
		DemoRun.Run("axis Accel 1", "frames 30");
		Assert.False(car.isShifting);
		Assert.Equal(1f, car.accelerate);
		DemoRun.Run("press GearUp", "frames 2");
		Assert.True(car.isShifting);
		Assert.Equal(0.5f, car.accelerate);

		DemoRun.Run("axis Clutch 0.5", "frames 2");
		Assert.Equal(0.5f, car.clutch);
		DemoRun.Run("hold C", "frames 1");
		Assert.Equal(1f, car.clutch);
		DemoRun.Run("release C", "frames 1");
		Assert.Equal(0.5f, car.clutch);
	}
}
