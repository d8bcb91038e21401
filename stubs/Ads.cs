// Stand-in for the Play Services ads, Facebook app-events and in-app billing SDKs: no advert network
// is reached. A banner loads at once; an interstitial is ready once loaded, shows on the device's
// screen, and closing it (back) tells its listener.
using AndroidHost;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;

namespace Android.Gms.Ads
{
    public class AdRequest : Java.Lang.Object
    {
        public class Builder : Java.Lang.Object
        {
            public Builder AddNetworkExtrasBundle(Java.Lang.Class adapterClass, Bundle networkExtras) => this;
            public Builder TagForChildDirectedTreatment(bool tagForChildDirectedTreatment) => this;
            public AdRequest Build() => new AdRequest();
        }
    }

    public abstract class AdListener : Java.Lang.Object
    {
        public virtual void OnAdLoaded() { }
        public virtual void OnAdFailedToLoad(int errorCode) { }
        public virtual void OnAdClosed() { }
        public virtual void OnAdLeftApplication() { }
    }

    public class AdView : View
    {
        bool loaded;
        public AdView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public void LoadAd(AdRequest request) => loaded = true;
        internal override string Describe(string indent) => loaded ? "banner advert" : "banner advert (not loaded)";
    }

    public class InterstitialAd : Java.Lang.Object
    {
        public InterstitialAd(Context context) { }

        public string AdUnitId { get; set; }
        public AdListener AdListener { get; set; }
        public bool IsLoaded { get; private set; }

        public void LoadAd(AdRequest request) => Device.Post(() =>
        {
            IsLoaded = true;
            AdListener?.OnAdLoaded();
        });

        public void Show()
        {
            if (!IsLoaded)
                return;
            IsLoaded = false;
            Device.Advert = this;
        }

        internal void Close()
        {
            Device.Advert = null;
            AdListener?.OnAdClosed();
        }
    }
}

namespace Google.Ads.Mediation.Admob
{
    public class AdMobAdapter : Java.Lang.Object { }
}

namespace Xamarin.Facebook.AppEvents
{
    public class AppEventsLogger : Java.Lang.Object
    {
        public static AppEventsLogger NewLogger(Context context) => new AppEventsLogger();
        public void LogEvent(string eventName, Bundle parameters) => Log.Debug("AppEvents", eventName + " " + parameters);
    }
}

namespace Plugin.InAppBilling
{
    // The app only imports this namespace; no purchase is ever made here.
    public static class CrossInAppBilling { }
}
