/*
 * Plain data holder for one trade record, with all five fields, amount and time included, kept as
 * strings.
 */
namespace FENLEVIA.UserClient
{
    public class TradeRecordModel
    {

        public string GoodsAmt { set; get; }
        public string UpDateTime { set; get; }
        public string TradeNo { set; get; }
        public string TradeType { set; get; }
        public string BuyerAccount { get; set; }

    }
}
