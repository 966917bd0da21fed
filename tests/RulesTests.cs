/*
 * Checks rules that hold apart from the tavern screen: protocol numbers map to fresh message
 * objects, an unreadable frame is skipped without stalling the stream, Messenger removal, click
 * throttling, time text, and table and text lookups. Only one test starts a Game; the rest call
 * static or singleton members directly, so they share GlobalData and Messenger state, which is why
 * the assembly attribute in Game.cs runs tests one at a time.
 */
using Civil.Data.Card;
using CommonCommand;
using HotelHero;
using UnityEngine;
using Xunit;

public class RulesTests
{
    [Fact]
    public void EachListedNumberGivesANewMessageOfItsClassAndOthersNull()
    {
        var drink = ProtocolFactory.CreateProtocol(20201004);
        Assert.IsType<C2020_GC_PUB_DRINK>(drink);
        // A second call for the same number must build another instance, not hand back the first.
        Assert.NotSame(drink, ProtocolFactory.CreateProtocol(20201004));
        Assert.IsType<C2016_GC_ACHIEVEMENT>(ProtocolFactory.CreateProtocol(20166802));
        Assert.IsType<C3036_GC_GET_EXPLORE_INFO>(ProtocolFactory.CreateProtocol(30361048));
        Assert.Null(ProtocolFactory.CreateProtocol(30361049));
        Assert.Null(ProtocolFactory.CreateProtocol(0));
    }

    [Fact]
    public void AFrameWithAnUnknownNumberIsDroppedAndTheNextOneStillRead()
    {
        using var game = new Game();
        // If the reader lost its place on this unknown frame, the gold frame after it would never
        // apply and Until would fail after ten seconds.
        game.Server.Push(30361049, 5, 6, 7);
        game.Server.Push(20010111, 777);
        Game.Until(() => GlobalData.PlayerVo.gold == 777);
    }

    class Listener
    {
        public int calls;
        public void Heard(object a, object b, object c) => calls++;
    }

    [Fact]
    public void ANewDelegateOfTheSameTargetAndMethodTakesTheListenerOff()
    {
        var listener = new Listener();
        Messenger.AddListener("rule", new Callback1(listener.Heard));
        Messenger.Broadcast("rule", 1, 2, 3);
        // A new delegate, not the instance that was added, so removal has to match on target and
        // method for calls to stay at 1.
        Messenger.RemoveListener("rule", new Callback1(listener.Heard));
        Messenger.Broadcast("rule", 1, 2, 3);
        Assert.Equal(1, listener.calls);
    }

    [Fact]
    public void ASecondClickWithinTheIntervalIsRefused()
    {
        var utils = SingletonMono<GameBehaviourUtils>.Instance;
        Time.Advance(1);
        // Trace: accepted at t=1; at t=1.5 only .5 has passed, under .8, so refused; at t=1.9 it
        // is .9 since the accepted click, so allowed, meaning the refused click did not restart
        // the interval.
        Assert.True(utils.CheckBtnIsClick(.8f));
        Time.Advance(.5f);
        Assert.False(utils.CheckBtnIsClick(.8f));
        Time.Advance(.4f);
        Assert.True(utils.CheckBtnIsClick(.8f));
    }

    [Fact]
    public void TimeIsWrittenAsHoursMinutesSecondsAndNeverBelowZero()
    {
        // 3723999 ms is 3723 whole seconds, 1h 2m 3s; the 999 ms are dropped.
        Assert.Equal("01:02:03", Util.Instance.GetTime(3723999));
        Assert.Equal("00:00:00", Util.Instance.GetTime(-1000));
    }

    [Fact]
    public void TablesGiveTheirRowsByIdAndTextsByKey()
    {
        var card = (CardData)DATA.GetItemInFileById("card", 1002);
        Assert.Equal(("Oracle", 4, 1002), (card.Name, card.Star, card.BackGroundImage));
        Assert.Null(DATA.GetItemInFileById("card", 999));
        Assert.Equal("2", GlobalData.CommonValue.GetValue(802));
        Assert.Equal(20001, ((CityData)DATA.GetItemInFileById("city", 1)).city_background_audio);
        Assert.Equal("Free {0}/{1}", LS.Str("file_cs_NewCardBagModule_7"));
        // A missing key comes back as the key itself.
        Assert.Equal("no_such_key", LS.Str("no_such_key"));
    }
}
