/*
 * Each test gets a fresh LuaState from NewState, which also resets the Admob stub's static report
 * queue, registers the wrap, sets the adProperties and adSize globals and loads the Lua helpers.
 * Run captures what the stub prints so that a test can compare its log lines. Other tests check
 * their results with Lua asserts. A failing assert, like any Lua error, comes out of DoString as
 * an exception and so fails the test. Reports reach Lua handlers only when UpdateCheck drains the
 * queue, which the helper reported() does.
 */
using System;
using System.Collections.Generic;
using System.IO;
using admob;
using LuaInterface;
using Xunit;

/// <summary>
/// Each job as a game script runs it: a Lua chunk on a LuaState with admob_AdmobWrap.Register
/// called on it, as the example joins them.
/// </summary>
public class AdmobWrapTests
{
    /// <summary>
    /// fails uses string.find with plain set to true, so characters such as '.' and '+' in expected
    /// messages match literally. listen adds a handler through the "ev + f" form, which records
    /// each report as "event msg". reported drains the queue, joins the records with ", " and
    /// starts a new list.
    /// </summary>
    const string Helpers = @"
function fails(message, f, ...)
  local ok, e = pcall(f, ...)
  assert(not ok, 'no error: ' .. message)
  assert(string.find(e, message, 1, true), e)
end
local events = {}
function listen(ad, event)
  ad[event] = ad[event] + Admob.AdmobEventHandler(function(e, m) events[#events + 1] = e .. ' ' .. m end)
end
function reported()
  Admob.UpdateCheck()
  local s = table.concat(events, ', ')
  events = {}
  return s
end";

    static LuaState NewState()
    {
        // The queue is static and shared by every Admob, so without this, actions left by an
        // earlier test, or a queue that test assigned, would carry into this one.
        Admob.admobQueue = new Queue<Action>();
        LuaState state = new LuaState();
        admob_AdmobWrap.Register(state);
        state["adProperties"] = new AdProperties();
        state["adSize"] = new AdSize();
        state.DoString(Helpers);
        return state;
    }

    /// <summary>
    /// Runs chunk and returns what the ad stand-in printed.
    /// </summary>
    static string Run(string chunk)
    {
        // Console.SetOut is process-wide, so the finally block restores the writer even when the
        // chunk throws.
        TextWriter console = Console.Out;
        StringWriter printed = new StringWriter();
        Console.SetOut(printed);
        try
        {
            NewState().DoString(chunk);
        }
        finally
        {
            Console.SetOut(console);
        }
        // WriteLine ends lines with Environment.NewLine, so "\r\n" is turned into "\n" to let the
        // expected strings match on every platform.
        return printed.ToString().Replace("\r\n", "\n");
    }

    [Fact]
    public void InstanceIsSharedAndNewIsNot()
    {
        // Instance returns one cached object on every call, while New gives a distinct object each
        // time.
        Run("local ad = Admob.Instance() assert(ad == Admob.Instance() and Admob.New() ~= ad and Admob.New() ~= Admob.New())");
    }

    [Fact]
    public void InitSdkGetsTheProperties()
    {
        // AdProperties does not override ToString, so Log prints its full type name.
        Assert.Equal("initSDK admob.AdProperties\n", Run("Admob.New():initSDK(adProperties)"));
    }

    [Fact]
    public void BannersTakeDefaultsAndNames()
    {
        // The expected lines show 2.9 arriving as 2, an omitted marginY as 0 and an omitted name
        // as defaultBanner. The set holds defaultBanner, top and corner after the shows, because a
        // repeated name is kept once. After defaultBanner and top are removed, the second removal
        // of defaultBanner finds none and removeAllBanner counts 1 (corner).
        Assert.Equal(
            "showBannerRelative unit admob.AdSize 2 0 defaultBanner\n" +
            "showBannerRelative unit admob.AdSize 1 5 defaultBanner\n" +
            "showBannerRelative unit admob.AdSize 1 5 top\n" +
            "showBannerAbsolute unit admob.AdSize 10 20 defaultBanner\n" +
            "showBannerAbsolute unit admob.AdSize 10 20 corner\n" +
            "removeBanner defaultBanner removed\n" +
            "removeBanner top removed\n" +
            "removeBanner defaultBanner none shown\n" +
            "removeAllBanner 1\n", Run(@"
local ad = Admob.New()
ad:showBannerRelative('unit', adSize, 2.9)
ad:showBannerRelative('unit', adSize, 1, 5)
ad:showBannerRelative('unit', adSize, 1, 5, 'top')
ad:showBannerAbsolute('unit', adSize, 10, 20)
ad:showBannerAbsolute('unit', adSize, 10, 20, 'corner')
ad:removeBanner()
ad:removeBanner('top')
ad:removeBanner('defaultBanner')
ad:removeAllBanner()"));
    }

    [Fact]
    public void InterstitialLoadsAndShowsOnce()
    {
        // Showing clears the loaded ad, so readiness goes false, true, false. reported() then
        // yields the three queued events in the order they were enqueued.
        Run(@"
local ad = Admob.New()
listen(ad, 'interstitialEventHandler')
assert(ad:isInterstitialReady() == false)
ad:loadInterstitial('unit')
assert(ad:isInterstitialReady() == true)
ad:showInterstitial()
assert(ad:isInterstitialReady() == false)
assert(reported() == 'onAdLoaded unit, onAdOpened unit, onAdClosed unit')");
    }

    [Fact]
    public void RewardedVideoLoadsShowsAndRewards()
    {
        // The same cycle as the interstitial, with onRewarded queued between onAdOpened and
        // onAdClosed.
        Run(@"
local ad = Admob.New()
listen(ad, 'rewardedVideoEventHandler')
assert(ad:isRewardedVideoReady() == false)
ad:loadRewardedVideo('unit')
assert(ad:isRewardedVideoReady() == true)
ad:showRewardedVideo()
assert(ad:isRewardedVideoReady() == false)
assert(reported() == 'onAdLoaded unit, onAdOpened unit, onRewarded unit, onAdClosed unit')");
    }

    [Fact]
    public void NativeBannersAreKeptApartFromBanners()
    {
        // Native banners go into their own set, so removeBanner() with the default name finds none
        // even though a default native banner is shown. The second reload finds nothing and
        // enqueues nothing, so only three onAdLoaded reports arrive: two from the shows and one
        // from the first reload. The banner listener hears nothing because no plain banner is ever
        // shown.
        Assert.Equal(
            "showNativeBannerRelative unit admob.AdSize 1 0 defaultNativeBanner\n" +
            "showNativeBannerAbsolute unit admob.AdSize 3 4 side\n" +
            "reloadNativeBanner defaultNativeBanner reloaded\n" +
            "removeBanner defaultBanner none shown\n" +
            "removeNativeBanner defaultNativeBanner removed\n" +
            "reloadNativeBanner defaultNativeBanner none shown\n" +
            "removeNativeBanner side removed\n", Run(@"
local ad = Admob.New()
listen(ad, 'nativeBannerEventHandler')
listen(ad, 'bannerEventHandler')
ad:showNativeBannerRelative('unit', adSize, 1)
ad:showNativeBannerAbsolute('unit', adSize, 3, 4, 'side')
ad:reloadNativeBanner()
ad:removeBanner()
ad:removeNativeBanner()
ad:reloadNativeBanner()
ad:removeNativeBanner('side')
assert(reported() == 'onAdLoaded defaultNativeBanner, onAdLoaded side, onAdLoaded defaultNativeBanner')"));
    }

    [Fact]
    public void HandlersHearReportsOnUpdateCheckUntilRemoved()
    {
        // withSelf is built with a table, so its Lua function receives that table first. Nothing
        // is heard before UpdateCheck. After h is removed, the show of 'b' reaches only withSelf,
        // giving "onAdLoaded" from h, then "obj defaultBanner" and "obj b".
        Run(@"
local ad, got = Admob.New(), {}
local h = Admob.AdmobEventHandler(function(e, m) got[#got + 1] = e end)
local withSelf = Admob.AdmobEventHandler(function(self, e, m) got[#got + 1] = self.name .. ' ' .. m end, {name = 'obj'})
ad.bannerEventHandler = ad.bannerEventHandler + h
ad.bannerEventHandler = ad.bannerEventHandler + withSelf
ad:showBannerRelative('unit', adSize, 0)
assert(#got == 0)
Admob.UpdateCheck()
ad.bannerEventHandler = ad.bannerEventHandler - h
ad:showBannerRelative('unit', adSize, 0, 0, 'b')
Admob.UpdateCheck()
assert(table.concat(got, ', ') == 'onAdLoaded, obj defaultBanner, obj b', table.concat(got, ', '))");
    }

    [Fact]
    public void AssignedQueueServesEveryAdmob()
    {
        LuaState state = NewState();
        Queue<Action> queue = new Queue<Action>();
        state["queue"] = queue;
        // Assigning the pushed C# queue from Lua replaces the static field, so loadInterstitial
        // enqueues into it. Its single action stays undrained.
        state.DoString("assert(Admob.admobQueue ~= queue) Admob.admobQueue = queue assert(Admob.admobQueue == queue) Admob.New():loadInterstitial('unit')");
        Assert.Same(queue, Admob.admobQueue);
        Assert.Single(queue);
    }

    [Fact]
    public void ToStringNamesTheObject()
    {
        // The object class's __tostring uses Convert.ToString, which gives the full type name
        // because Admob does not override ToString.
        Run("assert(tostring(Admob.New()) == 'admob.Admob')");
    }

    [Fact]
    public void ScriptsAreFoundInLuaDir()
    {
        // Application.dataPath in this setup is the current directory plus "Assets", so luaDir
        // lies under the working directory, where the test writes the file that DoFile looks for
        // first.
        Assert.Equal(Directory.GetCurrentDirectory() + "/Assets/Scripts/LuaFramework/Lua", LuaConst.luaDir);
        Assert.Equal(UnityEngine.Application.persistentDataPath + "/Android/Lua/mobdebug/", LuaConst.zbsDir);
        Directory.CreateDirectory(LuaConst.luaDir);
        File.WriteAllText(LuaConst.luaDir + "/Found.lua", "found = tostring(Admob.Instance())");
        LuaState state = NewState();
        state.DoFile("Found.lua");
        state.DoString("assert(found == 'admob.Admob')");
    }

    [Fact]
    public void CallsWithWrongArgumentsFail()
    {
        // self counts toward the argument count, so initSDK called with only self reports that 2
        // arguments were expected. A relative show without a position matches no call form. 'top'
        // in the position slot fails the number check. The absolute shows and the removes are
        // given too many arguments.
        Run(@"
fails('invalid arguments to ctor method: admob.Admob.New', Admob.New, 1)
local ad = Admob.New()
fails('2 arguments expected, got 1', ad.initSDK, ad)
fails('admob.AdProperties expected, got admob.AdSize', ad.initSDK, ad, adSize)
for _, name in ipairs({'showBannerRelative', 'showNativeBannerRelative'}) do
  fails('invalid arguments to method: admob.Admob.' .. name, ad[name], ad, 'unit', adSize)
  fails('number expected, got string', ad[name], ad, 'unit', adSize, 'top')
end
for _, name in ipairs({'showBannerAbsolute', 'showNativeBannerAbsolute'}) do
  fails('invalid arguments to method: admob.Admob.' .. name, ad[name], ad, 'unit', adSize, 1, 2, 'a', 3)
end
for _, name in ipairs({'removeBanner', 'removeNativeBanner', 'reloadNativeBanner'}) do
  fails('invalid arguments to method: admob.Admob.' .. name, ad[name], ad, 'a', 'b')
end");
    }

    [Fact]
    public void EventsAndQueueRefuseOtherValues()
    {
        // An event accepts only the result of "ev + f" or "ev - f". A self given explicitly as nil
        // must be a table. A number cannot be assigned where a Queue is expected.
        Run(@"
local ad = Admob.New()
for _, event in ipairs({'bannerEventHandler', 'interstitialEventHandler', 'rewardedVideoEventHandler', 'nativeBannerEventHandler'}) do
  fails(""The event 'admob.Admob."" .. event .. ""' can only appear on the left hand side of += or -="", function() ad[event] = print end)
end
fails('table expected, got nil', Admob.AdmobEventHandler, print, nil)
fails('Queue', function() Admob.admobQueue = 1 end)");
    }
}
