/*
 * Tests drive the game through Program.Begin and Program.Step, each starting afresh and checking
 * the state line after the last input. A test that goes on with Program.Step after Run keeps the
 * same game, so a second check sees the effects of the first.
 */
using System.Linq;
using Xunit;

// One class, so the tests run one at a time: the engine's state is static.
public class GameTests
{
    // Starts the game afresh, runs a frame a line and returns the last state line.
    static string Run(params string[] lines)
    {
        Program.Begin();
        // ToList runs every line's frame in order before Last takes the final state.
        return lines.Select(Program.Step).ToList().Last();
    }

    [Fact]
    public void CylinderTurnsOneDegreeASecond()
    {
        // Sixty frames of a sixtieth of a second at time scale 1 add up to one second.
        Assert.Equal("Start Menu | time 1.00 | cylinder 1.00 | meme hidden", Run(Enumerable.Repeat("", 60).ToArray()));
    }

    [Fact]
    public void PlayLoadsTheMap()
    {
        Assert.StartsWith("Map | time 1.00 | ship (0.00, 0.00) 0.00", Run("press play"));
    }

    [Fact]
    public void QuitEndsTheGame()
    {
        Assert.Equal("quit", Run("press quit"));
    }

    [Fact]
    public void MemeButtonShowsThenHidesTheMeme()
    {
        Assert.EndsWith("meme shown", Run("press meme"));
        // Step without Run goes on in the same game, so the second press toggles the meme back.
        Assert.EndsWith("meme hidden", Program.Step("press meme"));
    }

    [Fact]
    public void ClickMovesTheShipOnlyWhileTimeRuns()
    {
        Assert.Contains("ship (4.07, 0.00)", Run("press play", "click 1440 540"));
        // Escape sets the time scale to 0 before the click, so the ship stays at the origin.
        Assert.Contains("ship (0.00, 0.00)", Run("press play", "escape", "click 1440 540"));
    }

    [Fact]
    public void ShipTurnsOneDegreeASecond()
    {
        Assert.Contains("ship (0.00, 0.00) 1.00", Run(Enumerable.Repeat("", 60).Prepend("press play").ToArray()));
    }

    [Fact]
    public void WheelZoomsTowardTheCursorWithinLimits()
    {
        Assert.Contains("camera (0.18, 0.00) size 2.00", Run("press play", "scroll 0.5 1440 540"));
        // Continues the zoomed game from the first Run.
        Assert.Contains("size 0.01", Program.Step("scroll 1 960 540"));
        Assert.Contains("camera (0.06, 0.05) size 5.00", Run("press play", "scroll -1 1920 1080"));
    }

    [Fact]
    public void BorderDestroysTheShip()
    {
        Assert.Contains("ship destroyed", Run("press play", "click 1920 540"));
    }

    [Fact]
    public void EscapePausesWithThePanelAndResumes()
    {
        Assert.Matches("time 0.00 .* panel shown", Run("press play", "escape"));
        Assert.Matches("time 1.00 .* panel hidden", Program.Step("escape"));
    }

    [Fact]
    public void MainMenuButtonLeavesOnlyWhilePaused()
    {
        Assert.StartsWith("Map", Run("press play", "press menu"));
        Assert.Contains("menu shown", Program.Step("escape"));
        // The start menu was just rebuilt, so the cylinder has had only that one frame at its new
        // scene's start, reading 0.00.
        Assert.Equal("Start Menu | time 1.00 | cylinder 0.00 | meme hidden", Program.Step("press menu"));
    }
}
