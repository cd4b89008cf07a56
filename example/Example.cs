// The engine's part: builds the player's scene and steps it per "x,y" argument.
using System.Reflection;
using UnityEngine;

public static class Example
{
    /// <summary>
    /// Creates the player with all eight components, then sets three serialized values by
    /// reflection before the lifecycle messages, so they are in place when Awake and Start run.
    /// </summary>
    public static GameObject BuildPlayer()
    {
        var player = new GameObject("Player", typeof(Rigidbody), typeof(SpriteRenderer), typeof(Animator), typeof(AudioSource),
            typeof(Flip), typeof(AnimationController), typeof(ActorSFX), typeof(PlayerMovement));
        var movement = player.GetComponent<PlayerMovement>();
        movement.move = new();
        foreach (var (field, value) in new[] { ("initialSpeed", 4f), ("animationDistance", 2f), ("animationLength", 1f) })
            typeof(PlayerMovement).GetTypeInfo().GetDeclaredField(field).SetValue(movement, value);
        // Sent in Unity's order; each message reaches every component that declares the method, so
        // Awake caches such as AnimationController's animator exist before any later call uses
        // them.
        foreach (var message in new[] { "Awake", "OnEnable", "Start" })
            player.SendMessage(message);
        return player;
    }

    public static Vector3 Step(GameObject player, Vector2 input)
    {
        // The stub InputAction hands this value back from ReadValue only while it is enabled.
        player.GetComponent<PlayerMovement>().move.control = input;
        player.SendMessage("FixedUpdate");
        return player.GetComponent<Rigidbody>().linearVelocity;
    }

    public static void Main(string[] args)
    {
        var player = BuildPlayer();
        var animator = player.GetComponent<Animator>();
        foreach (var arg in args)
        {
            // Each argument must hold two comma-separated numbers, parsed with the current
            // culture.
            var xy = arg.Split(',').Select(float.Parse).ToArray();
            var v = Step(player, new(xy[0], xy[1]));
            Console.WriteLine($"{arg}: velocity {v.x:0.##},{v.z:0.##} {animator.state} x{animator.speed} flipX {player.GetComponent<SpriteRenderer>().flipX}");
        }
    }
}
