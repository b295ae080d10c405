using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class SetupSettingsTests
{
	static string[] Captions(string kind)
	{
		return GUI.lastPass.Where(c => c.kind == kind).Select(c => c.caption).ToArray();
	}

	static bool AllEnabled<T>(bool enabled) where T : Behaviour
	{
		Object[] found = Object.FindObjectsOfType(typeof(T));
		return found.Length == 4 && found.All(b => ((T)b).enabled == enabled);
	}

	// Job 7: the setup panels replace the logo and edit the car through its description while it
	// can be driven; Escape returns to the race with the logo.
	[Fact]
	public void CarSetupPanelsEditTheCarWhileItDrives()
	{
		DemoRun.StartRace();
		CARXCar car = DemoRun.Find<CARXCar>("Hatchback(Clone)");
		LogoCarX logo = DemoRun.Find<LogoCarX>("Game");
		DemoRun.Run("press Escape", "frames 2", "click Car Setup", "frames 2");
		Assert.False(logo.enabled || DemoRun.Find<InGameMenuUI>("Game").enabled);
		Assert.Equal(new[] { "Suspension", "Transmission", "Engine", "Wheels", "Brakes", "Body" }, Captions("Grid"));
		Assert.Contains(GUI.lastPass, c => c.kind == "Slider" && c.caption == "Spring Way (cm)" && c.value == "20");

		DemoRun.Run("click Engine", "frames 1", "click Turbo Charged", "frames 1", "click Body", "frames 1", "slide Mass (Kg) 2000", "frames 1");
		DemoRun.Run("click Wheels", "frames 1", "slide Tyre Width (mm) 5", "frames 1");
		Assert.True(car.engineTurboCharged);
		Assert.Equal(2000f, car.rigidbody.mass);
		Assert.Equal(205f, car.frontTyreWidth);
		Assert.Equal(225f, car.rearTyreWidth);

		// Untouched panels send nothing: a mass set elsewhere stays, and the car drives on.
		car.rigidbody.mass = 1500f;
		DemoRun.Run("axis Accel 1", "frames 50");
		Assert.Equal(1500f, car.rigidbody.mass);
		Assert.True(car.speedKMH > 10f && car.gear >= 1);

		DemoRun.Run("axis Accel 0", "press Escape", "frames 2");
		Assert.True(logo.enabled && DemoRun.Find<RaceState>("Game/RaceState").enabled);
		Assert.False(DemoRun.Find<CarUI>("Game").enabled);
	}

	// After a car change the setup panels show and edit the new car.
	[Fact]
	public void CarSetupEditsTheCarThatReplacedTheFirst()
	{
		DemoRun.StartRace();
		DemoRun.Run("frames 100", "press N", "frames 5", "press Escape", "frames 2", "click Car Setup", "frames 2", "click Body", "frames 1", "slide Mass (Kg) 3000", "frames 1");
		Assert.Equal(6, Captions("Grid").Length);
		Assert.Equal(3000f, Program.Find("Pickup(Clone)").rigidbody.mass);
	}

	// Job 8: the settings page keeps time paused, applies each change at once, stores the values
	// when the program ends, and the next run starts with them; with nothing stored the defaults
	// hold.
	[Fact]
	public void SettingsApplyAtOnceAndCarryToTheNextRun()
	{
		string prefs = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid() + ".prefs");
		DemoRun.Start(prefs);
		DemoRun.Run("frames 2", "press Return", "frames 5");
		CarInputControl input = DemoRun.Find<CarInputControl>("Input");
		Assert.True(DemoRun.Find<HUD>("HUD").enabled && AllEnabled<CARXWheelForces>(false) && AllEnabled<CARXWheelDeform>(true));
		Assert.True(input.autoReverse && input.controlType == CarInputControl.ControlType.Keyboard);

		DemoRun.Run("press Escape", "frames 2", "click Settings", "frames 2");
		Assert.Equal(0f, Time.timeScale);
		Assert.False(DemoRun.Find<InGameMenuUI>("Game").enabled);
		Assert.Equal(new[] { "HUD", "Show Forces", "Automatic reverse", "Automatic gear shift", "Automatic clutch", "Tyre deformation", "Fast drift steering mode" }, Captions("Toggle"));
		Assert.Equal(new[] { "<", ">" }, Captions("Button"));
		Assert.Contains("Keyboard", Captions("Box"));

		DemoRun.Run("click HUD", "frames 1", "click Show Forces", "frames 1", "click Automatic reverse", "frames 1", "click Tyre deformation", "frames 1", "click >", "frames 1");
		Assert.False(DemoRun.Find<HUD>("HUD").enabled || input.autoReverse);
		Assert.True(AllEnabled<CARXWheelForces>(true) && AllEnabled<CARXWheelDeform>(false));
		Assert.Equal(CarInputControl.ControlType.Mouse, input.controlType);

		Player.Shutdown();
		DemoRun.Start(prefs);
		DemoRun.Run("frames 2", "press Return", "frames 5");
		input = DemoRun.Find<CarInputControl>("Input");
		Assert.False(DemoRun.Find<HUD>("HUD").enabled || input.autoReverse);
		Assert.True(AllEnabled<CARXWheelForces>(true) && AllEnabled<CARXWheelDeform>(false));
		Assert.Equal(CarInputControl.ControlType.Mouse, input.controlType);
	}

	// A settings page that found no Settings stays closed when the settings state opens.
	[Fact]
	public void SettingsPageWithoutSettingsStaysClosed()
	{
		DemoRun.StartRace();
		Object.DestroyImmediate(DemoRun.Find<Settings>());
		Object.DestroyImmediate(DemoRun.Find<SettingsUI>());
		SettingsUI page = new GameObject("Page").AddComponent<SettingsUI>();
		DemoRun.Run("press Escape", "frames 2", "click Settings", "frames 2");
		Assert.True(DemoRun.Find<SettingsState>("Game/RaceState/InGameMenuState/SettingsState").enabled);
		Assert.False(page.enabled);
	}

	// The control type steps without wrapping, each type shows its own panel, and the panel's
	// sliders reach the input.
	[Fact]
	public void ControlTypeStopsAtBothEndsAndShowsItsPanel()
	{
		DemoRun.StartRace();
		CarInputControl input = DemoRun.Find<CarInputControl>("Input");
		DemoRun.Run("press Escape", "frames 2", "click Settings", "frames 2", "click <", "frames 1");
		Assert.Equal(CarInputControl.ControlType.Keyboard, input.controlType);

		DemoRun.Run("click >", "frames 1", "slide Sensitivity 0.6", "frames 1");
		Assert.Equal(new[] { "Sensitivity", "Linearity" }, Captions("Slider"));
		Assert.Equal(0.6f, input.mouseSensitivity);

		DemoRun.Run("click >", "frames 1", "click >", "frames 1", "slide Linearity 0.4", "frames 1");
		Assert.Equal(CarInputControl.ControlType.Joystick, input.controlType);
		Assert.Equal(new[] { "Linearity" }, Captions("Slider"));
		Assert.Equal(0.4f, input.joyLinearity);
		Assert.DoesNotContain("Fast drift steering mode", Captions("Toggle"));
	}
}
