using System.Linq;
using UnityEngine;
using Xunit;

public class GameFlowTests
{
	static bool Drawn(string kind, string caption)
	{
		return GUI.lastPass.Any(c => c.kind == kind && c.caption == caption);
	}

	// Job 1: loading screen, a key, the level, the race.
	[Fact]
	public void AKeyOnTheLoadingScreenLoadsTheTrackAndStartsTheRace()
	{
		DemoRun.Start();
		DemoRun.Run("frames 1");
		Assert.True(Drawn("Texture", "LoadingScreen"));
		Assert.True(Drawn("Label", "Loading..."));
		DemoRun.Run("frames 2");
		Assert.True(Drawn("Label", "Press any key"));
		Assert.Equal(string.Empty, Application.loadedLevelName);

		DemoRun.Run("press Return", "frames 5");
		Assert.Equal("silverstone", Application.loadedLevelName);
		Assert.True(DemoRun.Find<RaceState>("Game/RaceState").enabled);
		Assert.False(Screen.showCursor);
		Assert.True(Screen.lockCursor);
		Assert.True(DemoRun.Find<HUD>("HUD").visible);
		Assert.True(DemoRun.Find<Replay>("Replay").isRecording);
		Assert.True(DemoRun.Find<CarInputControl>("Input").enabled);
	}

	// Job 3: LeftShift slows time while held; leaving the race state puts it back to normal even
	// when the menu had stored the slow scale.
	[Fact]
	public void LeftShiftSlowsTimeWhileHeldAndLeavingTheRaceRestoresIt()
	{
		DemoRun.StartRace();
		DemoRun.Run("hold LeftShift", "frames 2");
		Assert.Equal(0.3f, Time.timeScale);
		DemoRun.Run("release LeftShift", "frames 1");
		Assert.Equal(1f, Time.timeScale);

		DemoRun.Run("hold LeftShift", "frames 2", "press Escape", "frames 2", "release LeftShift", "frames 1");
		Assert.Equal(0f, Time.timeScale);
		DemoRun.Run("click Restart", "frames 1");
		Assert.Equal(1f, Time.timeScale);
	}

	// Job 4: F goes to the largest mode in full screen and back.
	[Fact]
	public void FTogglesFullScreenAtTheLargestResolution()
	{
		DemoRun.StartRace();
		DemoRun.Run("press F", "frames 2");
		Assert.True(Screen.fullScreen);
		Assert.Equal(1920, Screen.width);
		Assert.Equal(1080, Screen.height);
		DemoRun.Run("press F", "frames 2");
		Assert.False(Screen.fullScreen);
	}

	// Job 5: Escape pauses everything under the menu, Continue resumes the race as it was, Exit
	// ends the program.
	[Fact]
	public void EscapeOpensTheMenuThatPausesAndContinueResumesAndExitQuits()
	{
		DemoRun.StartRace();
		Transform car = Program.Find("Hatchback(Clone)").transform;
		Replay replay = DemoRun.Find<Replay>("Replay");
		CarInputControl input = DemoRun.Find<CarInputControl>("Input");
		DemoRun.Run("axis Accel 1", "frames 50", "axis Accel 0", "press Escape", "frames 1");
		Vector3 position = car.position;
		Vector3 velocity = car.rigidbody.velocity;

		DemoRun.Run("frames 20");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(AudioListener.pause);
		Assert.Equal(new[] { "Continue", "Restart", "Replay", "Car Setup", "Settings", "Exit" }, GUI.lastPass.Where(c => c.kind == "Button").Select(c => c.caption));
		Assert.False(input.enabled);
		Assert.False(replay.isRecording);
		Assert.Equal(position, car.position);

		DemoRun.Run("click Continue", "frames 2");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(AudioListener.pause);
		Assert.True(input.enabled && replay.isRecording);
		Assert.False(DemoRun.Find<InGameMenuUI>("Game").enabled);
		Assert.InRange(car.rigidbody.velocity.z, velocity.z - 0.5f, velocity.z + 0.5f);
		Assert.InRange(car.position.z, position.z, position.z + 1f);

		DemoRun.Run("press Escape", "frames 2", "click Exit", "frames 1");
		Assert.True(Player.quitRequested);
	}

	// Jobs 5 and 14: Restart goes back through the loading screen into a fresh level; the kept
	// root with the states and settings is the same across the load.
	[Fact]
	public void RestartReloadsAFreshLevelAndKeepsTheGameRoot()
	{
		DemoRun.StartRace();
		States states = DemoRun.Find<States>("Game");
		Settings settings = DemoRun.Find<Settings>("Game");
		GameObject oldCar = Program.Find("Hatchback(Clone)");
		DemoRun.Run("axis Accel 1", "frames 50", "axis Accel 0", "press Escape", "frames 2", "click Restart", "frames 2");
		Assert.True(DemoRun.Find<LoadingTrackState>("Game/LoadingTrackState").enabled);
		Assert.True(Drawn("Label", "Press any key"));

		DemoRun.Run("press Return", "frames 5");
		Assert.True(oldCar == null);
		Assert.InRange(Program.Find("Hatchback(Clone)").transform.position.z, -0.1f, 0.1f);
		Assert.True(DemoRun.Find<RaceState>("Game/RaceState").enabled);
		Assert.Same(states, DemoRun.Find<States>("Game"));
		Assert.Same(settings, DemoRun.Find<Settings>("Game"));
	}

	// The States rules through the real states: a pushed child pauses its parent, a state in the
	// chain resumes once those above it exit (top first), an unrelated state ends the whole chain.
	[Fact]
	public void StatesPauseResumeAndReplaceTheChain()
	{
		DemoRun.StartRace();
		RaceState race = DemoRun.Find<RaceState>("Game/RaceState");
		InGameMenuState menu = DemoRun.Find<InGameMenuState>("Game/RaceState/InGameMenuState");
		HUD hud = DemoRun.Find<HUD>("HUD");
		DemoRun.Run("press Escape", "frames 2");
		Assert.False(race.enabled);
		Assert.True(menu.enabled);
		Assert.True(Screen.showCursor && !Screen.lockCursor);
		Assert.False(hud.visible);

		DemoRun.Run("click Settings", "frames 2", "press Escape", "frames 1");
		Assert.True(race.enabled);
		Assert.False(menu.enabled || DemoRun.Find<SettingsState>("Game/RaceState/InGameMenuState/SettingsState").enabled);
		Assert.False(DemoRun.Find<SettingsUI>("Game").enabled || DemoRun.Find<InGameMenuUI>("Game").enabled);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(AudioListener.pause);
		Assert.True(hud.visible && !Screen.showCursor);

		DemoRun.Run("frames 1", "press Escape", "frames 2", "click Restart", "frames 1");
		Assert.True(DemoRun.Find<LoadingTrackState>("Game/LoadingTrackState").enabled);
		Assert.False(race.enabled || menu.enabled || DemoRun.Find<InGameMenuUI>("Game").enabled);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(AudioListener.pause);
		Assert.False(hud.visible || DemoRun.Find<CarInputControl>("Input").enabled);
		Assert.False(DemoRun.Find<Replay>("Replay").isRecording);
	}
}
