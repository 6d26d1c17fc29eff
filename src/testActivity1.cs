/*
 * Steps through questions one at a time, picked by the intent's traintype. 1000 gives favourites,
 * 75 or 76 gives the section named by fahrasname, and any other value gives all questions, each in
 * qnum order. It starts at the question matching the qnum extra and shows its text, optional image
 * and four answers. Each tapped answer is stored through updateanswer, and the next button closes
 * the screen after the last question.
 */
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace lebendeutschbutton
{
    [Activity(Label = "testActivity1")]
    public class testActivity1 : Activity
    {
        DBHelper db;
        List<Question> questionPlay;
        List<Answers> answers;
        int index;
        TextView txtqtext;
        TextView txtresult;
        ImageView imgq;
        Button[] btnans;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.test1);
            db = new DBHelper(this);
            Bundle bundle = Intent.Extras;
            int traintype1 = bundle.GetInt("traintype");
            string fahrasname = bundle.GetString("fahrasname");
            string qnum = bundle.GetString("qnum");
            if (traintype1 == 1000)
            {
                questionPlay = db.getquestionall("", 1);
            }
            else if (traintype1 == 75 || traintype1 == 76)
            {
                questionPlay = db.getquestionfahras(fahrasname, 0);
            }
            else
            {
                questionPlay = db.getquestionall("", 0);
            }
            // FindIndex gives -1 when no question's number matches qnum, or when qnum is null, and
            // Max turns that into 0. For example, qnum "12" found at position 3 starts at index 3.
            index = System.Math.Max(0, questionPlay.FindIndex(q => q.qnum.ToString() == qnum));

            txtqtext = FindViewById<TextView>(Resource.Id.txtqtext);
            txtresult = FindViewById<TextView>(Resource.Id.txtresult);
            imgq = FindViewById<ImageView>(Resource.Id.imgq);
            btnans = new Button[] { FindViewById<Button>(Resource.Id.btnans1), FindViewById<Button>(Resource.Id.btnans2),
                FindViewById<Button>(Resource.Id.btnans3), FindViewById<Button>(Resource.Id.btnans4) };
            for (int i = 0; i < btnans.Length; i++)
            {
                // The copy gives each handler its own button number. The handlers read the answers
                // field at click time, so they always follow the question currently shown.
                int n = i;
                btnans[i].Click += (sender, e) => answer(answers[n]);
            }
            FindViewById<Button>(Resource.Id.btnnext).Click += delegate
            {
                index++;
                if (index < questionPlay.Count)
                    showquestion();
                else
                    Finish();
            };
            showquestion();
        }

        void showquestion()
        {
            var q = questionPlay[index];
            txtqtext.Text = q.qtext;
            imgq.Visibility = ViewStates.Gone;
            if (q.imgname.Length > 0)
            {
                imgq.Visibility = ViewStates.Visible;
                // The drawable id is looked up by field name in Resource.Drawable, so imgname must
                // match a field name exactly.
                imgq.SetBackgroundResource((int)typeof(Resource.Drawable).GetField(q.imgname).GetValue(null));
            }
            answers = new List<Answers>
            {
                new Answers(q.qnum, q.ans1, q.ans1true, 1, 0, 1, q.ans1answered, q.ans1ar),
                new Answers(q.qnum, q.ans2, q.ans2true, 2, 0, 2, q.ans2answered, q.ans2ar),
                new Answers(q.qnum, q.ans3, q.ans3true, 3, 0, 3, q.ans3answered, q.ans3ar),
                new Answers(q.qnum, q.ans4, q.ans4true, 4, 0, 4, 0, q.ans4ar)
            };
            for (int i = 0; i < btnans.Length; i++)
                btnans[i].Text = answers[i].ans;
            txtresult.Text = "";
        }

        void answer(Answers a)
        {
            // A repeated tap on the same question overwrites lastans again.
            db.updateanswer(a.qnum, a.anstrue);
            if (a.anstrue == 1)
                txtresult.Text = GetString(Resource.String.o_right);
            else
                txtresult.Text = GetString(Resource.String.o_false) + " " + answers.Find(x => x.anstrue == 1).ans;
        }
    }
}
