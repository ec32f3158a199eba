/*
 * Plays whole sessions of the game through Session.Play and checks the looks they return: the
 * menus, the HUD as the controls change, takeoff, checkpoints, the mission's three endings and the
 * way back to the main page. Each Play restarts the player, so a test sees only its own run.
 * Expected strings are exact look lines, picked out by their first word. A wait of n seconds runs
 * n / 0.02 frames.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Session;

public class JobTests
{
	[Fact]
	public void MainPageTurnsItsPropellersAndSpeaksAndEscapeQuits()
	{
		// The two looks, half a second apart, must differ on baling2 for the propeller to count as
		// turning. Escape is a key-up for the next frame only, and the last wait stops early once
		// the engine quits.
		string[] seen = Play(MainPage + "look\nwait 0.5\nlook\nkey Escape\nwait 1");
		Assert.NotNull(Line(seen[0], "goMainpage"));
		Assert.NotEqual(Line(seen[0], "baling2"), Line(seen[1], "baling2"));
		Assert.Contains("SpeechOpening", Line(seen[0], "playing:"));
		Assert.True(Engine.quit);
	}

	[Theory]
	[InlineData("btnCredit", "goCredit", "playing: Cring")]
	[InlineData("btnPlay", "goMission", "playing: SpeechMission, Cring")]
	public void CreditAndMissionShowAndBackOrEscapeBringTheMainPage(string button, string panel, string playing)
	{
		// Each button is opened twice, once left by btnBack and once by Escape, so seen holds the
		// opened panel and then two views that must be the main page again.
		string open = "click " + button + "\nwait 1\n";
		string[] seen = Play(MainPage + open + "look\nclick btnBack\nwait 1\nlook\n" + open + "key Escape\nwait 1\nlook");
		Assert.NotNull(Line(seen[0], panel));
		Assert.Null(Line(seen[0], "goMainpage"));
		Assert.Equal(playing, Line(seen[0], "playing:"));
		foreach (string back in new[] { seen[1], seen[2] })
		{
			Assert.NotNull(Line(back, "goMainpage"));
			Assert.Null(Line(back, panel));
		}
	}

	[Fact]
	public void GameplayShowsTheHudAndCountsTheClockOnceAtcHasSpoken()
	{
		string[] seen = Play(MainPage + "click btnPlay\nwait 1\nclick btnToGameplay\nwait 1\nlook\nwait 5\nlook");
		Assert.NotNull(Line(seen[0], "goGameplay"));
		Assert.NotNull(Line(seen[0], "camFollow"));
		Assert.Null(Line(seen[0], "camRotation"));
		Assert.Contains("acTakeoff", Line(seen[0], "playing:"));
		// The player fills every clip with a length of 3 seconds, so five seconds into gameplay
		// the clock reads only 00:02: the seconds while ATC speaks are not counted.
		Assert.Equal("txTimer \"Time Now   : 00:00\"", Line(seen[0], "txTimer"));
		Assert.Equal("txTimer \"Time Now   : 00:02\"", Line(seen[1], "txTimer"));
		Assert.Equal("txTimeTarget \"Time Target: 05:00\"", Line(seen[1], "txTimeTarget"));
	}

	[Fact]
	public void AxesTiltSlidersAndBrakesSetTheControlsAndTheHud()
	{
		string[] seen = Play(Gameplay + "wait 1\nlook\nwait 0.25\nlook\nwait 0.25\nlook\nwait 0.25\nlook\naxis Vertical 1\naxis Horizontal 1\n"
			+ "slide sldThrottle 0.7\nslide sldRudder -0.5\nclick btnBrakes\nwait 1\nlook");
		// Looks 0 to 3 are a quarter second apart; joined, they must hold both the red and the
		// magenta of the blinking brakes indicator, whichever comes first.
		string blinking = string.Join("\n", seen[0..4]);
		Assert.Contains("brakes RGBA(1.00, 0.00, 0.00, 1.00)", blinking);
		Assert.Contains("brakes RGBA(1.00, 0.00, 1.00, 1.00)", blinking);
		Assert.Equal("txBrakes \"Brakes On\"", Line(seen[3], "txBrakes"));
		Data data = Get<Data>("data");
		Assert.Equal((1f, 1f, 0.7f, -0.5f), (data.Elevator, data.Aileron, data.Trottle, data.Rudder));
		// Only the whole degrees of the wheel's rotation are matched, so its decimals do not
		// matter.
		Assert.Contains("rotation (0.0, 0.0, 330.", Line(seen[4], "stir"));
		Assert.True(Get<Image>("stir").transform.localScale.x < 0.65f);
		// Line matches the first word exactly, so brakes finds the indicator and not btnBrakes or
		// cautionBrakes.
		Assert.Equal("brakes RGBA(0.00, 1.00, 0.00, 1.00)", Line(seen[4], "brakes"));
		Assert.Equal("txBrakes \"Brakes Off\"", Line(seen[4], "txBrakes"));

		// A second session on the smartphone input, where the tilt, not the axes, sets the
		// controls.
		seen = Play(Gameplay + "tilt 0.25 0 -0.5\nwait 1\nlook", "INPUT_SMARTPHONE");
		Assert.Equal(0.6f, Get<Data>("data").Elevator, 3);
		Assert.Equal(0.5f, Get<Data>("data").Aileron, 3);
		Assert.Contains("rotation (0.0, 0.0, 345.", Line(seen[0], "stir"));
	}

	[Fact]
	public void FullThrottleWaitsOnTheBrakesThenThePlaneRollsLiftsOffAndTheHudFollows()
	{
		string[] seen = Play(Gameplay + "slide sldThrottle 1\nwait 3\nlook\nclick btnBrakes\nwait 5\naxis Vertical -1\nwait 0.5\naxis Vertical 0\nwait 5\n"
			+ "axis Horizontal 0.5\nslide sldRudder 1\nwait 1\nlook");
		// Gameplay starts with the brakes on, so three seconds at full throttle leave the plane
		// where Build placed it; btnBrakes then releases them.
		Assert.Equal("plane at (0.0, 1.5, 0.0)", Line(seen[0], "plane"));
		Assert.Equal("txAltimeter \" 0000\"", Line(seen[0], "txAltimeter"));
		Assert.Equal("speed rotation (0.0, 0.0, 332.0)", Line(seen[0], "speed"));
		Assert.Equal("Airplane have Takeoff", AeroplaneController.status);
		Assert.Equal("txAltimeter \" 0028\"", Line(seen[1], "txAltimeter"));
		Assert.Equal("altimeter rotation (0.0, 0.0, 350.0)", Line(seen[1], "altimeter"));
		Assert.Equal("speed rotation (0.0, 0.0, 207.0)", Line(seen[1], "speed"));
		Assert.Equal("pitch at (0.0, -42.8, 0.0)", Line(seen[1], "pitch"));
		Assert.Equal("roll rotation (0.0, 0.0, 20.5)", Line(seen[1], "roll"));
		Assert.Equal("compass rotation (0.0, 0.0, 12.6)", Line(seen[1], "compass"));
	}

	[Fact]
	public void FlyingThroughACheckpointScoresHidesItAndTurnsTheNextOrange()
	{
		// Thirteen seconds after Takeoff, the first checkpoint has been flown through; a hidden
		// checkpoint is inactive, so Line returns null for it.
		string[] seen = Play(Takeoff + "wait 13\nlook");
		Assert.Equal("txPoint \"Point: 250\"", Line(seen[0], "txPoint"));
		Assert.Contains("effect", Line(seen[0], "playing:"));
		Assert.Null(Line(seen[0], "point0"));
		Assert.Equal("point1 texture orange at (0.0, 115.0, 1100.0)", Line(seen[0], "point1"));
		Assert.Equal("point2 at (0.0, 170.0, 1600.0)", Line(seen[0], "point2"));
	}

	[Fact]
	public void ThroughTheLastCheckpointTheMissionIsAccomplishedWithATimeBonus()
	{
		string[] seen = Play(Takeoff + "wait 45\nlook");
		string clock = Line(seen[0], "txTimer");
		// txTimer's line ends in MM:SS and a closing quote, so six characters from the end start
		// the minutes and three from the end start the seconds. The bonus is ten per second left
		// of the five-minute target: a clock of 00:40 gives (300 - 40) * 10 = 2600 and a total of
		// 3600.
		int bonus = (300 - int.Parse(clock.Substring(clock.Length - 6, 2)) * 60 - int.Parse(clock.Substring(clock.Length - 3, 2))) * 10;
		Assert.Equal("txTitleResult \"Congratulations\"", Line(seen[0], "txTitleResult"));
		Assert.Equal("txMission \"Mission Accomplished\"", Line(seen[0], "txMission"));
		Assert.Equal("txScore \"1000\"", Line(seen[0], "txScore"));
		Assert.Equal("txBonusTime \"" + bonus + "\"", Line(seen[0], "txBonusTime"));
		Assert.Equal("txTotalScore \"" + (1000 + bonus) + "\"", Line(seen[0], "txTotalScore"));
	}

	[Fact]
	public void PastTheTimeTargetTheMissionFails()
	{
		// At 300 seconds no result shows yet; ten seconds later the mission has failed.
		string[] seen = Play(Gameplay + "wait 300\nlook\nwait 10\nlook");
		Assert.Null(Line(seen[0], "goResult"));
		Assert.Equal("txTitleResult \"Sorry, Time Out.\"", Line(seen[1], "txTitleResult"));
		Assert.Equal("txMission \"Mission Fails\"", Line(seen[1], "txMission"));
	}

	[Fact]
	public void ADiveIntoTheGroundLosesStopsTheClockAndTheFollowCamera()
	{
		string[] seen = Play(Takeoff + "wait 7\naxis Vertical 1\nwait 8\nlook");
		// The clock is read right after the crash, and three more seconds run; an unchanged timer
		// means the crash stopped it.
		int stopped = AeroplaneController.timer;
		Player.Do("wait 3");
		Assert.Equal("txTitleResult \"Sorry, You Lost..\"", Line(seen[0], "txTitleResult"));
		Assert.Equal(stopped, AeroplaneController.timer);
		Assert.False(Get<AutoCam>("camFollow").enabled);
		Assert.False(Get<ProtectCameraFromWallClip>("camFollow").enabled);
	}

	[Fact]
	public void EscapeInGameplayOrCloseOnTheResultReloadsTheMainPageWithNoPoints()
	{
		// Five looks: after a checkpoint, after Escape, back in gameplay with the points reset,
		// after a dive ends the mission, and after btnClose.
		string[] seen = Play(Takeoff + "wait 13\nlook\nkey Escape\nwait 1\nlook\nclick btnPlay\nwait 1\nclick btnToGameplay\nwait 1\nlook\n"
			+ "click btnBrakes\nslide sldThrottle 1\naxis Vertical 1\nwait 12\nlook\nclick btnClose\nwait 1\nlook");
		Assert.Equal("txPoint \"Point: 250\"", Line(seen[0], "txPoint"));
		Assert.NotNull(Line(seen[1], "goMainpage"));
		Assert.Null(Line(seen[1], "goGameplay"));
		Assert.Equal("txPoint \"Point: 0\"", Line(seen[2], "txPoint"));
		Assert.NotNull(Line(seen[3], "goResult"));
		Assert.NotNull(Line(seen[4], "goMainpage"));
		Assert.Null(Line(seen[4], "goResult"));
	}

	[Fact]
	public void ThePlaneWaitsForAtcSteersOnlyWithSpeedAndSinksWhenSlowInTheAir()
	{
		// Three sessions: brakes and throttle set before ATC has finished leave the plane still,
		// the axes alone do not move it, and cutting the throttle after a climb must lose over ten
		// units of Altitude in eight seconds.
		string[] seen = Play(MainPage + "click btnPlay\nwait 1\nclick btnToGameplay\nclick btnBrakes\nslide sldThrottle 1\nwait 2\nlook");
		Assert.Equal("plane at (0.0, 1.5, 0.0)", Line(seen[0], "plane"));
		seen = Play(Gameplay + "axis Vertical 1\naxis Horizontal 1\nwait 2\nlook");
		Assert.Equal("plane at (0.0, 1.5, 0.0)", Line(seen[0], "plane"));
		Play(Takeoff + "wait 5");
		float climbed = Get<AeroplaneController>("plane").Altitude;
		Player.Do("slide sldThrottle 0");
		Player.Do("wait 8");
		Assert.True(Get<AeroplaneController>("plane").Altitude < climbed - 10);
	}

	[Fact]
	public void TheTutorialShowsOverTheHudThenGoesOnToGameplayOrEscapesToTheMenu()
	{
		string tutorial = MainPage + "click btnPlay\nwait 1\nclick btnToTutorial\nwait 1\nlook\n";
		// The tutorial string ends with its own look, so seen[0] is the tutorial and seen[1] is
		// what follows it.
		string[] seen = Play(tutorial + "click btnToGameplay\nwait 1\nlook\n");
		Assert.NotNull(Line(seen[0], "goTutorial"));
		Assert.NotNull(Line(seen[0], "goGameplay"));
		Assert.Null(Line(seen[0], "goMission"));
		Assert.Null(Line(seen[1], "goTutorial"));
		Assert.Contains("acTakeoff", Line(seen[1], "playing:"));
		seen = Play(tutorial + "key Escape\nwait 1\nlook");
		Assert.NotNull(Line(seen[1], "goMainpage"));
		Assert.Null(Line(seen[1], "goTutorial"));
	}
}
