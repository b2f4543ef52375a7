/*
 * Manages cashier accounts. SaveUser replaces the whole user table with the supplied users that
 * have a password. Login finds a user by phone, reuses that user's open shift (IsShifts=0) or
 * inserts a new one with zeroed counters, and returns the user with the shift attached. Both
 * methods run inside a transaction on m_dalBase, roll it back on an exception, and report the
 * outcome through ExcuteMessage results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WELVOLIN.Models;
using WELVOLIN.Dal;
using SqlSugar;
using WELVOLIN.Utils.ID;
using System.Linq.Expressions;
using WELVOLIN.Utils;

namespace WELVOLIN.Bll
{
    public class UserInfoBll : BaseBll<WELVOLIN_UserInfo>
    {
        public ExcuteResultMsg<bool> SaveUser(List<WELVOLIN_UserInfo> lst)
        {
            try
            {
                this.m_blnUseTran = false;
                // A null or empty list returns early, so it never clears the table.
                if (lst == null || lst.Count <= 0)
                {
                    return ExcuteMessage.Sucess(true);
                }

                this.m_dalBase.BeginTran();
                //要走更新的流程
                this.m_dalBase.Delete("1=1");
                // The delete has already run, so users with a null or empty UsePassword end up
                // removed; e.g. three entries with one blank password leave two rows.
                var lstAvailable = lst.FindAll(p => !string.IsNullOrEmpty(p.UsePassword));
                foreach (var item in lstAvailable)
                {
                    this.Insert(item);
                }
                this.m_dalBase.CommitTran();
                return ExcuteMessage.Sucess(true);
            }
            catch (Exception err)
            {
                this.m_dalBase.RollbackTran();

                return ExcuteMessage.ErrorOfException(err, false);
            }
        }

        /// <summary>
        /// 登陆信息
        /// </summary>
        /// <param name="strUserPhone">login user</param>
        /// <returns></returns>
        public ExcuteResultMsg<WELVOLIN_UserInfo> Login(string strUserPhone, bool blnCheck = false)
        {
            this.m_blnUseTran = false;
            // The transaction opens before the try and is committed on both the found and the
            // not-found path.
            this.m_dalBase.BeginTran();
            try
            {
                // Only UserPhone is compared here; no password is checked.
                var userInfo = this.m_dalBase.QueryEntity(p => p.UserPhone == strUserPhone);
                if (userInfo != null)
                {

                    //查询是否交过班
                    ShiftsBll bllShift = new ShiftsBll();
                    // The phone number is the shift's UserID, and an existing open shift is
                    // reused, so logging in again keeps the original UserLoginTime.
                    var modelShift = bllShift.SelectByWhereRetModel("IsShifts=0  and UserID='" + (strUserPhone ?? "").Replace("'", "''") + "'");
                    if (modelShift == null)
                    {
                        //创建班次
                        var ins = new WELVOLIN_Shifts()
                        {
                            ID = IdWorker.Instance.nextId().ToString(),
                            UserID = strUserPhone,
                            UserName = userInfo.UseName,
                            IsShifts = 0,
                            UserLoginTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            OrderCount = 0,
                            InMoney = 0,
                            OutMoney = 0
                        };
                        // The new shift is stored with a fresh IdWorker ID and a login time as
                        // yyyy-MM-dd HH:mm:ss text.
                        bllShift.Insert(ins);
                        modelShift = ins;
                    }
                    userInfo.Shifts = modelShift;
                    this.m_dalBase.CommitTran();
                    return ExcuteMessage.Sucess(userInfo);


                }
                else
                {
                    this.m_dalBase.CommitTran();
                }
                // An unknown phone gives an error result with a fixed message and null data.
                return ExcuteMessage.Error<WELVOLIN_UserInfo>("请输入正确手机或密码", null);


            }
            catch (Exception err)
            {
                this.m_dalBase.RollbackTran();
                // The exception message is appended to a fixed prefix, and the data is null.
                return ExcuteMessage.Error<WELVOLIN_UserInfo>("发生异常" + err.Message, null);
            }
        }
    }
}
