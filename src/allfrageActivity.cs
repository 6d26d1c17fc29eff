/*
 * Shows a scrollable, searchable list of questions chosen by the training type passed in the
 * launching intent, along with a banner ad and a periodic full-page ad. OnCreate reads the intent
 * extras, picks one of three DBHelper queries from traintype, and binds the result to a
 * single-column grid through PhotoAlbumAdapter3. The search box's TextChanged handler repeats the
 * same choice and rebuilds the adapter. A counter kept in the database makes every third opening
 * of the screen request an interstitial, which is displayed from its load callback.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using System.Collections.Generic;
using Android.Content.Res;
using Android.Content.PM;
using Java.Util;
using Java.Lang;
using System;
using Exception = System.Exception;
using Android.Views;
using ISpeechRecognitionListener = Android.Speech.IRecognitionListener;
using IEnumerable = System.Collections.IEnumerable;
using System.Text;
using AndroidX.RecyclerView.Widget;
using Android.Speech.Tts;
using TextToSpeech = Android.Speech.Tts.TextToSpeech;
using Android.Text;
using Android.Preferences;
using Android.Gms.Ads;
using Android.Gms.Ads.Reward;
using AndroidX.AppCompat.App;
using Newtonsoft.Json;

namespace lebendeutschbutton
{
    [Activity(Label = "allfrageActivity")]
    public class allfrageActivity : Activity
    {
        int[] testtraintype = new int[] { 100, 100 };
        int[] traintraintype = new int[] { 25, 50, 75, 76 };
        /// <summary>
        /// OnCreate turns membership in alltraintype or favtraintype into posall or posfav, and any
        /// other traintype falls through to the per-topic query.
        /// </summary>
        int[] alltraintype = new int[] { 300 };
        int[] favtraintype = new int[] { 1000 };
        private AdView adView1;
        DBHelper db;        
        public string currenttext;
        public Android.Speech.Tts.OperationResult status11;        
        List<Question> questionPlay;        
        Button btn1;
        Button btn2;
        Button btn3;
        Button btn4;
        AndroidX.RecyclerView.Widget.RecyclerView mRecycleView;
        AndroidX.RecyclerView.Widget.LinearLayoutManager mLayoutManager;        
        string fahrasname;
        PhotoAlbumAdapter3 mAdapter;        
        EditText inputSearch;
        public TextToSpeech tts;
        public Button btnSubmit;
        public ListView gvAnswer;
        public ListView gvSuggest;
   
        /// <summary>
        /// posall and posfav hold Array.IndexOf results, so -1 means traintype1 is not in that
        /// array.
        /// </summary>
        int fahrasnum, traintype1, posall, posfav, numad;
        string name1;
        protected override void OnResume()
        {
            base.OnResume();
        }
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.allfrage);
            db = new DBHelper(this);          
            // Intent.Extras must be non-null here, because otherwise GetInt is called on null and
            // throws.
            Bundle bundle = Intent.Extras;
            fahrasnum = bundle.GetInt("fahrasnum");
            traintype1= bundle.GetInt("traintype");
            fahrasname = bundle.GetString("fahrasname");
            // For example, traintype 1000 gives posfav 0 and posall -1, so the list comes from
            // getquestionall with flag 1.
            posfav = System.Array.IndexOf(favtraintype, traintype1);
            posall=System.Array.IndexOf(alltraintype, traintype1);

            inputSearch = FindViewById<EditText>(Resource.Id.inputSearch);
            adView1 = FindViewById<AdView>(Resource.Id.adView1);
            AdRequest adRequest1 = new AdRequest.Builder().Build();
            if (adView1 != null)
            {
                adView1.LoadAd(adRequest1);
            }
            // Type 75 only hides the search box, and its text handler is still attached below.
            if (traintype1 == 75)
            {
                inputSearch.Visibility = ViewStates.Gone;
            }
            inputSearch.Hint = GetString(Resource.String.e_search_questions);
            inputSearch.TextChanged += InputSearch_TextChanged1;
            numad = db.getnumad();
            // For example, a stored count of 3 shows the ad and saves 4. Counts of 4 and 5 show
            // nothing, and 6 shows it again. A count of 0 never shows one.
            if ((numad) % 3==0 && numad > 0)
            {
                ShowInterstitial();
            }
            numad++;
            db.updatenumad(numad);
            mRecycleView = FindViewById<AndroidX.RecyclerView.Widget.RecyclerView>(Resource.Id.aqsamlist);
            questionPlay =new List<Question>();
            // posall is tested first, so it wins if a traintype were in both arrays. The topic
            // query ignores the search text.
            if (posall>-1)
            {
                questionPlay = db.getquestionall(inputSearch.Text, 0);
            }
            else
            if (posfav>-1)
            {
                questionPlay = db.getquestionall(inputSearch.Text, 1);
            }
            else
            {
                questionPlay = db.getquestionfahras(fahrasname, 0);
            }
            // A GridLayoutManager with span 1 lays the items out as a single column.
            mLayoutManager = new GridLayoutManager(this, 1);
            mRecycleView.SetLayoutManager(mLayoutManager);
            mAdapter = new PhotoAlbumAdapter3(questionPlay, traintype1);
            {
                mRecycleView.SetAdapter(mAdapter);
                mRecycleView.SetLayoutManager(mLayoutManager);
            }
        }

        private void InputSearch_TextChanged1(object sender, TextChangedEventArgs e)
        {
            // Every keystroke queries the database again and replaces both the layout manager and
            // the adapter, which discards the previous ones.
            if (posall > -1)
            {
                questionPlay = db.getquestionall(inputSearch.Text, 0);
            }
            else if (posfav>-1)
            {
                questionPlay = db.getquestionall(inputSearch.Text, 1);
            }
            else
            {
                // This branch does not use the search text, so typing reloads the same topic list.
                questionPlay = db.getquestionfahras(fahrasname, 0);
            }
            mLayoutManager = new GridLayoutManager(this, 1);
            mRecycleView.SetLayoutManager(mLayoutManager);
            mAdapter = new PhotoAlbumAdapter3(questionPlay, traintype1);
            {
                mRecycleView.SetAdapter(mAdapter);
                mRecycleView.SetLayoutManager(mLayoutManager);
            }

        }

        private void InputSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (posall > -1)
            {
                questionPlay = db.getquestionall(inputSearch.Text, 0);
            }
            else if (posfav > -1)
            {
                questionPlay = db.getquestionall(inputSearch.Text, 1);
            }
            else
            {
                questionPlay = db.getquestionfahras(fahrasname, 0);
            }            
            mLayoutManager = new GridLayoutManager(this, 2);
            mRecycleView.SetLayoutManager(mLayoutManager);
            mAdapter = new PhotoAlbumAdapter3(questionPlay, traintype1);
            {
                mRecycleView.SetAdapter(mAdapter);
                mRecycleView.SetLayoutManager(mLayoutManager);
            }
        }

        /// <summary>
        /// Builds a new interstitial on each call. Show runs inside the AdLoaded callback after
        /// IsLoaded confirms the ad is ready. The listener is attached before CustomBuild starts
        /// the load, so the loaded event reaches it.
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
