/*
 * Shows lists in Android RecyclerViews and opens an activity when a row is tapped. There is one
 * adapter and view holder pair for aqsam1 categories and one for Question items, plus a small
 * one-entry drawable album. Each adapter inflates a row layout and builds a holder, handing it the
 * adapter's OnClick. The holder reports the row position through OnClick, and the adapter raises
 * ItemClick with it. On bind, setValueToTools fills the holder's views and copies the adapter's
 * train type into the holder. The holder's inner ln click reads that train type later to choose
 * the target activity and its Bundle extras.
 */
using System;

using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace lebendeutschbutton
{
	/// <summary>
	/// Album of Photo2 entries. Every instance reads the same static array.
	/// </summary>
	public class PhotoAlbum2
	{
		Photo2[] photos;

		public PhotoAlbum2()
		{
			// Array assignment copies the reference, so all albums share listPhoto and a change
			// through one is seen by all.
			photos = listPhoto;
			random = new Random();
		}
		/// <summary>
		/// Holds a single entry, so numPhoto is 1 and only index 0 is valid.
		/// </summary>
		static Photo2[] listPhoto =
		{


				new Photo2() {mPhotoID = Resource.Drawable.Nice3}
				

		};
		  Random random;
		
		
		public int numPhoto { get { return photos.Length; } }
		/// <summary>
		/// Indexes the array directly, so any i outside 0..numPhoto-1 throws
		/// IndexOutOfRangeException.
		/// </summary>
		public Photo2 this[int i] { get { return photos [i]; } }
		
	}
	
	/// <summary>
	/// Holder for inflater_tel rows. View lookups run once in the constructor and are reused each
	/// time the row is rebound.
	/// </summary>
	public class PhotoViewHolder2 : AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder
	{
		
	
		public TextView qtext{ get; set; }
		public TextView txtcount{ get; set; }
		public TextView txtfahrasnum{ get; set; }
		public TextView txtpercent{ get; set; }
		public LinearLayout lnpercent{ get; set; }
		public LinearLayout ln{ get; set; }
		/// <summary>
		/// Set by the adapter on every bind and read only when ln is clicked, so a recycled row
		/// launches according to its latest bind.
		/// </summary>
		public	int traintype { get; set; }
		/// <summary>
		/// If the layout lacks Resource.Id.ln, FindViewById returns null and the ln.Click
		/// subscription below throws NullReferenceException.
		/// </summary>
		public PhotoViewHolder2(View itemview, Action<int> listener) : base(itemview)
		{		
			qtext = itemview.FindViewById<TextView>(Resource.Id.txtfahrastext);
				txtcount = itemview.FindViewById<TextView>(Resource.Id.txtfahrascount);
				txtfahrasnum = itemview.FindViewById<TextView>(Resource.Id.txtfahrasnum);
				txtpercent= itemview.FindViewById<TextView>(Resource.Id.txtpercent);
				lnpercent= itemview.FindViewById<LinearLayout>(Resource.Id.lnpercent);
				ln= itemview.FindViewById<LinearLayout>(Resource.Id.ln);
			
			
			
			// Only 75 opens allfrageActivity. Every other value opens testActivity1 with fahrasnum
			// -76 and traintype 76, whatever was bound; for example, a bound 10 still sends 76.
			ln.Click += (sender, e) =>

			{
				
				if(this.traintype==75 )
				{
					var a = new Android.Content.Intent(itemview.Context, typeof(allfrageActivity));
					Bundle b = new Bundle();
					b.PutInt("fahrasnum", -75);
					b.PutInt("traintype", 75);
					// The name is read at click time, so it is the text of the last bind.
					b.PutString("fahrasname", qtext.Text);
					a.PutExtras(b);
					itemview.Context.StartActivity(a);
				}
				else
				{
					
					var a = new Android.Content.Intent(itemview.Context, typeof(testActivity1));
					Bundle b = new Bundle();
					b.PutInt("fahrasnum", -76);
					b.PutInt("traintype", 76);
					b.PutString("fahrasname", qtext.Text);
					a.PutExtras(b);
					itemview.Context.StartActivity(a);

				}
			};
		
			
			// Position is read when the click happens, so the listener gets the row's current
			// adapter position rather than the one at creation.
			itemview.Click += (sender, e) => listener(base.Position);
		}
	}


	/// <summary>
	/// Drawable resource id with an optional caption; the shown album entry sets only the id.
	/// </summary>
	public class Photo2
	{
		public int mPhotoID { get; set; }
		public string mCaption{ get; set; }
	}
	/// <summary>
	/// Holder for list_item rows, set up the same way as PhotoViewHolder2 with extra question
	/// fields.
	/// </summary>
	public class PhotoViewHolder3 : AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder
	{
		public TextView qtext{ get; set; }
		public TextView answertext{ get; set; }
		public TextView qnumtext{ get; set; }
		public TextView qindex{ get; set; }
		public TextView txtpercent{ get; set; }
		public TextView txtfahras{ get; set; }
		public LinearLayout lnpercent{ get; set; }
		public LinearLayout ln{ get; set; }
		public ImageView img1{ get; set; }
		public int traintype { get; set; }
		public PhotoViewHolder3(View itemview, Action<int> listener) : base(itemview)
		{
			img1 = itemview.FindViewById<ImageView>(Resource.Id.img1);
			qtext = itemview.FindViewById<TextView>(Resource.Id.txtfahrastext);
			qindex = itemview.FindViewById<TextView>(Resource.Id.txtsavenum);
			answertext = itemview.FindViewById<TextView>(Resource.Id.txtfahrascount);
			qnumtext = itemview.FindViewById<TextView>(Resource.Id.txtfahrasnum);
			txtfahras = itemview.FindViewById<TextView>(Resource.Id.txtfahras);
			txtpercent = itemview.FindViewById<TextView>(Resource.Id.txtpercent);
			lnpercent = itemview.FindViewById<LinearLayout>(Resource.Id.lnpercent);
			ln = itemview.FindViewById<LinearLayout>(Resource.Id.ln);

			// All three branches open testActivity1 with fahrasnum -75. Only the traintype extra
			// differs: 300 and 1000 pass through, and any other value is sent as 75. qnum travels
			// as the string shown in qnumtext, not as an int.
			ln.Click += (sender, e) =>

			{

				if (this.traintype == 300)
				{
					var a = new Android.Content.Intent(itemview.Context, typeof(testActivity1));
					Bundle b = new Bundle();
					b.PutInt("fahrasnum", -75);
					b.PutInt("traintype", 300);
					b.PutString("fahrasname", txtfahras.Text);
					b.PutString("qnum", qnumtext.Text);
					a.PutExtras(b);
					itemview.Context.StartActivity(a);
				}
				else
				if (this.traintype == 1000)
				{
					var a = new Android.Content.Intent(itemview.Context, typeof(testActivity1));
					Bundle b = new Bundle();
					b.PutInt("fahrasnum", -75);
					b.PutInt("traintype", 1000);
					b.PutString("fahrasname", txtfahras.Text);
					b.PutString("qnum", qnumtext.Text);
					a.PutExtras(b);
					itemview.Context.StartActivity(a);
				}
				else
				{
					var a = new Android.Content.Intent(itemview.Context, typeof(testActivity1));
					Bundle b = new Bundle();
					b.PutInt("fahrasnum", -75);
					b.PutInt("traintype", 75);
					b.PutString("fahrasname", txtfahras.Text);
					b.PutString("qnum", qnumtext.Text);
					a.PutExtras(b);
					itemview.Context.StartActivity(a);

				}
			};


			itemview.Click += (sender, e) => listener(base.Position);
		}
	}
	/// <summary>
	/// Adapter over the caller's aqsam1 list, kept by reference, so ItemCount and binding read
	/// whatever the list holds at that moment.
	/// </summary>
	public class PhotoAlbumAdapter2 : AndroidX.RecyclerView.Widget.RecyclerView.Adapter
	{
		public System.Collections.Generic.List<aqsam1> mAqsam;
		/// <summary>
		/// Copied into each holder on bind so the holder's click handler can read it.
		/// </summary>
		public	int mtraintype;
		public PhotoAlbumAdapter2(System.Collections.Generic.List<aqsam1> aqsamPlay,int traintype)
		{
			
			mAqsam = aqsamPlay;
			
				mtraintype=traintype;
		}

		public event EventHandler<int> ItemClick;

		public override int ItemCount
		{
			get { return mAqsam.Count; }
		}

		public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
		{
			// Holders come from OnCreateViewHolder, so the cast holds. A holder of any other type
			// would give null here and make setValueToTools throw.
			var vh = holder as PhotoViewHolder2;
			setValueToTools(position, vh, mAqsam, mtraintype);
		}


		public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(Android.Views.ViewGroup parent, int viewType)
		{
			View itemView = LayoutInflater.From(parent.Context).
						Inflate(Resource.Layout.inflater_tel, parent, false);
			PhotoViewHolder2 vh = new PhotoViewHolder2(itemView, OnClick);
			return vh;
		}


		/// <summary>
		/// Forwards holder clicks to subscribers; the null check makes a click with no subscribers
		/// do nothing.
		/// </summary>
		void OnClick(int obj)
		{
			if (ItemClick != null)
				ItemClick(this, obj);
		}

		public void setValueToTools(int index, PhotoViewHolder2 vh, System.Collections.Generic.List<aqsam1> aqsamPlay, int traintype1)
		{
			vh.traintype = traintype1;
			vh.qtext.Text = aqsamPlay[index].name1;
			vh.txtfahrasnum.Text = aqsamPlay[index].id.ToString()??"";
			vh.txtcount.Text = aqsamPlay[index].min1.ToString() ?? "";

			// Integer percentage of right answers over right, wrong and unanswered, truncated. For
			// example, 2 right, 1 wrong and 0 unanswered give 200/3 = 66. A zero total yields 0
			// instead of a DivideByZeroException.
			int ansf = aqsamPlay[index].anstrue;
			int anssum = aqsamPlay[index].anstrue + aqsamPlay[index].ansfalse + aqsamPlay[index].ansno;
			int ansmod = anssum == 0 ? 0 : ansf * 100 / anssum;

			vh.txtpercent.Text = ansmod.ToString() + "%";

			// Zero width with weight ansmod makes a horizontal LinearLayout parent size the view
			// by its weight share. A 0% row gets weight 0 and so no width.
			LinearLayout.LayoutParams para = new LinearLayout.LayoutParams(0, LinearLayout.LayoutParams.MatchParent, ansmod);
			vh.txtpercent.LayoutParameters = new LinearLayout.LayoutParams(para);
		}
	}

	/// <summary>
	/// Same adapter pattern as PhotoAlbumAdapter2, over Question items and the list_item layout.
	/// </summary>
	public class PhotoAlbumAdapter3 : AndroidX.RecyclerView.Widget.RecyclerView.Adapter
	{
		public System.Collections.Generic.List<Question> mQuestion;
		public	int mtraintype;
		public PhotoAlbumAdapter3(System.Collections.Generic.List<Question> questionPlay, int traintype)
		{
			
			mQuestion = questionPlay;
			
				mtraintype=traintype;
		}

		public event EventHandler<int> ItemClick;

		public override int ItemCount
		{
			get { return mQuestion.Count; }
		}

		public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
		{
			// The same cast reasoning as in PhotoAlbumAdapter2 applies to PhotoViewHolder3.
			var vh = holder as PhotoViewHolder3;
			setValueToTools(position, vh, mQuestion, mtraintype);
		}


		public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(Android.Views.ViewGroup parent, int viewType)
		{
			View itemView = LayoutInflater.From(parent.Context).
						Inflate(Resource.Layout.list_item, parent, false);
			PhotoViewHolder3 vh = new PhotoViewHolder3(itemView, OnClick);
			return vh;
		}


		void OnClick(int obj)
		{
			if (ItemClick != null)
				ItemClick(this, obj);
		}

		public void setValueToTools( int index, PhotoViewHolder3 vh, System.Collections.Generic.List<Question> questionPlay, int traintype1)
		{
			vh.traintype = traintype1;

			var imgname = questionPlay[index].imgname;


			// Holders are recycled, so the image is hidden on every bind first. Otherwise a
			// previous row's picture would stay visible on a row without one. A null imgname
			// throws at the Length check.
			vh.img1.Visibility = ViewStates.Gone;
			if (imgname.Length > 0)
			{
				vh.img1.Visibility = ViewStates.Visible;
				// Reflection looks up a public static field of Resource.Drawable named exactly
				// imgname. If there is no such field, GetField returns null and GetValue throws
				// NullReferenceException.
				var tbResourceID = (int)typeof(Resource.Drawable).GetField(imgname).GetValue(null);
					vh.img1.SetBackgroundResource(tbResourceID);
			}

			// Defaults to ans1, then takes the first flag equal to 1 in order 1 to 4. If ans2true
			// and ans3true are both 1, ans2 is shown. If no flag is 1, ans1 is shown.
			var rightanswer = questionPlay[index].ans1;
			int an1 = questionPlay[index].ans1true;
			int an2 = questionPlay[index].ans2true;
			int an3 = questionPlay[index].ans3true;
			int an4 = questionPlay[index].ans4true;
			if (an1 == 1)
			{
				rightanswer = questionPlay[index].ans1;

			}

			else if (an2 == 1)
			{
				rightanswer = questionPlay[index].ans2;
			}
			else if (an3 == 1)
			{
				rightanswer = questionPlay[index].ans3;
			}
			else if (an4 == 1)
			{
				rightanswer = questionPlay[index].ans4;
			}
	

			vh.txtfahras.Text = questionPlay[index].typ1;
			vh.qtext.Text = questionPlay[index].qtext;
			// Shows the 1-based list position, so position 0 displays "1", independent of qnum.
			vh.qindex.Text = (index+1).ToString();
			vh.answertext.Text = rightanswer;
			vh.qnumtext.Text = questionPlay[index].qnum.ToString()??"";
		}
	}



/// <summary>
/// Plain data record for one question, filled only through a positional constructor.
/// </summary>
public class Question
	{
		public int qnum { get; set; }
		public string qtext { get; set; }
		public string ans1 { get; set; }
		public string ans2 { get; set; }
		public string ans3 { get; set; }
		public string ans4 { get; set; }
		public int ans1true { get; set; }
		public int ans2true { get; set; }
		public int ans3true { get; set; }
		public int qtype { get; set; }
		public int qdegree { get; set; }
		public string typ1 { get; set; }
		public string typ2 { get; set; }
		public int lastans { get; set; }
		public int sumansfalse { get; set; }
		public int sumansright { get; set; }
		public string imgname { get; set; }
		public int ans1answered { get; set; }
		public int ans2answered { get; set; }
		public int ans3answered { get; set; }
		public int answered { get; set; }
		public string videoname { get; set; }
		public string typ3 { get; set; }
		public int sortnum { get; set; }
		public string numval { get; set; }
		public string numvaltrue { get; set; }
		public int examimagenum { get; set; }
		public string examvideoname { get; set; }
		public int examreview { get; set; }
		public int fav { get; set; }
		public string tubeaddress { get; set; }
		public string qar { get; set; }
		public string ans1ar { get; set; }
		public string ans2ar { get; set; }
		public string ans3ar { get; set; }
		public string ans4ar { get; set; }
		public int ans4true { get; set; }
		/// <summary>
		/// Arguments must follow this exact order, with Typ3 after Videoname and Ans4true last.
		/// Many neighbouring parameters share int or string types, so a swapped pair compiles and
		/// silently stores values in the wrong fields.
		/// </summary>
		public Question(int Qnum, string Qtext, string Ans1, string Ans2, string Ans3, string Ans4, int Ans1true, int Ans2true, int Ans3true, int  Qtype, int Qdegree, string Typ1, string Typ2, int Lastans, int Sumansfalse, int Sumansright, string Imgname, int Ans1answered, int Ans2answered, int Ans3answered,int Answered, string Videoname,string Typ3,int Sortnum, string Numval, string Numvaltrue, int Examimagenum, string Examvideoname, int Examreview, int Fav, string Tubeaddress,string Qar, string Ans1ar, string Ans2ar, string Ans3ar, string Ans4ar, int Ans4true)
		{
			qnum = Qnum;
			qtext = Qtext;
			ans1 = Ans1;
			ans2 = Ans2;
			ans3 = Ans3;
			ans4 = Ans4;
			ans1true = Ans1true;
			ans2true = Ans2true;
			ans3true = Ans3true;
			qtype = Qtype;
			qdegree = Qdegree;
			typ1 = Typ1;
			typ2 = Typ2;
			typ3 = Typ3;
			lastans = Lastans;
			sumansfalse = Sumansfalse;
			sumansright = Sumansright;
			imgname = Imgname;
			ans1answered = Ans1answered;
			ans2answered = Ans2answered;
			ans3answered = Ans3answered;
			answered = Answered;
			videoname = Videoname;
			sortnum = Sortnum;
			numval = Numval;
			numvaltrue = Numvaltrue;
			examimagenum = Examimagenum;
			examvideoname = Examvideoname;
			examreview = Examreview;
			fav = Fav;
			tubeaddress = Tubeaddress;
			qar= Qar;
			ans1ar= Ans1ar;
			ans2ar= Ans2ar;
			ans3ar= Ans3ar;
			ans4ar= Ans4ar;
			ans4true= Ans4true;
		}
		

	}



}
