/*
 * Plain account data holder: id, income text, decimal balance and withdrawable amount, VIP level,
 * discount, session token and a usage maximum.
 */
namespace FENLEVIA.UserClient
{
    public class UserModel
    {
        public string Uid { get; set; }
        public string InCome { get; set; }
        public decimal Balance { get; set; }
        public decimal Withdraw { get; set; }
        public int Vip { get; set; }
        public float Discount { get; set; }
        public string Token { get; set; }

        public int UsedMax { get; set; }
    }
}
