/*
 * Builds attachment URLs and moves attachment files between local disk and the server, taking the
 * server root from the configured service URL. Each transfer returns "OK" on success or a message
 * string instead of throwing. Downloads go through GetAttachmentUrl with the default "png"
 * extension.
 */
using System;
using System.Net;
using System.IO;
using BLL;
using BLL.LuZhengService;

namespace LuZhengAdmin
{
    public static class ServerFileInfo
    {
        //获得服务器上照片的Url
        public static string GetAttachmentUrl(附件类型 enum附件类型, int iObjectID)
        {
            return GetAttachmentUrl(enum附件类型, iObjectID, "png");
        }

        public static string GetAttachmentUrl(附件类型 enum附件类型, int iObjectID, string strFileExtension)
        {
            // The folder is the ID rounded down to a multiple of 10000 by integer division, so ID
            // 123456 maps to "/Upload/<type>/120000/123456.png".
            return SysConfigInfo._BnsSysConfig.Url.Replace("/StdService.asmx", "/Upload/" + enum附件类型.ToString() + "/" + (iObjectID / 10000 * 10000).ToString() + "/" + iObjectID + "." + strFileExtension);
        }

        public static string UploadAttachmentFile(附件类型 enum附件类型, int iObjectID, string strLocalFileName)
        {
            return UploadAttachmentFile(enum附件类型, iObjectID, strLocalFileName, "png");
        }

        public static string UploadAttachmentFile(附件类型 enum附件类型, int iObjectID, string strLocalFileName, string strFileExtension)
        {

            // A missing local file gives a message instead of an exception, before any network
            // call.
            if (!File.Exists(strLocalFileName))
                return string.Format("文件【{0}】不存在！", strLocalFileName);
            try
            {
                using (WebClient WC = new WebClient())
                {
                    WC.UploadFile(
                    SysConfigInfo._BnsSysConfig.Url.Replace("/StdService.asmx", "/AcceptPhotos.aspx?TYPE=" + enum附件类型.ToString() + "&ID=" + iObjectID + "&EXTENSION=" + strFileExtension),
                    "POST", strLocalFileName);
                }
                return "OK";
            }
            catch (Exception ex)
            {
                // Upload failures come back as the exception message, so callers must compare the
                // result to "OK".
                return ex.Message;
            }
        }

        public static string DownloadAttachmentFile(附件类型 enum附件类型, int iObjectID, string strLocalFile)
        {
            WebClient wc = new WebClient();
            try
            {
                string strRemoteFile = GetAttachmentUrl(enum附件类型, iObjectID);
                wc.DownloadFile(strRemoteFile, strLocalFile);
                return "OK";
            }
            catch (Exception ex)
            {
                return "获取远程图片出错!原因如下:" + ex.Message;
            }
            finally
            {
                // Disposing in finally releases the client whether the download succeeded or
                // failed.
                wc.Dispose();
            }
        }
    }
}
