/*
 * Holds login data on top of API_BaseEntity: device, payload, app and token fields, the scan-login
 * state, the typed account name and the linked user and owner lists. LoginUser picks the signed-in
 * user by matching user_name against each user's phone, and keeps the match in loginUser so later
 * reads skip the search.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WELVOLIN.POS.Helpers
{
    /// <summary>
    /// 登录实体
    /// </summary>
    public class API_LoginEntity:API_BaseEntity
    {
        public string deviceId { get; set; }


        /// <summary>
        /// 载荷
        /// </summary>
        public API_Payload payload { get; set; }
        /// <summary>
        /// 所属人
        /// </summary>
        public string owner { get; set; }
        /// <summary>
        /// 应用名称
        /// </summary>
        public string app_name { get; set; }

        /// <summary>
        /// 关联app_qr
        /// </summary>
        public string app_qr { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 应用token
        /// </summary>
        public string token { get; set; }//下单要使用此字段而不是app_qr
        /// <summary>扫码登录的状态：WaitScan、WaitConfirem、Canceled、Expired</summary>
        public string state { get; set; }
        /// <summary>服务器时间</summary>
        public string server_time { get; set; }
        public string im_username { get; set; }
        public string im_password { get; set; }



        /// <summary>
        /// 用户登录时使用的账号
        /// </summary>
        public string user_name { set; get; }

        /// <summary>
        /// Backing cache for LoginUser; it is only filled by that getter and is never set directly.
        /// </summary>
        private API_User loginUser;
        /// <summary>
        /// 登录的用户
        /// </summary>
        public API_User LoginUser
        {
            get
            {
                // With no account name or no users, LoginUser returns null, but any earlier cached
                // match in loginUser is left as it was.
                if (string.IsNullOrEmpty(user_name)||users==null||users.Count==0)
                {
                    return null;
                }
                // The search runs again whenever user_name changes. This comparison does not trim
                // user_name, but the search below does, so a name like " 138 " never equals the
                // cached phone "138" and the list is searched on every read.
                if (loginUser == null||loginUser.phone!=user_name)
                {
                    // If no phone matches, FirstOrDefault gives null, so LoginUser returns null
                    // and the next read searches again.
                    loginUser = users.FirstOrDefault(p => p.phone == user_name.Trim());
                }
                return loginUser;
            }
        }


        /// <summary>
        /// 关联的账户列表
        /// </summary>
        public List<API_User> users { set; get; }

        public List<API_OwnerEntity> listOwner { get; set; }

        /// <summary>
        /// 签发状态
        /// </summary>
        public int? qfStatus { get; set; }
        /// <summary>
        /// 签发信息
        /// </summary>
        public string qfMsg { get; set; }
    }
}
