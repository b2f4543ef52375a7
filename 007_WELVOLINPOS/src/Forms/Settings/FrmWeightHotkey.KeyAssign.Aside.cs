// Kept out of the build: first-commit lines 76-80 and 88-120 of FrmWeightHotkey.KeyAssign.cs (btnDown_BtnClick; see README).
            string[] args = weightScale.KeySetting.Split('*');
            // rows is later reused as a scratch value for the smart scale, so the parsed row count
            // is lost there.
            int cols = Convert.ToInt32(args[0]), rows = Convert.ToInt32(args[1]),sid,nid;
            WELVOLIN_Goods goods = null;
                    sid = Convert.ToInt32(l.Tag.ToString());
                    // For scale ID "6", a code found in dictionary goes to lst as its mapped
                    // value; any other code goes to lst2 as it is.
                    if (weightScale.ID == "6") //组合称
                    {
                        goods = l.Tag as WELVOLIN_Goods;
                        if (!dictionary.ContainsKey((goods as WELVOLIN_Goods).GdsCode)) //第二个系统上下架的商品
                        {
                            lst2[Convert.ToInt32(l.Tag.ToString())] = (l.Tag as WELVOLIN_Goods).GdsCode;
                        }
                        else
                        {
                            lst[Convert.ToInt32(l.Tag.ToString())] = dictionary[(goods as WELVOLIN_Goods).GdsCode].ToString();
                        }
                    }
                    else if (weightScale.ID == "5") //智能称
                    {
                        // Turns the 1-based key number into row, column and key: with cols 8 and
                        // sid 10, row = 9/8+1 = 2 and column = 9%8+1 = 2, so the key becomes
                        // 100202.
                        rows = (sid - 1) / cols + 1;
                        nid = (sid - 1) % cols + 1;
                        sid = Convert.ToInt32(sid.ToString()+rows.ToString("D2")+nid.ToString("D2"));
                        lst[sid] = (l.Tag as WELVOLIN_Goods).GdsCode;
                    }
                    else
                    {
                        lst[Convert.ToInt32(l.Tag.ToString())] = (l.Tag as WELVOLIN_Goods).GdsCode;
                    }
