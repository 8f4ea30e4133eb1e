/*
 * Holds one shared service client whose Url the attachment helpers read.
 */
using BLL.LuZhengService;

namespace BLL
{
    public class SysConfigInfo
    {
        /// <summary>
        /// 服务客户端，Url为服务地址
        /// </summary>
        public static StdService _BnsSysConfig = new StdService();
    }
}
