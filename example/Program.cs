/*
 * Builds a small scene of box-shaped objects, wires the player, camera, shooting and enemy
 * components together, and then runs it from standard input. Each input line sets input values for
 * one or more frames, and then one status line reports the time, player position, view direction,
 * enemy health, the head's tag, the projectile count and the cursor state.
 */
using UnityEngine;

Box("Ground", new Vector3(50, 1, 50), new Vector3(0, -0.5f, 0));
var player = Box("Player", new Vector3(1, 2, 1), new Vector3(0, 1, 0));
var camera = new GameObject("Main Camera").transform;
var spawn = new GameObject("Spawn").transform;
spawn.SetParent(camera);
spawn.localPosition = new Vector3(0, 0, 1);

var move = player.AddComponent<PlayerMove>();
move.rb = player.AddComponent<Rigidbody>();
move.cameraTransform = camera;
var shoot = player.AddComponent<PlayerShoot>();
shoot.spawn = spawn;
shoot.camera = camera;
var projectile = Box("Projectile", new Vector3(0.2f, 0.2f, 0.2f), Vector3.zero);
projectile.AddComponent<Projectile>();
projectile.AddComponent(new ProjData(5, "bullet"));
shoot.bulletFab = projectile.AddComponent<Rigidbody>();
// The projectile stays only as a template for cloning: once out of the scene it gets no frames,
// gravity or collisions, and the projectile count below sees only spawned copies.
Engine.scene.Remove(projectile);
// With a "Camera" argument the camera becomes the player's child with its own Camera script;
// otherwise it starts at the player's position and is handed to a CamControl on the player.
if (args.Contains("Camera"))
{
    camera.SetParent(player.transform);
    camera.localPosition = new Vector3(0, 0.5f, 0);
    camera.gameObject.AddComponent<Camera>().playerBody = player.transform;
}
else
{
    camera.position = player.transform.position;
    player.AddComponent<CamControl>().cameraTransform = camera;
}

var enemy = Box("Enemy", new Vector3(2, 2, 1), new Vector3(0, 1, 10));
var health = enemy.AddComponent<Health>();
health.mHealth = 10;
enemy.AddComponent<EnemyCollide>();
enemy.AddComponent<InitTag>();
var head = new GameObject("Head").transform;
head.SetParent(enemy.transform);
new GameObject("Fort").AddComponent<fort>();

for (string line; (line = Console.ReadLine()) != null;)
{
    // A line is "count*inputs" or just "inputs": "3*Space" holds Space for three frames, and
    // "Mouse X=9" applies for one; entries are comma-separated and a name without "=" gets 1.
    var parts = line.Split('*', 2);
    for (int frame = parts.Length > 1 ? int.Parse(parts[0]) : 1; frame > 0; frame--)
    {
        foreach (var item in parts[^1].Split(',', StringSplitOptions.RemoveEmptyEntries))
        {
            var pair = item.Split('=');
            // Engine.Frame clears Input.values at its end, so the inputs are written again for
            // every frame of the count.
            Input.values[pair[0]] = pair.Length > 1 ? float.Parse(pair[1]) : 1;
        }
        Engine.Frame();
    }
    // An enemy that has been destroyed is no longer in the scene list, so it prints as "destroyed"
    // instead of its health.
    string enemyState = Engine.scene.Contains(enemy) ? health.cHealth.ToString() : "destroyed";
    Console.WriteLine($"t={Engine.time:0.00} player {player.transform.position} looks {camera.forward} enemy {enemyState} "
        + $"head {head.tag} projectiles {Engine.scene.Count(g => g.CompareTag("Projectile"))} cursor {Cursor.lockState}");
}

static GameObject Box(string name, Vector3 size, Vector3 position)
{
    // The tag equals the name, and Instantiate copies it, so spawned projectiles are counted by
    // the tag "Projectile".
    var box = new GameObject(name) { tag = name };
    box.AddComponent<BoxCollider>().size = size;
    box.transform.position = position;
    return box;
}
