/*
 * Drives a built player through Example.Step to check velocity, animation and facing, then checks
 * the ActorSFX audio setup and the error logged for an object without an AudioSource.
 */
using UnityEngine;
using Xunit;

public class PlayerTests
{
    [Fact]
    public void WalksFacingItsWayIdlesAndKeepsSetSpeedUntilDisabled()
    {
        var player = Example.BuildPlayer();
        var animator = player.GetComponent<Animator>();
        // Input (-1,1) at speed 4 gives 4/√2 ≈ 2.828 on x and z; animator speed 2 is 4 × length 1
        // / distance 2.
        Assert.Equal((new Vector3(-2.828427f, 0, 2.828427f), "walk", 2f), (Example.Step(player, new(-1, 1)), animator.state, animator.speed));
        Assert.Equal(Vector3.zero, Example.Step(player, new(0.1f, 0)));
        Assert.Equal(("idle", true), (animator.state, player.GetComponent<SpriteRenderer>().flipX));
        player.GetComponent<PlayerMovement>().SetSpeed(6);
        // SetSpeed(6) replaces the initial 4, so full input on x yields 6.
        Assert.Equal(new Vector3(6, 0, 0), Example.Step(player, new(1, 0)));
        player.SendMessage("OnDisable");
        Assert.Equal(Vector3.zero, Example.Step(player, new(1, 0)));
    }

    [Fact]
    public void Plays3DSoundLayeredAndStopsOrLogsWithoutAudioSource()
    {
        var player = Example.BuildPlayer();
        var source = player.GetComponent<AudioSource>();
        var sfx = player.GetComponent<ActorSFX>();
        Assert.Equal((1f, AudioRolloffMode.Linear, 15f, 0f), (source.spatialBlend, source.rolloffMode, source.maxDistance, source.dopplerLevel));
        var loop = new AudioClip();
        sfx.PlayLoopingSFX(loop);
        sfx.PlaySFX(new AudioClip());
        // In the stub, PlayOneShot only sets isPlaying, so the looping clip stays assigned.
        Assert.True(source.clip == loop && source.loop && source.isPlaying);
        sfx.StopSFX();
        Assert.False(source.isPlaying);
        var actor = new GameObject("Crate", typeof(ActorSFX));
        actor.SendMessage("Awake");
        var error = new System.IO.StringWriter();
        // Stub Debug.LogError writes to Console.Error, so redirecting it captures the message.
        System.Console.SetError(error);
        actor.GetComponent<ActorSFX>().PlaySFX(new AudioClip());
        Assert.Equal("[ActorSFX] AudioSource null em Crate", error.ToString().Trim());
    }
}
