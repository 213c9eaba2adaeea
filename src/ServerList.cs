namespace FENLEVIA.UserClient
{
    public class ServerList
    {
        //登陆接口
        public static readonly string LoginIn = string.Format("http://{0}/DevApi/loginIn",
            FENLEVIA.UserClient.Properties.Settings.Default.Url);

        //获取手机号
        public static readonly string GetPhone = string.Format("http://{0}/DevApi/getMobilenum",
            FENLEVIA.UserClient.Properties.Settings.Default.Url);

        //获取验证码
        public static readonly string GetMessage = string.Format("http://{0}/DevApi/getVcodeAndReleaseMobile",
            FENLEVIA.UserClient.Properties.Settings.Default.Url);

        //获取多条验证码
        public static readonly string GetMultipleMessage = string.Format("http://{0}/DevApi/getVcodeAndHoldMobilenum",
            FENLEVIA.UserClient.Properties.Settings.Default.Url);

        /// <summary>
        /// Address of DevApi/GetUserCategory, built from the Url setting like every other field
        /// here.
        /// </summary>
        public static readonly string GetCategory = string.Format("http://{0}/DevApi/GetUserCategory",
            FENLEVIA.UserClient.Properties.Settings.Default.Url);

        /// <summary>
        /// Address of DevApi/SearchCategory, also fixed once from the Url setting.
        /// </summary>
        public static readonly string SearchCategory = string.Format("http://{0}/DevApi/SearchCategory",
            FENLEVIA.UserClient.Properties.Settings.Default.Url);

        //充值
        public static readonly string TopUp = string.Format("http://{0}/DevApi/TopUp",
            FENLEVIA.UserClient.Properties.Settings.Default.Url);

        //充值
        public static readonly string NewTopUp = string.Format("http://{0}/DevApi/NewTopUp",
            FENLEVIA.UserClient.Properties.Settings.Default.Url);

        //获取收支明细
        public static readonly string GetIncome = string.Format("http://{0}/DevApi/GetIncome",
            FENLEVIA.UserClient.Properties.Settings.Default.Url);

        //接口取消接口取号
        public static readonly string CancelPhone = string.Format("http://{0}/DevApi/cancelSMSRecvAll",
            FENLEVIA.UserClient.Properties.Settings.Default.Url);

        //添加黑名单
        public static readonly string AddBlack = string.Format("http://{0}/DevApi/addIgnoreList",
            FENLEVIA.UserClient.Properties.Settings.Default.Url);

        //提现
        public static readonly string Draw = string.Format("http://{0}/DevApi/Draw",
            FENLEVIA.UserClient.Properties.Settings.Default.Url);

        //用户注册
        public static readonly string Register = string.Format("http://{0}/UserRegister.html",
            FENLEVIA.UserClient.Properties.Settings.Default.Url);

        //用户名验证
        public static readonly string CheckName = string.Format("http://{0}/CheckName.html",
            FENLEVIA.UserClient.Properties.Settings.Default.Url);

        //添加项目
        public static readonly string AddCategory = string.Format("http://{0}/DevApi/AddCategory",
            FENLEVIA.UserClient.Properties.Settings.Default.Url);

        //添加收藏
        public static readonly string SaveCollect = string.Format("http://{0}/DevApi/SaveCollect",
            FENLEVIA.UserClient.Properties.Settings.Default.Url);
        //提现记录
        public static readonly string GetDraw = string.Format("http://{0}/DevApi/GetWithDraw",
            FENLEVIA.UserClient.Properties.Settings.Default.Url);

        //充值记录
        public static readonly string GetTopup = string.Format("http://{0}/DevApi/GetTopup",
            FENLEVIA.UserClient.Properties.Settings.Default.Url);

        //获取短信历史
        public static readonly string GetSms = string.Format("http://{0}/DevApi/GetSmsRecord",
            FENLEVIA.UserClient.Properties.Settings.Default.Url);

        //检测通道
        public static readonly string CheckChannel = string.Format("http://{0}/DevApi/CheckChannel",
            FENLEVIA.UserClient.Properties.Settings.Default.Url);

        //回调id
        public static readonly string Notify = string.Format("http://{0}/DevApi/Notify",
            FENLEVIA.UserClient.Properties.Settings.Default.Url);
    }
}
