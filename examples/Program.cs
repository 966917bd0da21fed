// The engine's part and no more: starts the game server stand-in, creates the start object as a scene
// would, runs frames in real time and takes commands from standard input (see the README).
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using UnityEngine;

// The path in the first argument, or stubs/player.txt if none is given, goes to the GameServer.
var server = new GameServer(args.Length > 0 ? args[0] : "stubs/player.txt");
server.Start();
// GameStart connects to this port in its Start, so the port must be set here, before any frame
// runs.
new GameObject("GameStart").AddComponent<GameStart>().port = server.Port;

var commands = new BlockingCollection<string>();
// Console.ReadLine blocks, so a background thread feeds lines into the queue; CompleteAdding at
// end of input lets the main loop stop once the queue is empty.
new Thread(() =>
{
    for (string line; (line = Console.ReadLine()) != null; ) commands.Add(line);
    commands.CompleteAdding();
}) { IsBackground = true }.Start();

var clock = Stopwatch.StartNew();
var last = 0.0;
var busyUntil = 0.0;
// Each frame sleeps about 16 ms and then advances engine time by the real seconds since the last
// frame, so waits and animations follow wall-clock time.
void Frame()
{
    Thread.Sleep(16);
    var now = clock.Elapsed.TotalSeconds;
    UnityEngine.Time.Advance((float)(now - last));
    last = now;
}

while (true)
{
    Frame();
    // A pending wait holds commands back while frames keep running: with last at 2.0 and "wait
    // 1.5", busyUntil is 3.5, and no command is taken until a frame ends at or after 3.5.
    if (last < busyUntil || !commands.TryTake(out var line))
    {
        // The loop ends only when input is closed and drained and no wait is pending.
        if (commands.IsCompleted && last >= busyUntil) break;
        continue;
    }
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    Console.WriteLine("> " + line);
    switch (words[0])
    {
        case "click":
            var target = GameObject.Find(words[1]);
            if (target == null) Console.WriteLine("no active object named " + words[1]);
            else if (!UICamera.Click(target)) Console.WriteLine(words[1] + " is disabled");
            break;
        case "wait":
            busyUntil = last + double.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture);
            break;
        case "focus":
            Application.Focus(words[1] == "on");
            break;
        case "push":
            server.Push(int.Parse(words[1]), words.Skip(2).Select(int.Parse).ToArray());
            break;
        case "show":
            // What is active and not scaled down to nothing.
            bool Seen(Component c) => c.transform.localScale.x != 0 && (c.transform.parent == null || Seen(c.transform.parent));
            foreach (var label in UnityEngine.Object.FindObjectsOfType<UILabel>().Where(Seen)) Console.WriteLine($"  label {label.name}: {label.text}");
            foreach (var sprite in UnityEngine.Object.FindObjectsOfType<UISprite>().Where(Seen)) Console.WriteLine($"  sprite {sprite.name}: {sprite.spriteName}");
            foreach (var button in UnityEngine.Object.FindObjectsOfType<UIButton>().Where(Seen)) Console.WriteLine($"  button {button.name}: {(button.isEnabled ? "enabled" : "disabled")}");
            // Sounds are listed by clip name whenever they are playing, whatever their scale.
            foreach (var audio in UnityEngine.Object.FindObjectsOfType<AudioSource>().Where(a => a.isPlaying)) Console.WriteLine($"  playing {audio.clip.name}");
            break;
        case "quit":
            server.Stop();
            return;
        default:
            Console.WriteLine("commands: click NAME, wait SECONDS, focus on|off, push NUMBER [INT...], show, quit");
            break;
    }
}
server.Stop();
