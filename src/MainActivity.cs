/*
 * Lists the sections, with their answer counts, for the current train type. Two buttons switch
 * that type between 75 and 76. Two others open the question list with the traintype extra 300 or
 * 1000, and one opens the coin screen.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

namespace lebendeutschbutton
{
    [Activity(Label = "@string/app_name", MainLauncher = true)]
    public class MainActivity : Activity
    {
        DBHelper db;
        RecyclerView fahraslist;
        /// <summary>
        /// The type is kept so that OnResume, after returning from another screen, rebuilds the
        /// list with fresh counts for the last chosen type.
        /// </summary>
        int traintype = 75;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.main);
            db = new DBHelper(this);
            fahraslist = FindViewById<RecyclerView>(Resource.Id.fahraslist);
            fahraslist.SetLayoutManager(new LinearLayoutManager(this));
            // These two buttons only set the type and reload the list; they start no other screen.
            FindViewById<Button>(Resource.Id.btnlearn).Click += (sender, e) => showaqsam(75);
            FindViewById<Button>(Resource.Id.btntrain).Click += (sender, e) => showaqsam(76);
            FindViewById<Button>(Resource.Id.btnall).Click += (sender, e) => openfrage(300);
            FindViewById<Button>(Resource.Id.btnfav).Click += (sender, e) => openfrage(1000);
            FindViewById<Button>(Resource.Id.btncoin).Click += (sender, e) => StartActivity(new Intent(this, typeof(coinrestActivity)));
        }

        protected override void OnResume()
        {
            base.OnResume();
            showaqsam(traintype);
        }

        void showaqsam(int type)
        {
            traintype = type;
            fahraslist.SetAdapter(new PhotoAlbumAdapter2(db.getaqsam(), traintype));
        }

        void openfrage(int type)
        {
            var a = new Intent(this, typeof(allfrageActivity));
            Bundle b = new Bundle();
            b.PutInt("traintype", type);
            a.PutExtras(b);
            StartActivity(a);
        }
    }
}
