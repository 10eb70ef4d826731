/*
 * Static bridge between the game and MoPubAndroid for a top banner and interstitial ads. LazyInit
 * runs once, creating a persistent MoPubAndroidManager object and hooking its interstitial
 * callbacks; each public call invokes it first. An interstitial is requested, shown as soon as it
 * loads, and its failed, shown, clicked and dismissed callbacks are re-raised as this class's
 * events. ShowBanner and ShowInterstitialAd do nothing while GameManager.bIsAdsEnabled is false.
 */
using System;
using UnityEngine;
using EscapeEngine;
using Random = UnityEngine.Random;

 public static class MoPubController
  {
      static bool bInitialized;
      static string kAdUnitIdBanner = "YOUR_BANNER_AD_UNIT_ID";
      static string kAdUnitIdInterstitial = "YOUR_INTERSTITIAL_AD_UNIT_ID";
      
      public static event Action OnInterstitialFailedEvent;
      public static event Action OnInterstitialShownEvent;
      public static event Action OnInterstitialClickedEvent;
      public static event Action OnInterstitialDismissedEvent;

      public static void LazyInit()
      {
          if (bInitialized) return;
          // The flag is set before setup, so every later call returns immediately.
          bInitialized = true;

          GameObject go = new GameObject();
          go.name = "MoPubAndroidManager";
          go.AddComponent<MoPubAndroidManager>();
          // Keeps the manager object alive across scene loads.
          UnityEngine.Object.DontDestroyOnLoad(go);

          MoPubAndroidManager.onInterstitialLoadedEvent += OnInterstitialDidLoadAd;
          MoPubAndroidManager.onInterstitialFailedEvent += OnInterstitialFailed;
          MoPubAndroidManager.onInterstitialShownEvent += OnInterstitialShown;
          MoPubAndroidManager.onInterstitialClickedEvent += OnInterstitialClicked;
          MoPubAndroidManager.onInterstitialDismissedEvent += OnInterstitialDismissed;
      }

      /// <summary>
      /// Shows the interstitial the moment loading finishes, so callers have no separate show step.
      /// </summary>
      static void OnInterstitialDidLoadAd()
      {
          MoPubAndroid.showInterstitalAd();
      }
      
      static void OnInterstitialFailed()
      {
          if (OnInterstitialFailedEvent != null)
              OnInterstitialFailedEvent();
      }
      
      static void OnInterstitialShown()
      {
          if (OnInterstitialShownEvent != null)
              OnInterstitialShownEvent();
      }
      
      static void OnInterstitialClicked()
      {
          if (OnInterstitialClickedEvent != null)
              OnInterstitialClickedEvent();
      }
      
      static void OnInterstitialDismissed()
      {
          if (OnInterstitialDismissedEvent != null)
              OnInterstitialDismissedEvent();
      }
      
      public static void ShowBanner()
      {
          if (!GameManager.Instance.bIsAdsEnabled)
              return;
          
          LazyInit();

          // Any current banner is hidden and destroyed before a new one is created at the top
          // centre and unhidden.
          HideBanner();
          MoPubAndroid.createBanner(kAdUnitIdBanner, MoPubAdPlacement.BANNER_TOP_CENTER);
          MoPubAndroid.hideBanner(false);
      }
      
      public static void HideBanner()
      {
          LazyInit();

          MoPubAndroid.hideBanner(true);
          MoPubAndroid.destroyBanner();
      }
      
      public static void ShowInterstitialAd()
      {
          if (!GameManager.Instance.bIsAdsEnabled)
              return;
          
          LazyInit();

          MoPubAndroid.requestInterstitalAd(kAdUnitIdInterstitial);
      }
 }
