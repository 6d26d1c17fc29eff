// Resource ids of Resources/, as the Android build writes them.
namespace lebendeutschbutton
{
    public partial class Resource
    {
        public partial class Drawable
        {
            public const int Nice3 = 0x7f020000;
            public const int wappen = 0x7f020001;
        }
        public partial class Id
        {
            public const int adView1 = 0x7f030000;
            public const int aqsamlist = 0x7f030001;
            public const int btnall = 0x7f030002;
            public const int btnans1 = 0x7f030003;
            public const int btnans2 = 0x7f030004;
            public const int btnans3 = 0x7f030005;
            public const int btnans4 = 0x7f030006;
            public const int btncoin = 0x7f030007;
            public const int btnfav = 0x7f030008;
            public const int btnlearn = 0x7f030009;
            public const int btnnext = 0x7f03000a;
            public const int btnreplay = 0x7f03000b;
            public const int btnreward = 0x7f03000c;
            public const int btntrain = 0x7f03000d;
            public const int fahraslist = 0x7f03000e;
            public const int img1 = 0x7f03000f;
            public const int imgq = 0x7f030010;
            public const int inputSearch = 0x7f030011;
            public const int ln = 0x7f030012;
            public const int lnpercent = 0x7f030013;
            public const int txtfahras = 0x7f030014;
            public const int txtfahrascount = 0x7f030015;
            public const int txtfahrasnum = 0x7f030016;
            public const int txtfahrastext = 0x7f030017;
            public const int txtpercent = 0x7f030018;
            public const int txtqtext = 0x7f030019;
            public const int txtrest = 0x7f03001a;
            public const int txtresult = 0x7f03001b;
            public const int txtsavenum = 0x7f03001c;
        }
        public partial class Layout
        {
            public const int allfrage = 0x7f040000;
            public const int coinrest = 0x7f040001;
            public const int inflater_tel = 0x7f040002;
            public const int list_item = 0x7f040003;
            public const int main = 0x7f040004;
            public const int test1 = 0x7f040005;
        }
        public partial class String
        {
            public const int app_name = 0x7f050000;
            public const int e_search_questions = 0x7f050001;
            public const int BannerAds5CustomUnitID = 0x7f050002;
            public const int o_coinrest = 0x7f050003;
            public const int o_learn = 0x7f050004;
            public const int o_train = 0x7f050005;
            public const int o_all = 0x7f050006;
            public const int o_fav = 0x7f050007;
            public const int o_coin = 0x7f050008;
            public const int o_next = 0x7f050009;
            public const int o_right = 0x7f05000a;
            public const int o_false = 0x7f05000b;
        }
    }
}
