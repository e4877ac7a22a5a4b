// The host's part only, as the engine's: levels, frames of 1/60 s, collisions and keys.
using System;
using UnityEngine;
using static UnityEngine.GameObject;

public static class Play {
	public static void Main () {
		// Frames run one at a time until the level name reads "scene"; the stub's LoadLevel marks
		// every object then live as dead, so the splash is dropped at the end of that frame and
		// Scene builds on an empty list.
		new GameObject("Splash").AddComponent<SwitchToGame>();
		while (Application.loadedLevelName != "scene")
			Run(1);
		Say($"splash: loaded {Application.loadedLevelName}");
		Scene();
		var body = Find("Player").GetComponent<Rigidbody2D>();
		// Frame calls Start the first time it meets a behaviour, so the first of these frames
		// starts every behaviour Scene left in the live list.
		Run(70);
		// With no physics, landing is only this message carrying the platform's collider.
		Hit("Player", "RotatingPlatform");
		Say($"land on RotatingPlatform: jumpClear {body.GetComponent<control>().jumpClear}");
		// Frame clears taps at its end, so Jump reads as down and up during exactly one frame.
		Input.taps.Add("Jump");
		Run(1);
		Say($"jump: velocity.y {body.velocity.y:0.00}, animation playing {body.animation.isPlaying}");
		Input.axes["Horizontal"] = 1;
		body.velocity = new Vector2(0, -1);
		Run(10);
		Input.axes.Clear();
		Say($"walk and fall 10 frames: x {body.transform.position.x:0.0}, velocity.y {body.velocity.y:0.0}");
		Hit("Button", "Crate");
		Run(120);
		Say($"crate on button, 2 s: y {Find("Button").transform.position.y:0.00}, lock gone {Find("Lock") == null}");
		var block = Find("Block").GetComponent<BreakableBlock>();
		// Each pass is one frame of contact, and passes 0, 40, 80 and so on also tap TailAttack
		// and print. The loop ends only once Block is gone; block still holds the component, so
		// its health stays readable afterwards.
		for (int i = 0; Find("Block") != null; i++) {
			Touch("Block", i % 40 == 0);
			if (i % 40 == 0)
				Say($"tail attack: block health {block.blockHealth}, gone {Find("Block") == null}");
		}
		// Instantiate names each copy after the original plus "(Clone)".
		Say($"spawned {Find("Shatter(Clone)").name}");
		Run(181);
		Say($"181 frames later: gone {Find("Shatter(Clone)") == null}");
		Touch("TimedBlock");
		Run(121);
		Say($"touch TimedBlock, 2 s: gone {Find("TimedBlock") == null}, spawned {Find("Shatter(Clone)").name}");
		var crate = Find("Crate").transform;
		crate.position = new Vector3(9, 0, 0);
		Run(1);
		Say($"crate pushed to x 9: next frame x {crate.position.x}");
		var sound = Find("Water").GetComponent<AudioSource>();
		for (int i = 0; i < 2; i++) {
			Hit("Water", "Player", "OnTriggerEnter2D");
			Say($"enter water: sound playing {sound.isPlaying}");
			// Reset by hand so the second print shows only what the second entry does.
			sound.isPlaying = false;
		}
	}

	public static void Scene () {
		var player = Make("Player");
		player.AddComponent<Rigidbody2D>();
		player.AddComponent<Animation>();
		player.AddComponent<control>();
		Make("RotatingPlatform").AddComponent<RotatingPlatform>();
		var door = Make("TrapDoor").AddComponent<TrapDoor>().transform;
		// Four planks are added first, then the lock, so GetChild 0 to 3 are planks and GetChild 4
		// is the lock.
		for (int i = 0; i < 5; i++)
			Make(i < 4 ? "Plank" : "Lock").transform.SetParent(door);
		Make("Button").AddComponent<PushButtonTrigger>().affectedObject = door;
		var shatter = new GameObject("Shatter");
		shatter.AddComponent<DestroyShatter>();
		// Out of the live list, this template never gets Start or Update and Find cannot reach it;
		// Instantiate copies its DestroyShatter into each clone.
		live.Remove(shatter);
		var block = Make("Block", 5);
		block.AddComponent<SpriteRenderer>();
		var breakable = block.AddComponent<BreakableBlock>();
		breakable.blockSprites = new[] { new Sprite(), new Sprite() };
		breakable.explosionPrefab = shatter;
		var timed = Make("TimedBlock").AddComponent<BreakableBlock>();
		timed.destroyByTimer = true;
		timed.explosionPrefab = shatter;
		Make("Crate", 8).AddComponent<FixPosition>();
		Make("Water").AddComponent<AudioSource>().gameObject.AddComponent<SplashPlay>();
	}

	public static GameObject Make (string name, float x = 0) {
		var made = new GameObject(name);
		// Hit hands this collider over as the collision's collider.
		made.AddComponent<Collider2D>();
		made.transform.position = new Vector3(x, 0, 0);
		return made;
	}

	// Physics: target touches other.
	public static void Hit (string target, string other, string message = "OnCollisionEnter2D") =>
		Find(target).SendMessage(message, new Collision2D { collider = Find(other).GetComponent<Collider2D>() });

	// A frame of the player on target, maybe tapping TailAttack.
	public static void Touch (string target, bool tailAttack = false) {
		if (tailAttack)
			Input.taps.Add("TailAttack");
		Hit(target, "Player", "OnCollisionStay2D");
		Run(1);
	}

	public static void Run (int frames) {
		for (; frames > 0; frames--)
			Frame(1 / 60f);
	}

	static void Say (string line) => Console.WriteLine(line);
}
