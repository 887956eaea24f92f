/*
 * Checks the example game through Program.Build and Program.Frame by matching the text line each
 * frame returns against expected positions, flip marks, velocities and surviving objects. Run
 * rebuilds the scene before playing its lines. Repeat and direct Frame calls carry on with the
 * current scene, so the steps inside a test build on each other in order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's scene is static, so every test builds it afresh and all stay in this one class.
public class GameTests
{
    static string Run(params string[] lines)
    {
        Program.Build();
        return Repeat(lines);
    }

    static string Repeat(string line, int times) => Repeat(Enumerable.Repeat(line, times));

    /// <summary>
    /// Aggregate drops every earlier result, so only the last frame's line comes back, and no lines
    /// give the empty string.
    /// </summary>
    static string Repeat(IEnumerable<string> lines) => lines.Aggregate("", (_, l) => Program.Frame(l));

    [Fact]
    public void WalkMovesAndFlipsOncePerTurn()
    {
        // One frame moves 0.2, a speed of 10 units per second at the stub's 0.02 s frame; the
        // asterisk marks a negative x scale, which flips only on a turn.
        Assert.StartsWith("vova* 0.2,-5,1;", Run("D"));
        Assert.StartsWith("vova* 0.4,-5,1;", Program.Frame("D"));
        Assert.StartsWith("vova 0.2,-5,1;", Program.Frame("A"));
        Assert.StartsWith("vova 0,-5,1;", Program.Frame("A"));
    }

    [Fact]
    public void WalkStopsAtBoundAndCameraHoldsOutsideItsRange()
    {
        Run();
        Assert.Contains("camera 9.4,0,0;", Repeat("D", 48));
        Repeat("D", 200);
        // 248 unbounded frames at 0.2 would reach 49.6, so a value near 32.4 shows that the walk
        // stopped at a bound.
        Assert.InRange(Program.vova.transform.position.x, 32.2f, 32.5f);
        Assert.Contains("camera 9.4,0,0;", Program.Frame("D"));
    }

    [Fact]
    public void CameraFollowsPlayer() => Assert.Contains("camera 0.2,0,0;", Run("D"));

    [Fact]
    public void WeaponClonesOneFirePerPress()
    {
        Assert.Equal(1, Run("E").Split("fire(Clone)").Length - 1);
        // E is still held, so nothing new is cloned until a frame without it has passed.
        Assert.Equal(1, Program.Frame("E").Split("fire(Clone)").Length - 1);
        Assert.Equal(2, Repeat(new[] { "", "E" }).Split("fire(Clone)").Length - 1);
    }

    [Fact]
    public void JumpPushesOnlyWhenWGoesDown()
    {
        Assert.EndsWith("velocity 0,10", Run("W"));
        Assert.EndsWith("velocity 0,10", Program.Frame("W"));
        // Run rebuilds the body and the stub has no gravity, so two separate presses add up to 20.
        Assert.EndsWith("velocity 0,20", Run("W", "", "W"));
    }

    [Fact]
    public void HitPutsPlayerOgreAndBatBack()
    {
        var line = Run("D", "D", "hit");
        Assert.Contains("vova* 0,-5,1;", line);
        Assert.Contains("ogre* 5,-5,2;", line);
        Assert.Contains("bat 0,3,3;", line);
    }

    [Fact]
    public void BurnDestroysFireAndRespawnObjectOnly()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        var line = Run("E burn");
        Assert.NotEmpty(output.ToString());
        Assert.DoesNotContain("ogre", line);
        Assert.DoesNotContain("fire(Clone)", line);

        Run();
        // The tag is changed after Build, so the tag alone decides whether burn destroys the ogre
        // and the fire clone.
        Program.ogre.tag = "Untagged";
        line = Program.Frame("E burn");
        Assert.Contains("ogre", line);
        Assert.Contains("fire(Clone)", line);
    }

    [Fact]
    public void OgreChasesAndFlipsAtEachTurn()
    {
        Assert.Contains("ogre* 4.9,-5,2;", Run(""));
        Repeat("D", 30);
        Assert.True(Program.ogre.transform.localScale.x > 0);
    }

    [Fact]
    public void BatPatrolsAndBobsWithinBounds()
    {
        Run();
        float minX = 0, maxX = 0, minY = 3, maxY = 3;
        for (var n = 0; n < 1000; n++)
        {
            Program.Frame("");
            var p = Engine.live.First(g => g.name == "bat").transform.position;
            (minX, maxX, minY, maxY) = (Math.Min(minX, p.x), Math.Max(maxX, p.x), Math.Min(minY, p.y), Math.Max(maxY, p.y));
        }
        Assert.InRange(minX, -20.5f, -20.35f);
        Assert.InRange(maxX, 20.35f, 20.5f);
        Assert.InRange(minY, 2.3f, 2.35f);
        Assert.InRange(maxY, 4.35f, 4.4f);
    }

    [Fact]
    public void LampKeysRemoveTheirObjects()
    {
        var line = Run("E");
        // The trailing space keeps obj from matching obj1.
        Assert.DoesNotContain("obj ", line);
        Assert.Contains("obj1 ", line);
        Assert.DoesNotContain("obj1 ", Program.Frame("R"));
    }

    [Fact]
    public void StoneShowsNextItemPerClickAndKeepsTheTenth()
    {
        Assert.Contains("item0(Clone)", Run(""));
        var line = Program.Frame("click");
        Assert.Contains("item1(Clone)", line);
        Assert.DoesNotContain("item0", line);
        line = Repeat("click", 12);
        // Thirteen clicks would go past item9, so a single clone named item9 shows that the stone
        // stops at the tenth item.
        Assert.Single(line.Split("(Clone)").Skip(1));
        Assert.Contains("item9(Clone)", line);
    }
}
