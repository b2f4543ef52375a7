// Kept out of the build: first-commit lines 35-39 of UCPeripheral.StoredSettings.cs (InitData; see README).
            this.txtHotKeyCount.Text = SystemParas.Instance.WeightScale_HotKeyCount.ToString();
            this.txtPrint_HotKeyLabel1.Text = SystemParas.Instance.WeightScale_HotKeyLabel1.ToString();
            this.txtPrint_HotKeyLabel2.Text = SystemParas.Instance.WeightScale_HotKeyLabel2.ToString();
            this.txtPrint_HotKeyLabel3.Text = SystemParas.Instance.WeightScale_HotKeyLabel3.ToString();
            this.txtPrint_HotKeyLabel4.Text = SystemParas.Instance.WeightScale_HotKeyLabel4.ToString();
