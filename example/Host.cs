// Does the Unity engine's part: loads the scene, reads a frame a line, sends the engine's messages and shows the blocks.
using UnityEngine;

public static class Host
{
	public static void Main() => Play(Console.In, Console.Out);

	public static void Play(TextReader input, TextWriter screen)
	{
		var prefabs = new[] { "linepiece", "squiggely", "lBlock", "square", "tBlock" }.Select(name => new GameObject(name)).ToList();
		void God(GameObject gameObject)
		{
			var god = gameObject.AddComponent<TetrisGod>();
			// Each prefab name must match a public field of TetrisGod, or GetField returns null
			// and the call throws.
			prefabs.ForEach(prefab => typeof(TetrisGod).GetField(prefab.name).SetValue(god, prefab.transform));
		}
		// Prefabs get the components but never enter live, so they are neither updated nor shown.
		prefabs.ForEach(prefab => { prefab.AddComponent<MoveBlocks>(); prefab.AddComponent<Rigidbody>(); God(prefab); });
		var game = new GameObject("game");
		God(game);
		GameObject.live = [game];
		Time.timeSinceLevelLoad = 0;
		// Awake is called by hand here because no engine calls it.
		game.AddComponent<StartGame>().Awake();
		Show();
		// Show runs once before the loop and once after each line, so n lines give n+1 frames.
		for (string line; (line = input.ReadLine()) != null; Show())
		{
			// Each line is one frame of 0.02 seconds, and a line with no second word gives an axis
			// of 1.
			Time.timeSinceLevelLoad += 0.02f;
			var words = line.Split(' ');
			Input.button = words[0];
			Input.axis = words.Length > 1 ? float.Parse(words[1]) : 1;
			// Blocks() returns a copy, so blocks added or removed during Update leave this loop
			// intact.
			foreach (var block in Blocks()) block.Update();
			if (line == "OnCollisionEnter") Blocks().Last().OnCollisionEnter(new Collision());
			if (line == "OnBecameInvisible") Blocks().Last().OnBecameInvisible();
		}
		void Show()
		{
			foreach (var block in Blocks())
				screen.WriteLine($"{block.gameObject.name} at {block.transform.position:0.#} right {block.transform.rotation * Vector3.UnitX:0.#} up {block.transform.up:0.#} force {block.rigidbody.force:0.#}" + (block.moveable ? " falling" : ""));
		}
	}

	static List<MoveBlocks> Blocks() => GameObject.live.SelectMany(live => live.components.OfType<MoveBlocks>()).ToList();
}
