using System.ComponentModel;

namespace MelveBex.PosData
{
    //商品状态
    public enum GoodsStatus
    {
        /// <summary>
        /// 正常
        /// </summary>
        SPXXZT_NORMAL,
        /// <summary>
        /// 未审核
        /// </summary>
        SPXXZT_WSH,
        /// <summary>
        /// 特价
        /// </summary>
        SPXXZT_SPECIAL,
        /// <summary>
        /// 淘牌
        /// </summary>
        SPXXZT_TAOTAI,
        /// <summary>
        /// 新品
        /// </summary>
        SPXXZT_XP,
        /// <summary>
        /// 暂停销售
        /// </summary>
        SPXXZT_ZT,
        /// <summary>
        /// 暂缺
        /// </summary>
        SPXXZT_ZZ
    }

    /// <summary>
    /// Goods classification level. The summaries name variety, major category and minor category.
    /// </summary>
    public enum GoodsType
    {
        /// <summary>
        /// 品种
        /// </summary>
        stPINZHONG,
        /// <summary>
        /// 大类
        /// </summary>
        stDALEI,
        /// <summary>
        /// 小类
        /// </summary>
        stXILEI
    }

    /// <summary>
    /// Only names are given, so the underlying values are 0, 1 and 2 in declaration order.
    /// Reordering the members changes any stored numbers.
    /// </summary>
    public enum BackType
    {
        Sale,
        BillBack,
        Back
    }
}

namespace DalriRio_DZFP_BW.InnerData
{
    /// <summary>
    /// Explicit values fix each status as an integer. TS_NEEDQUERY means the result must be
    /// confirmed with a follow-up query.
    /// </summary>
    public enum TradeStatus
    {
        TS_FAILED = 0,
        TS_SUCCESS = 1,
        TS_NEEDQUERY = 2,
        TS_UNKNOWN = 3
    }

    /// <summary>
    /// Values start at 1, so default(ChannelType) is 0, which is not a defined member and maps to
    /// an empty string.
    /// </summary>
    public enum ChannelType
    {
        [Description("WECHAT")]
        CT_WX = 1,
        [Description("ALIPAY")]
        CT_ZFB = 2,
        [Description("YLEWM")]
        CT_YLEWM = 3,
        [Description("BANK")]
        CT_BANK = 4,
        [Description("OTHER")]
        CT_OTHERS = 5
    }
}
