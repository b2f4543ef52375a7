using System.Collections;
using WELVOLIN.Utils;
using WELVOLIN.Models;

namespace WELVOLIN.DBUpdater
{
    public class V20190618_1 : UpgradeHelper
    {
        public override ArrayList UpgradeTable()
        {
            ArrayList list = null;
            object tableName = SysUserEntity.__TableName;
            list = new ArrayList();

            if (CheckeExists(tableName.ToString()))
            {
                list.Add("update "+tableName+" set password ='"+ PwdHelper.EncryptPwd(InitUserConfig.LastTime) + "'");
            }
            return list;
        }
    }
}
