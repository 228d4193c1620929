/*
 * Builds the Maze level, then treats each command-line argument as one step: move the player,
 * collide it with the tagged object, run 50 frames, print the state.
 */
using UnityEngine;

PlayerController player = null;
Timer timer = null;
Collider wall = null;
MoveObject platform = null;
Application.builders["Maze"] = () =>
{
    new GameObject("Spawn Point");
    player = new GameObject("Player").AddComponent<PlayerController>();
    player.winScreen = new();
    player.winScreen.SetActive(false);
    timer = new GameObject().AddComponent<Timer>();
    timer.timer = new();
    timer.loseScreen = new();
    for (var i = 0; i < 3; i++)
    {
        new GameObject("Collectible");
    }

    new GameObject("Trap");
    wall = new GameObject("Bounce").AddComponent<Collider>();
    platform = new GameObject().AddComponent<MoveObject>();
};
Application.LoadLevel("Maze");
foreach (var arg in args)
{
    player.transform.Translate(new(1, arg == "Fall" ? -10 : 0, 0));
    // An argument matching an active object's tag, such as Trap, reaches the player as a collision
    // with the first match.
    if (GameObject.FindGameObjectWithTag(arg) is { } other)
    {
        player.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = other });
    }

    for (var frame = 0; frame < 50; frame++)
    {
        // Beyond one unit from the origin, the platform is sent the wall as a trigger on each
        // frame it stays there.
        if (Math.Abs(platform.transform.position.x) > 1)
        {
            platform.gameObject.SendMessage("OnTriggerEnter", wall);
        }

        Application.Frame();
    }

    Console.WriteLine($"{timer.timer.text} {player.transform.position.x} {platform.transform.position.x:0.0} {player.winScreen.activeSelf} {timer.loseScreen.activeSelf}");
}
