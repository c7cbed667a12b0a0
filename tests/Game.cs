// Test helper: a fresh run of the game in the player, as a new process would start it, with what
// it prints captured.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Game
{
	readonly StringWriter output = new StringWriter();
	readonly Player player;

	// The scripts' static fields as a new process has them, read before any game runs here.
	static readonly (FieldInfo field, object value)[] statics = typeof(Game_Manager).Assembly.GetTypes()
		.Concat(typeof(GoogleMobileAds.Api.AdRequest).Assembly.GetTypes())
		.Where(t => !t.ContainsGenericParameters)
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly)
		.Select(f => (f, f.GetValue(null))).ToArray();

	public Game()
	{
		foreach (var s in statics) s.field.SetValue(null, s.value);
		Console.SetOut(output);
		player = new Player();
	}

	/// <summary>Types the commands, one a line; returns what the game printed meanwhile.</summary>
	public string Do(params string[] commands)
	{
		int from = output.GetStringBuilder().Length;
		foreach (string command in commands) player.Do(command);
		return output.ToString().Substring(from);
	}

	public static GameObject Obj(string name) { return Engine.FindAny(name); }

	/// <summary>The clips of the one-shot sounds playing now.</summary>
	public static string[] OneShots()
	{
		return Engine.objects.Where(g => g.name == "One shot audio").Select(g => g.GetComponent<AudioSource>().clip.name).ToArray();
	}

	public static T Get<T>(string name) { return Obj(name).GetComponent<T>(); }

	/// <summary>From the splash through the store's level choice to a level's first seconds of play.</summary>
	public static Game InLevel(int level = 1)
	{
		Game game = new Game();
		game.Do("wait 8", "click Main_Menu play", "wait 3", "click Store_Manager select_level_dialogue");
		if (level > 1) PlayerPrefs.SetInt("level_Unlocked", level);
		game.Do("click Main_Menu level_unlocked_refresh", "click Main_Menu level" + level + "_Button", "click Main_Menu load_level", "wait 4");
		return game;
	}

	public void NoErrors()
	{
		Assert.Empty(Engine.errors);
	}
}
