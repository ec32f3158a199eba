/*
 * Plays sessions with the leap argument, which builds the hand, fist and nose GameObjects
 * inactive. A test shows a hand by making it active and closes a fist by making its handClose
 * object active, then moves it to set where it is.
 */
using UnityEngine;
using Xunit;
using static Session;

public class LeapTests
{
	const string Hands = "active handLeft 1\nactive handRight 1\n";

	[Fact]
	public void BothFistsSetAileronAndElevatorAndTurnTheWheel()
	{
		string[] seen = Play(Gameplay + Hands + "move handLeft -5 5 30\nmove handRight 5 -10 31\nactive handCloseLeft 1\nactive handCloseRight 1\nwait 1\nlook", "leap");
		Assert.Equal(1f, Get<Data>("data").Aileron, 3);
		Assert.Equal(4f / 17, Get<Data>("data").Elevator, 3);
		Assert.Contains("rotation (0.0, 0.0, 330.", Line(seen[0], "stir"));
	}

	[Fact]
	public void TheRightFistFarRightRaisesTheThrottleTowardsItsHeight()
	{
		Play(MainPage + Hands + "move handRight 20 -4 30\nactive handCloseRight 1\nwait 2", "leap");
		Assert.True(Get<Data>("data").Trottle > 0.95f);
	}

	[Fact]
	public void TheLeftFistFarLeftTogglesTheBrakesOncePerGesture()
	{
		// One gesture closes the left fist for 0.4 seconds and opens it again; each gesture must
		// toggle the brakes once, first Off and then On, however many frames the fist stays
		// closed.
		string gesture = "active handCloseLeft 1\nwait 0.4\nactive handCloseLeft 0\nwait 0.1\nlook\n";
		string[] seen = Play(Gameplay + Hands + "move handLeft -20 0 30\n" + gesture + gesture, "leap");
		Assert.Equal("txBrakes \"Brakes Off\"", Line(seen[0], "txBrakes"));
		Assert.Equal("txBrakes \"Brakes On\"", Line(seen[1], "txBrakes"));
	}

	[Fact]
	public void BothHandsSeenHideTheFaceDetectionSign()
	{
		string[] seen = Play(MainPage + "look\n" + Hands + "wait 0.1\nlook", "leap");
		Assert.NotNull(Line(seen[0], "goDetectFace"));
		Assert.Null(Line(seen[1], "goDetectFace"));
	}

	[Fact]
	public void TheTrackedNoseMovesTheRealCamera()
	{
		string[] seen = Play(MainPage + "active noseCenter 1\nmove noseCenter 1 2 10\nwait 2\nlook", "leap");
		Assert.Equal("cameraReal at (1.0, 2.0, 40.0)", Line(seen[0], "cameraReal"));
	}
}
