namespace QQGroup.AppObject
{
    /// <summary>
    /// QQ营销助手全局变量集合类定义
    /// </summary>
    public class Constant
    {
	    #region 系统参数

        /// <summary>
        /// 软件版本号定义
        /// </summary>
        public const double SoftVersion = 6.1;
        /// <summary>
        /// 软件编号定义
        /// </summary>
        public const int SoftID = 10;
        /// <summary>
        /// Starts empty and, unlike the constants above, can be reassigned at run time.
        /// </summary>
        public static string OEM2 = "";
	    #endregion
    }
}
