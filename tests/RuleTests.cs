/*
 * Tests the swipe and movement rules below the command layer. Stroke feeds two engine frames: a
 * Began touch at the centre (400, 240) of the 800 by 480 screen, then an Ended touch offset by dx,
 * dy. The assertions read SwipeManager's static direction and the fields of the components right
 * after.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules of the game's swipe and movement classes, driven frame by frame as the engine would.</summary>
public class RuleTests : Play
{
    static readonly Vector2 Start = new Vector2(400, 240);

    static void Stroke(float dx, float dy)
    {
        Engine.Step(new[] { new Touch { position = Start, phase = TouchPhase.Began } });
        Engine.Step(new[] { new Touch { position = Start + new Vector2(dx, dy), phase = TouchPhase.Ended } });
    }

    [Fact]
    public void SwipeManagerTellsTapsFromSwipesByTheLongerAxis()
    {
        EnterLevel();
        var swipe = Script<SwipeManager>("services");
        // A 20 by 10 stroke counts as a tap with no direction, and one empty frame clears the tap
        // flag.
        Stroke(20, 10);
        Assert.True(swipe.itsTap);
        Assert.Equal(Swipe.None, SwipeManager.swipeDirection);
        Engine.Step();
        Assert.False(swipe.itsTap);

        // For 100, -80 the x axis is longer, so the swipe is Right, and the next frame resets it
        // to None. -30, -120 gives Down and sets StopCharacter, and 20, 90 gives Up and clears it.
        Stroke(100, -80);
        Assert.Equal(Swipe.Right, SwipeManager.swipeDirection);
        Assert.False(swipe.itsTap);
        Engine.Step();
        Assert.Equal(Swipe.None, SwipeManager.swipeDirection);

        Stroke(-30, -120);
        Assert.Equal(Swipe.Down, SwipeManager.swipeDirection);
        Assert.True(swipe.StopCharacter);
        Stroke(20, 90);
        Assert.Equal(Swipe.Up, SwipeManager.swipeDirection);
        Assert.False(swipe.StopCharacter);
    }

    [Fact]
    public void CameraRelativeControlTurnsAndHoldsStillWhileDisabled()
    {
        EnterLevel();
        var control = Script<CameraRelativeControl>("Player");
        Transform player = control.transform;
        control.isMovementEnabled = false;
        // While movement is disabled, swipes neither start running nor move the player from its
        // spawn point.
        Do("swipe up", "swipe left", "wait 1");
        Assert.False(control.moveForward);
        Assert.Equal(new Vector3(0, 1, 0), player.position);

        control.isMovementEnabled = true;
        Do("swipe left", "swipe up", "wait 1");
        Assert.InRange(player.position.x, -5f, -4f);
        // Once the player runs left about 4.5, disabling movement freezes the position, yet
        // moveForward stays true.
        control.isMovementEnabled = false;
        Vector3 stopped = player.position;
        Do("wait 1");
        Assert.Equal(stopped, player.position);
        Assert.True(control.moveForward);
    }
}
