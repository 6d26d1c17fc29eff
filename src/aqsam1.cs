/*
 * Holds one entry as plain data: integer num and id, string name1 and typ1, integers anstrue,
 * ansno and ansfalse, and a min1/max1 pair. The constructor sets all of these together, and each
 * stays publicly settable.
 */
namespace lebendeutschbutton
{
    public class aqsam1
    {
        public int num { get; set; }
        public int id { get; set; }
        public string name1 { get; set; }
        public int anstrue { get; set; }
        public int ansno { get; set; }
        public int ansfalse { get; set; }
        public string typ1 { get; set; }
        public int min1 { get; set; }
        public int max1 { get; set; }
        /// <summary>
        /// The parameter order differs from the property order: Ansno comes before Ansfalse, and Id
        /// comes after them. Positional callers must follow this order, or the values go into the
        /// wrong properties.
        /// </summary>
        public aqsam1(int Num, string Name1, int Anstrue, int Ansno, int Ansfalse, int Id, string Typ1, int Min1, int Max1)
        {
            num = Num;
            name1 = Name1;
            anstrue = Anstrue;
            ansfalse = Ansfalse;
            ansno = Ansno;
            id = Id;
            typ1 = Typ1;
            min1 = Min1;
            max1 = Max1;
        }
    }
}
