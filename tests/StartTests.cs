/*
 * Checks that level 0's splash fades the logo in by a third each second and hands over to level 1
 * within 3.5 seconds, and that the main page's camera turns while its child keeps its tilt.
 */
using Xunit;
using static Session;

public class StartTests
{
	[Fact]
	public void SplashFadesTheLogoInThenShowsTheMainPage()
	{
		string[] seen = Play("wait 1\nlook\nwait 1\nlook\nwait 1.5\nlook");
		Assert.Equal("imLogo RGBA(1.00, 1.00, 1.00, 0.33)", Line(seen[0], "imLogo"));
		Assert.Equal("imLogo RGBA(1.00, 1.00, 1.00, 0.67)", Line(seen[1], "imLogo"));
		Assert.Contains("level 1", seen[2]);
		Assert.NotNull(Line(seen[2], "goMainpage"));
	}

	[Fact]
	public void RotationResistanceHoldsItsTiltWhileTheCameraTurns()
	{
		string[] seen = Play(MainPage + "look\nwait 1\nlook");
		Assert.NotEqual(Line(seen[0], "camRotation"), Line(seen[1], "camRotation"));
		// rotationResistance shows the same tilt in both looks while its parent camRotation turns.
		Assert.Equal("rotationResistance rotation (20.5, 0.0, 0.0)", Line(seen[0], "rotationResistance"));
		Assert.Equal("rotationResistance rotation (20.5, 0.0, 0.0)", Line(seen[1], "rotationResistance"));
	}
}
