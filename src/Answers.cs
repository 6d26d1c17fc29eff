/*
 * Holds one answer record as eight public settable properties, and the constructor only copies its
 * arguments without validating them.
 */
namespace lebendeutschbutton
{
    public class Answers
    {

        public int qnum { get; set; }

        public int id { get; set; }

        public string ans { get; set; }

        public int anstrue { get; set; }

        public int answered { get; set; }
        public int ordnum { get; set; }
        public int randomnum { get; set; }
        public string ansar { get; set; }

        /// <summary>
        /// The argument order differs from the property order (Anstrue comes before Ordnum, and
        /// Ansar is last), so callers must follow this parameter list.
        /// </summary>
        public Answers(int Qnum, string Ans,  int Anstrue, int Ordnum, int Randomnum, int Id, int Answered,string Ansar)
        {
            qnum = Qnum;
            ans = Ans;
            ansar = Ansar;
            anstrue = Anstrue;
            ordnum = Ordnum;
            randomnum = Randomnum;
            id = Id;
            answered = Answered;
        }
    }
}
