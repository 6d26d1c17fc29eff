/*
 * Drives the app end to end through text commands and checks the text screens it writes back. Each
 * test builds an App, which launches a Host on a fresh temporary folder and keeps the launch
 * output as Screen. Run then sends commands in order, and Rows counts the list rows on the latest
 * screen. Tests run one at a time, so that a change to the static MobileAds.Fill in one test
 * cannot reach another test running alongside it.
 */
using System.IO;
using System.Text.RegularExpressions;
using Android.Gms.Ads;
using Stubs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace lebendeutschbutton.Tests
{
    // the app on the stand-in host, on a data folder of its own, as a user runs it
    class App
    {
        /// <summary>
        /// Collects everything the host writes. Run clears it before each command.
        /// </summary>
        readonly StringWriter output = new StringWriter();
        readonly Host host;
        /// <summary>
        /// A new temporary folder for each App, so every test starts from its own database. One
        /// test opens lebendeutsch.db3 in this folder directly.
        /// </summary>
        public readonly string Dir = Directory.CreateTempSubdirectory().FullName;
        public string Screen;

        public App()
        {
            host = new Host(Dir, output);
            host.Launch();
            Screen = output.ToString();
        }

        /// <summary>
        /// Only the output of the last command is kept. For example, Run("click btntrain", "click
        /// ln 1") returns just the question screen. With no commands, it returns the previous
        /// output again.
        /// </summary>
        public string Run(params string[] commands)
        {
            foreach (var command in commands)
            {
                output.GetStringBuilder().Clear();
                host.Command(command);
            }
            return Screen = output.ToString();
        }

        /// <summary>
        /// Each list row prints a line that is exactly two spaces and "ln". Multiline mode lets ^
        /// and $ match at each such line.
        /// </summary>
        public int Rows { get { return Regex.Matches(Screen, "^  ln$", RegexOptions.Multiline).Count; } }
    }

    public class AppTests
    {
        [Fact]
        public void Start_shows_the_categories_with_their_share_and_the_menu()
        {
            var app = new App();
            Assert.StartsWith("== MainActivity", app.Screen);
            Assert.Contains("txtfahrastext: Geschichte und Verantwortung", app.Screen);
            Assert.Equal(3, Regex.Matches(app.Screen, "txtpercent: 0%").Count);
            Assert.Contains("btnall: Alle Fragen", app.Screen);
            // An unknown view gives one error line, and then the main screen is drawn again.
            Assert.StartsWith("no view nothing 1 on the screen\n== MainActivity", app.Run("click nothing"));
        }

        [Fact]
        public void Browse_lists_one_category_with_right_answers_and_no_search()
        {
            var app = new App();
            var screen = app.Run("click ln 2");
            Assert.Equal(2, app.Rows);
            Assert.Contains("txtfahrascount: 1961", screen);
            Assert.Contains("txtfahrascount: der ostdeutsche Staat von 1949 bis 1990", screen);
            Assert.DoesNotContain("inputSearch", screen);
        }

        [Fact]
        public void All_questions_are_searched_in_german_and_arabic_as_one_types()
        {
            var app = new App();
            Assert.Contains("img1 image wappen", app.Run("click btnall"));
            // The unfiltered list has 7 rows. A search narrows it, and an empty search brings all
            // 7 back.
            Assert.Equal(7, app.Rows);
            Assert.Contains("txtfahrastext: Wann wurde die Mauer in Berlin gebaut?", app.Run("type inputSearch Mauer"));
            Assert.Equal(1, app.Rows);
            // The Arabic term finds the same single question, number 4.
            Assert.Contains("txtfahrasnum: 4", app.Run("type inputSearch جدار"));
            Assert.Equal(1, app.Rows);
            app.Run("type inputSearch Zeppelin");
            Assert.Equal(0, app.Rows);
            app.Run("type inputSearch");
            Assert.Equal(7, app.Rows);
        }

        [Fact]
        public void Favourites_are_listed_and_searched()
        {
            var app = new App();
            var screen = app.Run("click btnfav");
            Assert.Equal(2, app.Rows);
            Assert.Contains("txtfahrascount: Grundgesetz", screen);
            Assert.Contains("txtfahrascount: 1961", screen);
            app.Run("type inputSearch Mauer");
            Assert.Equal(1, app.Rows);
        }

        [Fact]
        public void A_row_of_a_searched_list_opens_its_own_question()
        {
            var app = new App();
            var screen = app.Run("click btnall", "type inputSearch Mauer", "click ln 1");
            // Row 1 of the filtered list opens the question that was searched for, not the first
            // question of the whole set.
            Assert.StartsWith("== testActivity1\ntxtqtext: Wann wurde die Mauer in Berlin gebaut?\nbtnans1: 1989", screen);
        }

        [Fact]
        public void Training_goes_through_the_category_and_returns_after_the_last()
        {
            var app = new App();
            Assert.Contains("txtqtext: In Deutschland dürfen", app.Run("click btntrain", "click ln 1"));
            Assert.Contains("txtqtext: Wie heißt die Verfassung", app.Run("click btnnext"));
            Assert.Contains("imgq image wappen", app.Run("click btnnext"));
            // Category 1 holds three questions, so the third press of next leaves the quiz.
            Assert.StartsWith("== MainActivity", app.Run("click btnnext"));
        }

        [Fact]
        public void An_answer_shows_right_or_false_and_the_share_follows()
        {
            var app = new App();
            Assert.Contains("txtresult: Richtig!", app.Run("click btntrain", "click ln 1", "click btnans4"));
            // One right answer out of three questions gives 1/3, shown as 33%.
            Assert.Contains("txtpercent: 33%", app.Run("back"));
            Assert.Contains("txtresult: Falsch! Richtig ist: Grundgesetz", app.Run("click ln 1", "click btnnext", "click btnans2"));
            // A wrong answer to question 2 leaves the share at 33%.
            Assert.Contains("txtpercent: 33%", app.Run("back"));
            // Answering question 1 wrongly drops the share to 0%. The share follows the latest
            // answer to each question.
            Assert.Contains("txtpercent: 0%", app.Run("click ln 1", "click btnans1", "back"));
            using (var con = new Microsoft.Data.Sqlite.SqliteConnection("Data Source=" + Path.Combine(app.Dir, "lebendeutsch.db3")))
            {
                con.Open();
                var cmd = con.CreateCommand();
                // Adds a fourth category behind the app's back. When the main screen is shown
                // again, it lists it too, so there are four shares, all at 0%.
                cmd.CommandText = "INSERT INTO aqsam (num, name1) VALUES (4, 'Leer')";
                cmd.ExecuteNonQuery();
            }
            Assert.Equal(4, Regex.Matches(app.Run("click btnall", "back"), "txtpercent: 0%").Count);
        }

        [Fact]
        public void A_rewarded_video_adds_50_coins_and_so_does_the_fallback_without_video()
        {
            var app = new App();
            Assert.Contains("txtrest: 0\nbtnreward: Video ansehen: 50 Münzen", app.Run("click btncoin"));
            Assert.StartsWith("[rewarded video ad]\n== coinrestActivity\nadView1\ntxtrest: 50", app.Run("click btnreward"));
            Assert.Contains("txtrest: 50", app.Run("back", "click btncoin"));
            Assert.Contains("txtrest: 100", app.Run("click btnreward"));
            // With no ad fill, no video line appears, yet 50 coins are still added (100 becomes
            // 150).
            MobileAds.Fill = false;
            try
            {
                Assert.StartsWith("== coinrestActivity\nadView1\ntxtrest: 100", app.Run("back", "click btncoin"));
                Assert.StartsWith("== coinrestActivity\nadView1\ntxtrest: 150", app.Run("click btnreward"));
            }
            finally
            {
                // Restored in finally so that a failed assert cannot leave later tests without
                // ads.
                MobileAds.Fill = true;
            }
            Assert.Contains("txtrest: 150", app.Run("back", "click btncoin"));
        }

        [Fact]
        public void An_interstitial_shows_at_every_third_earlier_opening_of_a_list()
        {
            var app = new App();
            var shown = new System.Collections.Generic.List<int>();
            for (int opening = 1; opening <= 7; opening++)
            {
                // Openings alternate between category 3 and favourites. The ad appears on openings
                // 4 and 7, where the count of earlier openings (3 and 6) is a positive multiple of
                // three.
                if (app.Run(opening % 2 == 0 ? "click btnfav" : "click ln 3").StartsWith("[interstitial ad]"))
                    shown.Add(opening);
                app.Run("back");
            }
            Assert.Equal(new[] { 4, 7 }, shown.ToArray());
        }
    }
}
