/*
 * Checks the scripts by doing the engine's part in xunit tests: Scene builds each script's
 * objects, Call sends a message by reflection, and any coroutine it returns is stepped by hand,
 * with Time.time raised by each WaitForSeconds. Shown turns the scene into a few words, and
 * Timeline joins the words before the call, on it and after each wait with " | ". Most tests then
 * compare one whole run against a single expected line.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

// Each test does the engine's part for its scripts; Time, Application and Screen are static, so
// the tests stay in this one class, which xunit runs one test at a time.
public class ScriptTests
{
	/// <summary>
	/// xunit makes a new instance for each test, so this reset runs before every one; without it a
	/// level loaded in one test would show up in the next test's Shown output.
	/// </summary>
	public ScriptTests ()
	{
		Time.time = 0;
		Application.loadedLevelName = null;
		Application.quit = false;
		Screen.showCursor = null;
	}

	// A GameObject with every component that the scripts reach.
	static GameObject Obj (string name, string tag = "Untagged")
	{
		var g = new GameObject(name) { tag = tag };
		g.AddComponent<Collider>();
		g.AddComponent<AudioSource>();
		g.AddComponent<Renderer>();
		g.AddComponent<Animation>();
		return g;
	}

	static Collider Player ()
	{
		return Obj("player", "Player").collider;
	}

	// The script on its own GameObject, each of its GameObject fields assigned one named after it.
	static Component Scene (Type type)
	{
		// The script's own object gets the same components as the field objects, so
		// script.collider and script.audio in Shown and the fields' animation are never null.
		var script = Obj(type.Name).AddComponent(type);
		foreach (var field in Fields(script))
		{
			field.SetValue(script, Obj(field.Name));
		}
		return script;
	}

	static T Scene<T> () where T : Component
	{
		return (T)Scene(typeof(T));
	}

	static IEnumerable<FieldInfo> Fields (Component script)
	{
		// DeclaredOnly keeps inherited public fields out; Shown lists the active fields in the
		// order GetFields returns them.
		foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			if (field.FieldType == typeof(GameObject))
			{
				yield return field;
			}
		}
	}

	static object Call (Component script, string message, params object[] args)
	{
		// GetMethod gives null for a message the type lacks, and Invoke then throws, so every
		// script sent Start here must declare it.
		return script.GetType().GetMethod(message).Invoke(script, args);
	}

	// Runs a coroutine up to its next wait, moves the time on by it and gives its seconds.
	static float Wait (IEnumerator routine)
	{
		// The assert fails the test if the coroutine ended instead of waiting, and the cast throws
		// if it yielded anything but a WaitForSeconds.
		Assert.True(routine.MoveNext());
		var seconds = ((WaitForSeconds)routine.Current).seconds;
		Time.time += seconds;
		return seconds;
	}

	// What the scene shows: the active fields, "off" for the script's collider, its sound, the level loaded, quit.
	static string Shown (Component script)
	{
		var words = new List<string>();
		foreach (var field in Fields(script))
		{
			if (((GameObject)field.GetValue(script)).activeSelf)
			{
				words.Add(field.Name);
			}
		}
		if (!script.collider.enabled)
		{
			words.Add("off");
		}
		if (script.audio.isPlaying)
		{
			words.Add("playing");
		}
		if (Application.loadedLevelName != null)
		{
			words.Add("load " + Application.loadedLevelName);
		}
		if (Application.quit)
		{
			words.Add("quit");
		}
		// An empty scene reads "-", so a call with no visible effect reads "- | -".
		return words.Count == 0 ? "-" : string.Join(" ", words);
	}

	// Sends the message and steps its coroutine past each wait: what is shown before, on the call
	// and after each wait, with the seconds waited.
	static string Timeline (Component script, string message, params object[] args)
	{
		var line = new List<string> { Shown(script) };
		var routine = Call(script, message, args) as IEnumerator;
		// A method that returns no IEnumerator, or one that ends without yielding, adds only the
		// on-call entry: a button's OnMouseUp gives "- | load lore".
		var more = routine != null && routine.MoveNext();
		line.Add(Shown(script));
		while (more)
		{
			var seconds = ((WaitForSeconds)routine.Current).seconds;
			// Time moves on before MoveNext, so code after the wait sees the later time; a 5.7 s
			// wait adds an entry "5.7s: ...".
			Time.time += seconds;
			more = routine.MoveNext();
			// Invariant formatting keeps 0.6 from printing as "0,6" under a culture with a decimal
			// comma.
			line.Add(FormattableString.Invariant($"{seconds}s: {Shown(script)}"));
		}
		return string.Join(" | ", line);
	}

	// Starts a trigger script, then a Player enters it.
	static string Trigger (Component script)
	{
		Call(script, "Start");
		// Each call makes a fresh object tagged Player, so no state carries over between triggers.
		return Timeline(script, "OnTriggerEnter", Player());
	}

	[Fact]
	public void HideOnEntry ()
	{
		Assert.Equal("trash | -", Trigger(Scene<Destroy>()));
		Assert.Equal("trash | trash off | 4s: off", Trigger(Scene<Destroy1>()));
	}

	[Fact]
	public void PaperAnimation ()
	{
		var trigger = Scene<PaperAnimationTrigger>();
		trigger.paperanimation = "flip";
		trigger.Start();
		trigger.Update();
		var routine = trigger.OnTriggerEnter(Player());
		Assert.Equal(1, Wait(routine));
		Assert.Null(trigger.paper.animation.lastClip);
		// The clip plays on the first Update after the 1 s wait; clearing lastClip and updating
		// again checks that it plays only once.
		trigger.Update();
		Assert.Equal("flip", trigger.paper.animation.lastClip);
		trigger.paper.animation.lastClip = null;
		trigger.Update();
		Assert.Null(trigger.paper.animation.lastClip);
		Assert.True(trigger.collider.enabled);
		Assert.False(routine.MoveNext());
		Assert.False(trigger.collider.enabled);
	}

	[Fact]
	public void PlayerReveal ()
	{
		var timer = Scene<PlayerRevealTimer>();
		Assert.Equal("player | - | 5.7s: player", Timeline(timer, "Start"));
		Assert.True(timer.gameObject.destroyed);
	}

	[Fact]
	public void TextureScroll ()
	{
		var scroll = Scene<ScrollUV>();
		scroll.scrollSpeed_Y = 2;
		Time.time = 10;
		scroll.Update();
		// With scrollSpeed_Y = 2 and Time.time = 10, the expected y offset is 2 × 10 = 20.
		Assert.Equal(new Vector2(5, 20), scroll.renderer.material.mainTextureOffset);
	}

	[Fact]
	public void JumpScare ()
	{
		var scare = Scene<SlenderJC>();
		Assert.Equal("- | slender text off | 1s: slender off", Trigger(scare));
		Assert.True(scare.slender.destroyed);
	}

	[Theory]
	[InlineData(typeof(QuitOrFollowButton), "following")]
	[InlineData(typeof(LoreButton), "lore")]
	[InlineData(typeof(LoreButtonAlt), "lore")]
	[InlineData(typeof(CreditButton), "credit")]
	public void MenuButtons (Type type, string level)
	{
		var button = Scene(type);
		Assert.Equal("- | load " + level, Timeline(button, "OnMouseUp"));
		// Shown reports any loaded level, so without this reset the quit run would also read "load
		// ...".
		Application.loadedLevelName = null;
		type.GetField("isQuit").SetValue(button, true);
		Assert.Equal("- | quit", Timeline(button, "OnMouseUp"));
	}

	[Theory]
	[InlineData(typeof(Lore), "2s: load lv2")]
	[InlineData(typeof(Lore1), "20s: load hour")]
	[InlineData(typeof(StoryLoader), "3s: load story")]
	[InlineData(typeof(MenuDelayLoader), "3s: load Menu")]
	[InlineData(typeof(FinalSceneTimer), "53s: load final")]
	public void TimedSceneChanges (Type type, string after)
	{
		Assert.Equal("- | - | " + after, Timeline(Scene(type), "Start"));
	}

	[Fact]
	public void TriggerSceneChanges ()
	{
		Assert.Equal("- | text1 off | 0.6s: text1 off load lv1", Trigger(Scene<Level1Trigger>()));
		Application.loadedLevelName = null;
		Assert.Equal("- | text1 off | 0.3s: text1 off load lv3", Trigger(Scene<Level3Trigger>()));
		Application.loadedLevelName = null;
		Assert.Equal("- | off load exit", Trigger(Scene<ExitTrigger>()));
	}

	[Fact]
	public void Cursor ()
	{
		Scene<nocursor>().Start();
		// Assert.False fails on a null bool?, so this also checks that Start set the value at all.
		Assert.False(Screen.showCursor);
		Scene<yescoursor>().Start();
		Assert.True(Screen.showCursor);
	}

	[Fact]
	public void Slideshow ()
	{
		Assert.Equal("- | first off | 6s: second off | 6s: third off | 6s: forth off | 3s: fifth off", Trigger(Scene<PowerPoint>()));
	}

	[Fact]
	public void Dialogue ()
	{
		Assert.Equal("- | text1 off | 3s: off", Trigger(Scene<text>()));
		Assert.Equal("- | off | 0.6s: Dialogue off | 1.6s: off", Trigger(Scene<text1>()));
		Assert.Equal("- | text1 off | 6s: off", Trigger(Scene<text2>()));
		Assert.Equal("- | text1 talk3 off | 3s: talk3 off", Trigger(Scene<dialouges4>()));
		Assert.Equal("- | text1 talk3 robe Key off | 3s: talk3 robe Key off", Trigger(Scene<dialouges5>()));
		Assert.Equal("obj | text1 talk2 off playing | 3s: text2 talk2 obj2 off playing | 3s: talk2 obj2 off playing", Trigger(Scene<dialouges8>()));
		var flash = Scene<FlashDialogue>();
		flash.Start();
		Assert.False(flash.talk1.collider.enabled);
		Assert.Equal("flash2 obj talk1 | flash1 text1 talk1 off playing | 3s: flash1 obj2 talk1 off playing", Trigger(flash));
		Assert.True(flash.talk1.collider.enabled);
	}

	[Fact]
	public void Sounds ()
	{
		Assert.Equal("- | playing | 1.6s: -", Trigger(Scene<sound>()));
		Assert.Equal("- | - | 1.6s: playing", Trigger(Scene<sound1>()));
		Assert.Equal("- | off playing", Trigger(Scene<sound2>()));
		Assert.Equal("- | - | 1s: playing", Trigger(Scene<sound3>()));
		Assert.Equal("- | playing | 2.5s: -", Trigger(Scene<sound4>()));
		var start = Scene<sound5>();
		start.Start();
		Assert.True(start.audio.isPlaying);
	}

	// The rule every trigger rests on: a collider not tagged Player changes nothing.
	[Fact]
	public void OnlyThePlayerTriggers ()
	{
		// Every type in the scripts' assembly with a public OnTriggerEnter is checked, including
		// any no other test names.
		foreach (var type in typeof(Destroy).Assembly.GetTypes())
		{
			if (type.GetMethod("OnTriggerEnter") == null)
			{
				continue;
			}
			var script = Scene(type);
			Call(script, "Start");
			var shown = Shown(script);
			// The entering object is tagged Untagged, so the scene must read the same before and
			// on the call, with no wait: a coroutine that yields would add an entry and fail the
			// test.
			Assert.Equal(shown + " | " + shown, Timeline(script, "OnTriggerEnter", Obj("other").collider));
		}
	}
}
