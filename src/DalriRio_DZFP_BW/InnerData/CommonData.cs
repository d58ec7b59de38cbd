namespace DalriRio_DZFP_BW.InnerData
{
    public class CommonData
    {
        /// <summary>
        /// Trade type codes sent in the request TradeType field. The query and refund-query codes
        /// pair with SALE and REFUND.
        /// </summary>
        public const string TRADETYPE_SALE = "SALE";
        public const string TRADETYPE_QUERY = "SALEQUERY";
        public const string TRADETYPE_REFUND = "REFUND";
        public const string TRADETYPE_REFUNDQUERY = "REFUNDQUERY";

        /// <summary>
        /// Maps a channel to the wire code its Description attribute names; a value outside the
        /// enum yields an empty string.
        /// </summary>
        public static string GetChannelType(ChannelType channelType)
        {
            switch (channelType)
            {
                case ChannelType.CT_BANK:
                    return "BANK";
                case ChannelType.CT_WX:
                    return "WECHAT";
                case ChannelType.CT_ZFB:
                    return "ALIPAY";
                case ChannelType.CT_YLEWM:
                    return "YLEWM";
                case ChannelType.CT_OTHERS:
                    return "OTHER";
                default:
                    return "";
            }
        }
    }
}
