/*
 * Runs the tavern screen end to end: each test builds a Game, which starts the stub server and
 * GameStart, then drives frames with Click, Draw, Run and Until and reads the UI by object name.
 * Server.Push feeds frames into the running game, and the assertions read labels, sprites, colours
 * and scales. Disposing the Game at the end of each using closes the panel, destroys root objects
 * and stops the server, so the next test starts from an empty scene. One test runs the Example
 * program as its own process and drives it through standard input and output.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Civil.Scene;
using CommonCommand;
using HotelHero;
using HotelHero.Event;
using UnityEngine;
using Object = UnityEngine.Object;
using Xunit;
using static Game;

public class TavernTests
{
    [Fact]
    public void TheStartOpensTheTavernWithItsTextsItemsWaitressAndThePlayer()
    {
        using var game = new Game();
        Assert.Equal("Diamonds", Label("zuanshiLabel"));
        Assert.Equal("Exchange", Label("ExchangeLabel"));
        Assert.Equal("Draw ten", Label("lblBuyTen"));
        Assert.Equal(("50000", "3500", "40"), (Label("lblCurrentGold"), Label("lblCurrentDiamond"), Label("labelCup")));
        // From Game.Player, freeDiamond 1 and freeGold 5 fill the "Free {0}/{1}" text as 1/1 and
        // 5/5.
        Assert.Equal(("Free 1/1", "Free 5/5"), (Label("lblDiamondFree"), Label("lblgoldFree")));
        var gold = Get("GoldDisplay").transform.Find("CommonItem");
        Assert.Equal(("frame_1_3", "10001"), (gold.Find("Sprite_Quality").GetComponent<UISprite>().spriteName, gold.Find("Sprite_Icon").GetComponent<UISprite>().spriteName));
        Assert.Equal("10002", Get("DiamondDisplay").transform.Find("CommonItem/Sprite_Icon").GetComponent<UISprite>().spriteName);
        Assert.Null(gold.GetComponent<BoxCollider>());
        var waitress = Object.FindObjectsOfType<BarWindowModel>().Single();
        // The waitress is drawn by her own camera into a render texture, and the tavern's
        // UITexture must show that same texture object.
        Assert.Same(waitress.GetComponentInChildren<Camera>().targetTexture, Get("texture_waitress").GetComponent<UITexture>().mainTexture);
        // The animator can still be null in early frames, so the condition checks it first.
        Until(() => waitress.animator != null && waitress.animator.state == "Idea2");
        // Nothing plays while the tavern is open; after going back the city clip 20001 plays
        // instead.
        Assert.DoesNotContain(Object.FindObjectsOfType<AudioSource>(), a => a.isPlaying);
    }

    [Fact]
    public void TheStartCommandOpensTheTavernAndTakesCommands()
    {
        var root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "stubs", "player.txt"))) root = Path.GetDirectoryName(root);
        var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Example.dll"))
        {
            WorkingDirectory = root, RedirectStandardInput = true, RedirectStandardOutput = true,
        };
        using var example = Process.Start(start);
        example.StandardInput.Write("wait 1\nclick Texture02\nclick nothing\nshow\nquit\n");
        // Closing input marks the end of the script; ReadToEnd then waits for the output stream to
        // close.
        example.StandardInput.Close();
        var output = example.StandardOutput.ReadToEnd();
        Assert.Contains("label lblCurrentGold: 50000", output);
        Assert.Contains("sprite spriteConsumeType: icon-gold coin", output);
        Assert.Contains("no active object named nothing", output);
    }

    [Fact]
    public void EachTabLightsUpAndShowsItsPrice()
    {
        using var game = new Game();
        Click("Texture02");
        // The chosen tab turns white and the other grey, and the gold side grows to 1.1 while the
        // diamond side stays at 1.
        Assert.Equal((Color.white, Color.gray), (Get("Texture02").GetComponent<UITexture>().color, Get("Texture01").GetComponent<UITexture>().color));
        Assert.Equal(("90000", 1.1f, 1f), (Label("lblCostDiamond"), Get("goldObj").transform.localScale.x, Get("diamondObj").transform.localScale.x));
        Assert.True(Active("lblCostGold") && !Active("lblDiamondNum"));
        Click("Texture01");
        Assert.Equal(("2800", Color.white), (Label("lblCostDiamond"), Get("Texture01").GetComponent<UITexture>().color));
        Assert.True(!Active("lblCostGold") && Active("lblDiamondNum"));
    }

    [Fact]
    public void TheAwardViewClosesByItsBackButtonAndByTheMask()
    {
        using var game = new Game();
        Draw("btnBuyOne");
        // The mask is only checked after a further second of frames.
        Run(1);
        Assert.True(Active("Mask"));
        Click("btnAwardBack");
        Assert.False(Active("panelAwardObj"));
        Draw("btnGoldBuyOne");
        Run(1);
        Click("Mask");
        Assert.False(Active("panelAwardObj"));
    }

    [Fact]
    public void ExchangeOpensOverTheTavern()
    {
        using var game = new Game();
        Click("btnExchange");
        Assert.NotNull(Get("GoldsteinExchangePanel").GetComponent<JallavanDialogBase>());
        Assert.True(Active("CardBagPanel"));
    }

    [Fact]
    public void GoingBackClosesTheTavernAndLeavesNothingListening()
    {
        using var game = new Game();
        // The labels are held before leaving, since lookups by name no longer find them once the
        // tavern is gone.
        var cup = Get("labelCup").GetComponent<UILabel>();
        var gold = Get("lblCurrentGold").GetComponent<UILabel>();
        Click("btnGoback");
        Assert.Null(Panel);
        Assert.Empty(Object.FindObjectsOfType<BarWindowModel>());
        Assert.Contains(Object.FindObjectsOfType<AudioSource>(), a => a.isPlaying && a.clip.name == "20001");
        GlobalData.PlayerVo.gold = 1;
        GlobalData.PlayerVo.Cup = 2;
        Messenger.Broadcast(CardSystemEvent.ChangeCard.ToString());
        Messenger.Broadcast(CardSystemEvent.AWAD_CARD_TIPS.ToString(), 1001, false, 0);
        // The labels keep 50000 and 40 although gold and cups changed and both events were
        // broadcast, so no tavern handler still answers them.
        Assert.Equal(("50000", "40"), (gold.text, cup.text));
    }

    [Fact]
    public void GoldAndDiamondFollowNewCardsAndConquestInfo()
    {
        using var game = new Game();
        game.Server.Push(20010111, 1234);
        game.Server.Push(20076036, 9, 1002);
        // Until only reads the label, so this holds whether gold changes on the first frame or
        // after the second.
        Until(() => Label("lblCurrentGold") == "1234");
        game.Server.Push(20010112, 99);
        game.Server.Push(20061002, 40);
        Until(() => Label("lblCurrentDiamond") == "99");
    }

    [Fact]
    public void CupsDropAtOnceAndCountUpWithAPulse()
    {
        using var game = new Game();
        game.Server.Push(20061002, 30);
        // A drop from 40 to 30 shows at once, with no step through 39 and below.
        Until(() => Label("labelCup") == "30");
        game.Server.Push(20061002, 33);
        // A rise from 30 to 33 passes 31 on its way, so the label counts up rather than jumping.
        Until(() => Label("labelCup") == "31");
        Until(() => Label("labelCup") == "33");
        Run(.15f);
        // Shortly after the count ends, the label is scaled above 1; half a second later it is
        // back at exactly 1.
        Assert.True(Get("labelCup").transform.localScale.x > 1);
        Run(.5f);
        Assert.Equal(1f, Get("labelCup").transform.localScale.x);
    }

    [Fact]
    public void RegainingFocusLetsTheBigCardClose()
    {
        using var game = new Game(pool: "pool 1 1002 0");
        Draw("btnBuyOne");
        Until(() => Active("EffectClickBox"));
        UICamera.Click(Get("EffectClickBox"));
        Until(() => Active("panelCardObj"));
        UICamera.Click(Get("spriteOnClickObj"));
        // Before focus returns, a click on the big card leaves it open.
        Assert.True(Active("panelCardObj"));
        Application.Focus(true);
        UICamera.Click(Get("spriteOnClickObj"));
        Assert.False(Active("panelCardObj"));
    }
}
