// Aside, out of the build: first-commit lines 205-211 of FrmWOrderList.OrderActions.cs (the big-screen switch between the company-order and goods-operation areas). Config.IsBigScreen, pnDeinstall, pnGoodsOperation and WOrderEntity's IsCompany exist nowhere.
                if (Config.IsBigScreen)
                {
                    // On the big screen a company order swaps the goods-operation area for
                    // pnDeinstall. The two panels are always set opposite to each other.
                    pnDeinstall.Visible = source.IsCompany;
                    pnGoodsOperation.Visible = !source.IsCompany;
                }
