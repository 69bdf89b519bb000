// Does the engine's part for one script of src/, on the stand-in of stubs/: builds a scene around
// it, runs its frames of 0.1 s and prints what changed on each.
//   dotnet run --project example -- SCRIPT [FIELD=VALUE ...] [enter:TAG@SECONDS ...] [click@SECONDS ...] [until=SECONDS]
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

var invariant = CultureInfo.InvariantCulture;
var type = args.Length == 0 ? null : typeof(Destroy).Assembly.GetType(args[0]);
if (type == null)
{
	Console.Error.WriteLine("usage: SCRIPT [FIELD=VALUE ...] [enter:TAG@SECONDS ...] [click@SECONDS ...] [until=SECONDS]");
	return 1;
}

// The scene: the script on its own GameObject, and a GameObject for each GameObject field it declares.
var self = new GameObject(args[0]);
self.AddComponent<Collider>();
self.AddComponent<AudioSource>();
self.AddComponent<Renderer>();
var script = self.AddComponent(type);
var objects = new List<GameObject> { self };
foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
{
	if (field.FieldType == typeof(GameObject))
	{
		var g = new GameObject(field.Name);
		g.AddComponent<Collider>();
		g.AddComponent<Animation>();
		field.SetValue(script, g);
		objects.Add(g);
	}
}

// The events by frame, the fields set as the inspector does, and the end.
var events = new List<(int frame, string what)>();
var until = 60f;
foreach (var arg in args[1..])
{
	var at = arg.Split('@');
	var set = arg.Split('=', 2);
	if (at.Length == 2)
	{
		events.Add((Frames(float.Parse(at[1], invariant)), at[0]));
	}
	else if (set[0] == "until")
	{
		until = float.Parse(set[1], invariant);
	}
	else
	{
		var field = type.GetField(set[0]);
		field.SetValue(script, Convert.ChangeType(set[1], field.FieldType, invariant));
	}
}

// The frames: Start on the first, then on each the events due, Update and the coroutines whose wait has ended.
var coroutines = new List<(IEnumerator routine, int frame)>();
var last = State();
var frame = 0;
for (; frame <= Frames(until); frame++)
{
	Time.time = frame / 10f;
	var time = Time.time.ToString("0.0", invariant);
	if (frame == 0)
	{
		Send("Start");
	}
	foreach (var e in events)
	{
		if (e.frame != frame)
		{
			continue;
		}
		if (e.what == "click")
		{
			Console.WriteLine(time + " click");
			Send("OnMouseUp");
			continue;
		}
		var tag = e.what.Substring("enter:".Length);
		var delivered = !self.destroyed && self.activeSelf && self.collider.enabled;
		Console.WriteLine(time + " enter " + tag + (delivered ? "" : " (collider off)"));
		if (delivered)
		{
			Send("OnTriggerEnter", new GameObject("other") { tag = tag }.AddComponent<Collider>());
		}
	}
	Send("Update");
	foreach (var c in coroutines.ToArray())
	{
		if (c.frame <= frame && !self.destroyed)
		{
			coroutines.Remove(c);
			Step(c.routine);
		}
	}
	var now = State();
	for (var i = 0; i < now.Count; i++)
	{
		if (now[i] != null && now[i] != last[i])
		{
			Console.WriteLine(time + " " + now[i]);
		}
	}
	last = now;
	if (Application.loadedLevelName != null || Application.quit)
	{
		break;
	}
}
return 0;

// Whole frames in the given seconds.
int Frames (float seconds)
{
	return (int)Math.Round(seconds * 10);
}

// Calls a message the script has, unless it was destroyed; one that returns an IEnumerator runs as a coroutine.
void Send (string message, params object[] values)
{
	var method = type.GetMethod(message);
	if (method != null && !self.destroyed && method.Invoke(script, values) is IEnumerator routine)
	{
		Step(routine);
	}
}

// Runs a coroutine up to its next wait and keeps it until the frame that wait ends on.
void Step (IEnumerator routine)
{
	if (routine.MoveNext())
	{
		coroutines.Add((routine, frame + Frames(((WaitForSeconds)routine.Current).seconds)));
	}
}

// One line for each thing the output follows; null where there is nothing to tell.
List<string> State ()
{
	var lines = new List<string>();
	foreach (var g in objects)
	{
		var audio = g.GetComponent<AudioSource>();
		var animation = g.GetComponent<Animation>();
		var renderer = g.GetComponent<Renderer>();
		lines.Add(g.name + (g.destroyed ? " destroyed" : g.activeSelf ? " active" : " inactive"));
		lines.Add(g.name + (g.collider.enabled ? " collider on" : " collider off"));
		lines.Add(audio == null ? null : g.name + (audio.isPlaying ? " sound playing" : " sound stopped"));
		lines.Add(animation?.lastClip == null ? null : g.name + " animation " + animation.lastClip);
		lines.Add(renderer == null ? null : string.Format(invariant, "{0} offset {1:0.00},{2:0.00}", g.name, renderer.material.mainTextureOffset.x, renderer.material.mainTextureOffset.y));
	}
	lines.Add(Screen.showCursor == null ? null : Screen.showCursor.Value ? "cursor shown" : "cursor hidden");
	lines.Add(Application.loadedLevelName == null ? null : "load " + Application.loadedLevelName);
	lines.Add(Application.quit ? "quit" : null);
	return lines;
}
