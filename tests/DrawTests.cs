using System.Collections.Generic;
using System.Linq;
using Civil.Data.Card;
using CommonCommand;
using HotelHero;
using HotelHero.Event;
using UnityEngine;
using Xunit;
using static Game;

public class DrawTests
{
    /// <summary>
    /// The first field of freeGold or freeDiamond is the number of free draws left, and the second
    /// is the wait in milliseconds. "1 2900" shows as a countdown of about 2.9 seconds, and "0 0"
    /// means no free draws left.
    /// </summary>
    static string Player(string gold, string diamond, string freeGold = "5 0", string freeDiamond = "1 0") =>
        $"gold {gold}\ndiamond {diamond}\ncups 40\ncity 1\nseed 3\ncards 1001\nfreeGold {freeGold} 600000\nfreeDiamond {freeDiamond} 600000\n";

    [Fact]
    public void FreeDrawCountdownsTickAndTurnToFree()
    {
        // There are no free gold draws, and the free diamond draw is 2.9 seconds away, so both
        // paid prices show.
        using var game = new Game(Player("50000", "3500", "0 0", "1 2900"));
        var first = Label("lblDiamondFree");
        // Start-up frames may already have used part of the 2.9 seconds, so either 02 or 01 is
        // accepted.
        Assert.Matches("^00:00:0[12] until free$", first);
        Assert.Equal(("300", "No free draws left today", "10000"), (Label("lblDiamondNum"), Label("lblgoldFree"), Label("LabelOneGold")));
        // 1.05 seconds always crosses a whole-second boundary, so the label has to change.
        Run(1.05f);
        Assert.Matches("^00:00:0[01] until free$", Label("lblDiamondFree"));
        Assert.NotEqual(first, Label("lblDiamondFree"));
        // About 3.05 seconds have passed in total, which is past the 2900 ms wait, so the draw
        // turns free.
        Run(2);
        Assert.Equal(("Free 1/1", "Free"), (Label("lblDiamondFree"), Label("lblDiamondNum")));
    }

    /// <summary>Free while a free draw is ready, then paid while the price is there, then the alert.</summary>
    void FreeThenPaidThenAlert(string button, string currencyLabel, string price, ResourceTipEvent tip, string tipText)
    {
        // The callers set the currency equal to one price, so the free draw leaves it at the price
        // and the paid draw leaves 0.
        Draw(button);
        Assert.Equal(price, Label(currencyLabel));
        Click("btnAwardBack");
        Draw(button);
        Assert.Equal("0", Label(currencyLabel));
        Click("btnAwardBack");
        var tipped = 0;
        Callback count = () => tipped++;
        // Messenger is static, so the listener is removed again before this test ends.
        Messenger.AddListener(tip.ToString(), count);
        // This is Click rather than Draw, because no award view opens when the player is short.
        Click(button);
        Assert.Equal(tipText, Get("AlertWindow").transform.Find("Label_Text").GetComponent<UILabel>().text);
        Click("Button_Ok");
        Messenger.RemoveListener(tip.ToString(), count);
        Assert.Equal((1, false), (tipped, Active("AlertWindow")));
    }

    [Fact]
    public void DiamondDrawIsFreeThenPaidThenAlerts()
    {
        using var game = new Game(Player("50000", "300"));
        FreeThenPaidThenAlert("btnBuyOne", "lblCurrentDiamond", "300", ResourceTipEvent.Domonds, "Not enough diamonds. Get more?");
        // The other currency must stay untouched.
        Assert.Equal((0, "50000"), (GlobalData.PlayerVo.DiamondCount, Label("lblCurrentGold")));
    }

    [Fact]
    public void GoldDrawIsFreeThenPaidThenAlerts()
    {
        // "1 0" gives exactly one free gold draw before the paid one.
        using var game = new Game(Player("10000", "3500", "1 0"));
        FreeThenPaidThenAlert("btnGoldBuyOne", "lblCurrentGold", "10000", ResourceTipEvent.Item, "Not enough gold. Get more?");
        Assert.Equal((0, "3500"), (GlobalData.PlayerVo.GoldCount, Label("lblCurrentDiamond")));
    }

    [Fact]
    public void TenDrawCostsDiamondsElseAlerts()
    {
        // 5599 less the ten-draw price of 2800 leaves 2799, which is too little for a second ten
        // draw.
        using var game = new Game(Player("50000", "5599"));
        Draw("btnBuyTen");
        Assert.Equal(("2799", "You got 10 awards"), (Label("lblCurrentDiamond"), Label("labelAwardTips")));
        Until(() => Active("EffectClickBox"));
        Click("EffectClickBox");
        // The reveal needs time to finish, or the button would not respond yet.
        Run(6);
        Click("btnBuyTen");
        Assert.True(Active("AlertWindow"));
    }

    [Fact]
    public void ACardOpensFromItsPackAndAnItemShowsAtOnce()
    {
        // The pool entry's last field, 10, comes back as the soul stone count.
        using (new Game(pool: "pool 1 1001 10"))
        {
            Draw("btnBuyOne");
            Assert.Equal("Effect_CKkabao", Get("Effect_CKkabao").GetComponent<Animator>().state);
            Until(() => Active("EffectClickBox"));
            Assert.NotEqual(Vector3.zero, Get("Shock").transform.localPosition);
            Click("EffectClickBox");
            // Draw buttons stay disabled while a card reveal is running.
            Assert.False(Enabled("btnBuyOne"));
            Run(2.5f);
            Assert.True(Active("panelCardObj"));
            Run(1);
            Assert.Equal(("Knight", 1f), (Label("Label_Name"), Get("CardPrefab").transform.localScale.x));
            Assert.Equal("Converted into 10 soul stones", Label("lblConvert"));
            Click("spriteOnClickObj");
            Assert.False(Active("panelCardObj"));
            Assert.True(Enabled("btnBuyOne") && Enabled("btnAgain"));
        }
        // The default pool gives a non-card award, which shows without a click box after about 0.6
        // seconds.
        using (new Game())
        {
            Draw("btnBuyOne");
            Assert.False(Active("EffectClickBox"));
            Run(.6f);
            Assert.Equal(("Potion", 1f), (Label("Label_Name"), Get("oneAwardObj").transform.Find("0").localScale.x));
            Assert.True(Active("Mask") && Enabled("btnBuyOne"));
        }
    }

    [Fact]
    public void TenRevealStopsAtEachCardAndResumesWhenItCloses()
    {
        using var game = new Game(pool: "pool 3 3001 0, pool 2 2001 5, pool 3 3001 0");
        listAddItemCard[] awards = null;
        // The deal message tells which of the ten slots hold cards.
        Callback<C2020_GC_PUB_DRINK> keep = data => awards = data.cardAddList;
        Messenger.AddListener(CardSystemEvent.GC_CARD_DEAL.ToString(), keep);
        Draw("btnBuyTen");
        Messenger.RemoveListener(CardSystemEvent.GC_CARD_DEAL.ToString(), keep);
        Until(() => Active("EffectClickBox"));
        // UICamera.Click is used instead of Click, so that no extra second runs the reveal past
        // the first card.
        UICamera.Click(Get("EffectClickBox"));
        var cards = Enumerable.Range(0, 10).Where(i => awards[i].type == 2).ToList();
        // The mixed pool has to yield both cards and other awards among the ten, or the
        // stop-and-resume check has nothing to test.
        Assert.InRange(cards.Count, 1, 9);
        Until(() => Active("Pos0"));
        var slots = Enumerable.Range(0, 10).Select(i => Get("Pos" + i).transform.Find(i.ToString())).ToList();
        foreach (var card in cards)
        {
            Until(() => Active("panelCardObj"));
            // The reveal stops at the card: slots up to it are shown at scale 1, and later ones
            // stay at scale 0.
            Assert.True(slots.Take(card + 1).All(s => s.localScale.x == 1) && slots.Skip(card + 1).All(s => s.localScale.x == 0));
            Assert.False(Enabled("btnBuyOne"));
            // The big card only takes the closing click after this wait.
            Run(1.2f);
            Click("spriteOnClickObj");
        }
        Until(() => slots.All(s => s.localScale.x == 1));
        Assert.True(Enabled("btnBuyOne") && Active("btnAgain"));
        Assert.Equal(("Draw ten again", "2800"), (Label("lblAgain"), Label("lblAgainCost")));
    }

    [Fact]
    public void DrawAgainRepeatsTheDrawUnlessShortOrTheBagIsFull()
    {
        // There is no free diamond draw, and 600 covers exactly two draws at 300.
        using var game = new Game(Player("50000", "600", "5 0", "0 0"));
        Draw("btnBuyOne");
        Run(1);
        Click("btnAgain");
        Until(() => Label("lblCurrentDiamond") == "0");
        Run(1);
        Click("btnAgain");
        // The again button is hidden while the alert is open, and Cancel brings it back enabled.
        Assert.False(Active("btnAgain"));
        Click("Button_Cancel");
        Assert.True(Active("btnAgain") && Enabled("btnAgain"));
        // 99 blank cards fill the bag. The bag check comes before the currency check, so a tooltip
        // shows instead of the alert.
        GlobalData.PlayerVo.GetCardsList().AddRange(Enumerable.Repeat(new CardVO(), 99));
        Click("btnAgain");
        Assert.Equal("Your card bag is full.", Get("Tooltip").transform.Find("Label_Text").GetComponent<UILabel>().text);
        Assert.False(Active("AlertWindow"));
        Assert.True(Enabled("btnBuyOne") && Active("btnAgain") && Enabled("btnAgain"));
    }
}
