/*
 * Runs the program's entry point with scripted standard input and checks its printed lines, with
 * one test per behaviour. Play first resets the static scene and cursor state, because the program
 * adds to them on every run.
 */
using UnityEngine;
using Xunit;

public class JobTests
{
    // Plays the input lines (split at '|'); each part of expected must stand in the matching printed line.
    static void Play(string args, string input, string expected)
    {
        Engine.scene.Clear();
        Cursor.lockState = CursorLockMode.None;
        var output = new StringWriter();
        // "|" separates the input lines, and the trailing newline ends the last line so that it is
        // read too.
        Console.SetIn(new StringReader(input.Replace('|', '\n') + "\n"));
        Console.SetOut(output);
        typeof(Engine).Assembly.EntryPoint.Invoke(null, [args.Split(' ', StringSplitOptions.RemoveEmptyEntries)]);
        var lines = output.ToString().Split('\n');
        // The first printed line must match exactly. The expected parts, split at "|", are then
        // checked in order against the lines after it. An empty part accepts any line, and lines
        // beyond the last part go unchecked.
        Assert.Equal("No individual found", lines[0]);
        foreach (var (part, line) in expected.Split('|').Zip(lines.Skip(1)))
            Assert.Contains(part, line);
    }

    [Fact]
    public void CamControlLooksWithClampedPitch() => Play("", "Mouse X=9|2*Mouse Y=10|Mouse Y=-30",
        "looks (1.00, 0.00, 0.00) enemy 10 head Enemy projectiles 0 cursor Locked|looks (0.42, 0.91, |looks (0.17, -0.98, ");

    [Fact]
    public void CameraTurnsThePlayerAndClampsThePitch() => Play("Camera", "Mouse X=45|50*Vertical=1|2*Mouse Y=50|Mouse Y=-100",
        "cursor Locked|player (4.93, 1.00, 0.00) looks (1.00, 0.00, 0.00)||looks (0.00, -1.00, 0.00)");

    [Fact]
    public void WalkingFollowsTheCameraAndTheCameraFollowsThePlayer() => Play("", "50*Vertical=1|50*Horizontal=1|Fire1|50*",
        "player (0.00, 1.00, 4.93)|player (4.93, 1.00, 5.99)||enemy 10");

    [Fact]
    public void JumpingRisesAndLandsOnTheGround() => Play("", "3*Space|20*|100*|Space",
        "|player (0.00, 2.76, 0.00)|player (0.00, 1.00, 0.00)|player (0.00, 1.12, ");

    [Fact]
    public void FallingOffTheGroundRespawns() => Play("", "250*Vertical=1|100*", "|player (0.00, 1.00, 0.01)");

    [Fact]
    public void ProjectileLeavesAfterFifteenSeconds() => Play("", "Mouse X=9|Fire1|700*|100*", "||projectiles 1|projectiles 0");

    [Fact]
    public void HitsDamageThenDestroyTheEnemy() => Play("", "Fire1|30*|Fire1|30*", "|enemy 5 head Enemy projectiles 0||enemy destroyed");

    [Fact]
    public void StartTagsTheHeadAndFortFindsNoIndividual() => Play("", "", "head Enemy");
}
