using System;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;
using DG;
using DG.Tweening;

namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    // Provides an interface for interacting with a banner ad.
    internal interface IGoogleMobileAdsBannerClient
    {
        // Create a banner view.
        void CreateBannerView(
            string adUnitId, AdSize adSize, AdPosition position);

        // Load an ad.
        void LoadAd(AdRequest request);

        // Show the banner.
        void ShowBannerView();

        // Hide the banner.
        void HideBannerView();

        // Destroy the banner.
        void DestroyBannerView();
    }
}
namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    /// <summary>
    /// Platform client for an interstitial ad; it is created for an ad unit, loaded, and then shown
    /// once IsLoaded reports true.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        // Create an interstitial ad.
        void CreateInterstitialAd(string adUnitId);

        void LoadAd(AdRequest request);

        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();
    }
}
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Where the banner is anchored on the screen.
    /// </summary>
    public enum AdPosition
    {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
namespace GoogleMobileAds.Api
{
    // Gender based ad settings.
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
namespace AnimationOrTween
{
    /// <summary>
    /// Reverse and Forward are -1 and +1 so the value can work as a sign on playback direction;
    /// Toggle is 0.
    /// </summary>
    public enum Direction
    {
        Reverse = -1,
        Toggle = 0,
        Forward = 1
    }
}
namespace AnimationOrTween
{
    // Whether an animation will become disabled after it finishes playing.
    public enum DisableCondition
    {
        /// <summary>
        /// The values follow the Direction signs, so each condition matches the direction it
        /// disables after.
        /// </summary>
        DisableAfterReverse = -1,
        DoNotDisable = 0,
        DisableAfterForward = 1,
    }
}
namespace AnimationOrTween
{
    /// <summary>
    /// Controls what happens when a tween starts on an object that is disabled.
    /// </summary>
    public enum EnableCondition
    {
        DoNothing = 0,
        EnableThenPlay = 1,
        IgnoreDisabledState = 2
    }
}
namespace CodeStage.AdvancedFPSCounter
{
    /// <summary>
    /// Determines current operation mode.
    /// </summary>
    public enum OperationMode : byte
    {
        /// <summary>
        /// Counter is disabled.
        /// </summary>
        Disabled = 0,

        /// <summary>
        /// Background probably measures without showing labels, and Normal measures and shows them.
        /// </summary>
        Background = 1,

        Normal = 2
    };
}
namespace CodeStage.AdvancedFPSCounter
{
    using CodeStage.AdvancedFPSCounter.Labels;

    /// <summary>
    /// Defines current FPS in which state should be switched.
    /// </summary>
    public enum FPSLevel : byte
    {
        /// <summary>
        /// Normal state.
        /// </summary>
        Normal = 0,

        /// <summary>
        /// Warning state.
        /// </summary>
        Warning = 1,

        /// <summary>
        /// Critical state.
        /// </summary>
        Critical = 2
    }
}
namespace CodeStage.AdvancedFPSCounter.Labels
{
    /// <summary>
    /// Controls how Fps label is sticked to the screen.
    /// </summary>
    public enum LabelAnchor : byte
    {
        /// <summary>
        /// Sticks Fps labels to the upper left screen corner.
        /// </summary>
        UpperLeft = 0,
		
        /// <summary>
        /// Sticks Fps labels to the upper right screen corner.
        /// </summary>
        UpperRight = 1,
		
        /// <summary>
        /// Sticks Fps labels to the lower left screen corner.
        /// </summary>
        LowerLeft = 2,
		
        /// <summary>
        /// Sticks Fps labels to the lower right screen corner.
        /// </summary>
        LowerRight = 3,

        /// <summary>
        /// Sticks Fps labels to the upper screen center.
        /// </summary>
        UpperCenter = 4,

        /// <summary>
        /// Sticks Fps labels to the lower screen center.
        /// </summary>
        LowerCenter = 5
    }
}
namespace LitJson
{
    /// <summary>
    /// Writer state used to check that the next token is valid where it is written, in an array, an
    /// object, or in place of a property name.
    /// </summary>
    internal enum Condition
    {
        InArray,
        InObject,
        NotAProperty,
        Property,
        Value
    }
}
namespace LitJson
{
    /// <summary>
    /// The generic form takes a typed object; the internal one takes object so it can be stored for
    /// any type.
    /// </summary>
    internal delegate void ExporterFunc (object obj, JsonWriter writer);
    public delegate void ExporterFunc<T> (T obj, JsonWriter writer);
}
namespace LitJson
{
    internal delegate object ImporterFunc (object input);
    public delegate TValue ImporterFunc<TJson, TValue> (TJson input);
}
namespace LitJson
{
    using System.Reflection;

    // This struct is used internally to store the properties of a given type
    // being exported to cache the results of reflection calls.
    internal struct PropertyMetadata
    {
        /// <summary>
        /// Info is a FieldInfo when IsField is true, otherwise a PropertyInfo.
        /// </summary>
        public MemberInfo Info;
        public bool       IsField;
        public Type       Type;
    }
}
namespace LitJson
{
    /// <summary>
    /// Makes an empty wrapper for the reader to fill.
    /// </summary>
    public delegate IJsonWrapper WrapperFactory ();
}
