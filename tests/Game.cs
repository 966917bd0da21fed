using System;
using System.IO;
using System.Linq;
using System.Threading;
using HotelHero;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The program run from its start against the game server stand-in, its frames driven by the test.</summary>
sealed class Game : IDisposable
{
    public const string Player = "gold 50000\ndiamond 3500\ncups 40\ncity 1\nseed 7\ncards 1001\nfreeGold 5 0 600000\nfreeDiamond 1 0 600000\n";
    public readonly GameServer Server;

    public Game(string player = Player, string pool = "pool 3 3001 0")
    {
        GlobalData.PlayerVo = new PlayerVo();
        var file = Path.GetTempFileName();
        File.WriteAllText(file, player + pool.Replace(", ", "\n"));
        Server = new GameServer(file);
        Server.Start();
        new GameObject("GameStart").AddComponent<GameStart>().port = Server.Port;
        Until(() => Label("lblCurrentGold") == GlobalData.PlayerVo.gold.ToString() && Label("lblDiamondFree") != "" && Label("labelCup") != "");
    }

    public static CardBagPanel Panel => UnityEngine.Object.FindObjectsOfType<CardBagPanel>().FirstOrDefault();

    public static void Run(float seconds)
    {
        for (var t = 0f; t < seconds; t += .05f) Time.Advance(.05f);
    }

    /// <summary>Runs frames until the condition holds, waiting for the server where it must.</summary>
    public static void Until(Func<bool> done)
    {
        for (var end = DateTime.Now.AddSeconds(10); !done(); Time.Advance(.02f))
        {
            Assert.True(DateTime.Now < end, "timed out");
            Thread.Sleep(1);
        }
    }

    public static GameObject Get(string name) => GameObject.Find(name);
    public static bool Active(string name) => Get(name) != null;
    public static string Label(string name) => Get(name)?.GetComponent<UILabel>().text;
    public static bool Enabled(string name) => Get(name).GetComponent<UIButton>().isEnabled;

    /// <summary>Clicks the active object of that name, then lets a second pass for the click interval.</summary>
    public static bool Click(string name)
    {
        var clicked = UICamera.Click(Get(name));
        Run(1);
        return clicked;
    }

    /// <summary>A draw from its button to the award view.</summary>
    public static void Draw(string button)
    {
        UICamera.Click(Get(button));
        Until(() => Active("panelAwardObj"));
    }

    public void Dispose()
    {
        Panel?.Close();
        foreach (var go in UnityEngine.Object.FindObjectsOfType<GameObject>().Where(g => g.transform.parent == null)) UnityEngine.Object.Destroy(go);
        Server.Stop();
    }
}
