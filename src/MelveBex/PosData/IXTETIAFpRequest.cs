/*
 * Builds a nested request from public fields. Fwpackage holds a Jsnr with three strings and a Ywnr
 * whose request is a DZFPRequest; that request carries its own string fields and one Fp with a
 * list of Fpmx lines. Field initializers create every nested object and the list, so on a new
 * Fwpackage a caller can write package.ywnr.request.fp.fpmxList.Add(line) without null checks. All
 * leaf values are strings that stay null until set, and nothing here checks or derives them.
 */
using System.Collections.Generic;

namespace MelveBex.PosData
{
    public class Ywnr
    {
        /// <summary>
        /// Assigning another DZFPRequest replaces the whole subtree; values set through the old
        /// one, including its fp and detail lines, are no longer reached from this Ywnr.
        /// </summary>
        public DZFPRequest request = new DZFPRequest();
    }

    public class Fwpackage
    {
        public Ywnr ywnr = new Ywnr();
        public Jsnr jsnr = new Jsnr();

        #region 接口请求公共参数
        /// <summary>
        /// Nested type, so code outside names it Fwpackage.Jsnr.
        /// </summary>
        public class Jsnr
        {
            public string fwdm;
            public string nsrsbh;
            public string jrdm;
        }
        #endregion
    }

    public class DZFPRequest
    {
        #region 请求参数
        public string sclx;
        public string fhbz;
        public string tsqdbz;
        public string appid;
        public string cxlx;
        /// <summary>
        /// fpqqlsh, fpdm and fphm also exist as separate fields on fp, and nsrsbh also exists in
        /// Jsnr. Each is its own field, so setting one copy leaves the others null.
        /// </summary>
        public string fpqqlsh;
        public string fpdm;
        public string fphm;
        public string nsrsbh;
        public string kpzddm;
        public string kprqq;
        public string kprqz;
        public string gfmc;
        public string gfsh;
        #endregion

        #region 发票主要数据实体
        public Fp fp = new Fp();
        public class Fp
        {
            //抬头
            public string fpqqlsh;
            public string kpddm;
            public string sblx;
            public string fplxdm;
            public string tspz;
            public string kprq;
            public string fpdm;
            public string fphm;
            public string ghdwmc;
            public string ghdwdm;
            public string ghdwdzdh;
            public string ghdwyhzh;
            public string gfkhdh;
            public string gfkhyx;
            public string xhdwmc;
            public string xhdwdm;
            public string xhdwdzdh;
            public string xhdwyhzh;
            public string skr;
            public string kpr;
            public string fhr;
            public string kplx;
            public string ewm;
            public string skm;
            public string jym;
            public string jqbh;
            public string qmz;
            public string qdbz;
            public string hzxxid;
            public string yfpdm;
            public string yfphm;
            public string zsfs;
            public string kce;
            /// <summary>
            /// Totals are strings with no link to fpmxList, and nothing here recomputes them when
            /// detail lines change.
            /// </summary>
            public string hjje;
            public string hjse;
            public string jshj;
            public string bbh;
            public string tsfs;
            public string bz;
            public string zzCode;
            public string eqpttype;
            public string qmcs;
            public string skpbh;
            public string skpkl;
            public string keypwd;
            public string tzdbh;
            public string zhsl;


            /// <summary>
            /// Starts empty and non-null. Lines keep the order of the Add calls, and fpmxxh on each
            /// line is set by the caller rather than taken from its list position.
            /// </summary>
            public List<Fpmx> fpmxList = new List<Fpmx>();
            //明细
            public class Fpmx
            {
                public string fpmxxh;
                public string fphxz;
                public string spbm;
                public string spmc;
                public string spsm;
                public string ggxh;
                public string dw;
                public string spsl;
                public string spdj;
                public string je;
                public string se;
                public string sl;
                public string zhdyhh;
                public string hsbz;
                public string zzstsgl;
                public string yhzcbs;
                public string lslbs;

            }
        }
        #endregion

    }


}
