// Stand-in for the client of the goods-picture file server: no such server can be had, so it
// reports that the server holds no pictures and nothing to delete, and downloads nothing.
using System.Collections;

namespace WELVOLIN.Utils.FtpClient.Security
{
    /// <summary>
    /// 商品图片文件服务器客户端（替身）
    /// </summary>
    public class HttpHelper
    {
        /// <summary>服务器上 key 对应的清单（商品编码 → 值）；替身为空表</summary>
        public Hashtable GetHash(string key)
        {
            return new Hashtable();
        }

        /// <summary>向服务器发送 action，返回应答正文；替身为空串（无事可做）</summary>
        public string Post(string action, object data)
        {
            return "";
        }

        /// <summary>按参数下载文件；替身不下载</summary>
        public void Download(WELVOLIN_Parameter para)
        {
        }
    }
}
