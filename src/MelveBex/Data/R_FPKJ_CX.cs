/*
 * Line item shapes for a query result: FyxmItem_CX repeats FyxmItem's string properties under a
 * separate type, and QtxmItem holds just xh, sl, je and se.
 */
namespace MelveBex.Data
{
    public class FyxmItem_CX
    {
        public string xh { get; set; }
        public string fphxz { get; set; }
        public string spmc { get; set; }
        public string spsm { get; set; }
        public string ggxh { get; set; }
        public string dw { get; set; }
        public string spsl { get; set; }
        public string dj { get; set; }
        public string je { get; set; }
        public string sl { get; set; }
        public string se { get; set; }
        public string hsbz { get; set; }
        public string spbm { get; set; }
        public string zxbm { get; set; }
        public string yhzcbs { get; set; }
        public string lslbs { get; set; }
        public string zzstsgl { get; set; }
    }

    public class QtxmItem
    {
        /// <summary>
        /// All four QtxmItem values are strings, so any sum over them needs parsing first.
        /// </summary>
        public string xh { get; set; }
        public string sl { get; set; }
        public string je { get; set; }
        public string se { get; set; }
    }
}
