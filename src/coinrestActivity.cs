/*
 * Displays the stored coin balance and lets the user earn coins by watching a rewarded video ad.
 * OnCreate sets up a banner, requests the rewarded video with this activity as its listener, and
 * reads the balance from DBHelper. OnRewarded and the reward button's fallback both add
 * coinrewarded, save the total with updatecoin and refresh txtrest. The rewarded ad follows the
 * activity lifecycle through Resume and Pause, and a fresh video is requested whenever one is
 * closed.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Content;
using System;
using Android.Content.Res;
using Android.Text;
using Android.Gms.Ads.Reward;
using Android.Gms.Ads;
using Android.Views;
using Android.Content.PM;
using Android.Graphics.Drawables;

namespace lebendeutschbutton
{
    [Activity(Label = "coinrestActivity")]
    public class coinrestActivity : Activity, IRewardedVideoAdListener
    {
        int sumright;
        int sumfalse;
        int sumnoanswer;
        int pointplus;
        int pointminus;
        int pointfiveminus;
        int pointnoanswer;
        TextView txtrest;
        TextView txtcright;
        TextView txtfalse;
        TextView txtnoanswer;
        TextView txttpointplus;
        TextView txttpointminus;
        TextView txttpointnoanswer;
        TextView txtreason;
        string result1, reason1, currstadt;
        Button btnreward;
        Button btnnewplay;
        Button btnreplay;
        LinearLayout l4;
        LinearLayout l5;
        LinearLayout l6;
        LinearLayout l1;
        int fahrasnum;
        int traintype1, qstate;
        DBHelper db;
        private AdView adView1;
        IRewardedVideoAd ad;
        int coin;
        int coinrewarded;
        int examtype;
        /// <summary>
        /// The ad SDK calls this when the user earns the reward. It adds the fixed 50 set in
        /// OnCreate (for example, 120 becomes 170) and saves the total before updating the label.
        /// </summary>
        public void OnRewarded(IRewardItem reward)
        {
            coin += coinrewarded;
            db.updatecoin(coin);
            txtrest.Text = coin.ToString();
        }

        /// <summary>
        /// Requests the next video right away so the reward button can show one again.
        /// </summary>
        public void OnRewardedVideoAdClosed()
        {
            ad.LoadAd("ca-app-pub-0000000000000000/0000000000", new AdRequest.Builder().Build());
        }

        /// <summary>
        /// This method and the remaining listener methods are required by IRewardedVideoAdListener
        /// and have no effect here.
        /// </summary>
        public void OnRewardedVideoAdFailedToLoad(int errorCode)
        {
        }

        public void OnRewardedVideoAdLeftApplication()
        {
        }

        public void OnRewardedVideoAdLoaded()
        {
        }

        public void OnRewardedVideoAdOpened()
        {
        }

        public void OnRewardedVideoCompleted()
        {
        }

        public void OnRewardedVideoStarted()
        {
        }

        /// <summary>
        /// Re-reads the balance from the database, so a change saved by another activity appears on
        /// return.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            ad.Resume();
            coin = db.getcoin();
            txtrest.Text = coin.ToString();
        }
        protected override void OnPause()
        {
            // The ad is paused before base.OnPause, which mirrors OnResume, where base runs first.
            ad.Pause();
            base.OnPause();
        }
        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);            
            SetContentView(Resource.Layout.coinrest);
            coinrewarded = 50;
            var AdAppId = "ca-app-pub-0000000000000000~0000000000";
            MobileAds.Initialize(ApplicationContext, AdAppId);
            adView1 = FindViewById<AdView>(Resource.Id.adView1);
            AdRequest adRequest1 = new AdRequest.Builder().Build();
            if (adView1 != null)
            {
                adView1.LoadAd(adRequest1);
            }

            var AdAppId1 = "ca-app-pub-0000000000000000~0000000000";
            MobileAds.Initialize(ApplicationContext, AdAppId1);
            // The instance comes from the application context. This activity becomes its listener
            // before LoadAd, so load and reward callbacks reach it.
            ad = MobileAds.GetRewardedVideoAdInstance(ApplicationContext);
            ad.RewardedVideoAdListener = this;
            ad.LoadAd("ca-app-pub-0000000000000000/0000000000", new AdRequest.Builder().Build());
            // If the first request has not finished loading, a second request is issued.
            if (!ad.IsLoaded)
            {
                ad.LoadAd("ca-app-pub-0000000000000000/0000000000", new AdRequest.Builder().Build());
            }
            // db is assigned after the listener is set. OnRewarded can only fire after ad.Show,
            // which the reward button triggers once OnCreate has finished.
            db = new DBHelper(this);
            Bundle bundle = Intent.Extras;

            btnreward = FindViewById<Button>(Resource.Id.btnreward);
            btnreplay = FindViewById<Button>(Resource.Id.btnreplay);
            txtrest = FindViewById<TextView>(Resource.Id.txtrest);
            btnreward.Text = GetString(Resource.String.o_coinrest);
            coin = db.getcoin();
            txtrest.Text = coin.ToString();
            btnreplay.Visibility = ViewStates.Gone;
            // Charges 20 coins (for example, 50 becomes 30), starts testActivity1 with fahrasnum
            // -1 and traintype 1, and closes this screen. The button is hidden just above.
            btnreplay.Click += delegate
            {
                coin -= 20;
                db.updatecoin(coin);
                Intent cc = new Intent(this, typeof(testActivity1));
                Bundle bundle1 = new Bundle();
                bundle1.PutInt("fahrasnum", -1);
                bundle1.PutInt("traintype", 1);
                cc.PutExtras(bundle1);
                StartActivity(cc);
                Finish();
            };
            // A loaded video is shown and credits coins only through OnRewarded. Otherwise another
            // load is requested, an interstitial is shown instead, and the 50 coins are credited
            // at once.
            btnreward.Click += delegate
            {
                if(ad.IsLoaded)
                {
                    ad.Show();
                }
                else
                {
                    ad.LoadAd("ca-app-pub-0000000000000000/0000000000", new AdRequest.Builder().Build());
                    ShowInterstitial();
                    coin += coinrewarded;
                    db.updatecoin(coin);
                    txtrest.Text = coin.ToString();
                }
            };

            
        }
        /// <summary>
        /// Follows the same pattern as in allfrageActivity: the interstitial is shown from its
        /// AdLoaded callback once IsLoaded is true.
        /// </summary>
        public void ShowInterstitial()
        {
            var FinalInterstitialAd = AdWrapper1.ConstructFullPageAd(this, GetString(Resource.String.BannerAds5CustomUnitID));
            var adListener = new AdListener1();
            adListener.AdLoaded += () =>
            {
                if (FinalInterstitialAd.IsLoaded)
                    FinalInterstitialAd.Show();
            };
            FinalInterstitialAd.AdListener = adListener;
            FinalInterstitialAd.CustomBuild();
        }
    }
}
