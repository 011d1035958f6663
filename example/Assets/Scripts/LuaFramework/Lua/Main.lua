-- The game's main script: starts the ad SDK, shows a banner, and shows an interstitial once it
-- has loaded.
local ad = Admob.Instance()
ad:initSDK(adProperties)

ad.bannerEventHandler = ad.bannerEventHandler + Admob.AdmobEventHandler(function(eventName, msg)
  print("banner:", eventName, msg)
end)
ad:showBannerRelative("banner-unit", adSize, 1)

ad.interstitialEventHandler = ad.interstitialEventHandler + Admob.AdmobEventHandler(function(eventName, msg)
  print("interstitial:", eventName, msg)
  if eventName == "onAdLoaded" and ad:isInterstitialReady() then
    ad:showInterstitial()
  end
end)
ad:loadInterstitial("interstitial-unit")

-- Where the game's frame would.
Admob.UpdateCheck()
