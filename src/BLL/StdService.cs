/*
 * Provides a SOAP client whose Url comes from appSettings, falling back to a localhost address
 * when the key is absent, plus the attachment type enum.
 */
using System.Configuration;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace BLL.LuZhengService
{
    /// <summary>
    /// StdService.asmx的客户端，地址取自appSettings
    /// </summary>
    [WebServiceBinding]
    public class StdService : SoapHttpClientProtocol
    {
        public StdService()
        {
            this.Url = ConfigurationManager.AppSettings["BLL_LuZhengService_StdService"] ?? "http://localhost/StdService.asmx";
        }
    }

    /// <summary>
    /// 附件类型
    /// </summary>
    public enum 附件类型
    {
        照片
    }
}
