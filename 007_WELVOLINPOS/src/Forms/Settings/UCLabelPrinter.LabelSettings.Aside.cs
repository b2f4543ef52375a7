// Kept out of the build: first-commit lines 308-385, 398-401 and 408 of UCLabelPrinter.LabelSettings.cs (SaveSetPara's label-field settings; lines 386-396 and 403-405 are back in place; see README).
            //词牌
            if (chkLabelName_1_1.Checked == true)
            {
                // The Setting* flag follows whether the edit box is visible, so it stays false
                // while printCompetence_CheckedChanged keeps those boxes hidden.
                labelPrinter.SettingLabelName = txtEditCodeValue_1_1.Visible;//隐藏了
                // The custom text is copied only while its box is visible; otherwise the earlier
                // CustomLabelName stays as it was.
                if (txtEditCodeValue_1_1.Visible == true)
                    labelPrinter.CustomLabelName = txtEditCodeValue_1_1.InputText;
            }
            if (chkLabelName_1_2.Checked == true)
            {
                labelPrinter.SettingLabelName2 = txtEditCodeValue_1_2.Visible;
                // This writes the same CustomLabelName as the 常规 branch above, so with both boxes
                // visible the 条码 text is the one kept.
                if (txtEditCodeValue_1_2.Visible == true)
                    labelPrinter.CustomLabelName = txtEditCodeValue_1_2.InputText;
            }

            if (chkName_1_1.Checked == true)
            {
                labelPrinter.SettingName = txtEditName_1_1.Visible;
                // CustomName changes only when the box is shown; a hidden box leaves the stored
                // name untouched.
                if (txtEditName_1_1.Visible)
                    labelPrinter.CustomName = txtEditName_1_1.InputText;
            }
            if (chkName_1_2.Checked == true)
            {
                labelPrinter.SettingName2 = txtEditName_1_2.Visible;
                if (txtEditName_1_2.Visible)
                    labelPrinter.CustomName2 = txtEditName_1_2.InputText;
            }

            if (chkAddress_1_1.Checked == true)
            {
                labelPrinter.SettingAddress = txtEditAddress_1_1.Visible;
                if (txtEditAddress_1_1.Visible == true)
                    labelPrinter.CustomAddress = txtEditAddress_1_1.InputText;
            }
            if (chkAddress_1_2.Checked == true)
            {
                labelPrinter.SettingAddress2 = txtEditAddress_1_2.Visible;
                if (txtEditAddress_1_2.Visible == true)
                    labelPrinter.CustomAddress2 = txtEditAddress_1_2.InputText;
            }

            // An unchecked box sets nothing here, so a flag that was already true stays true;
            // these lines only ever turn flags on.
            if (chkBarcode_1_1.Checked == true) labelPrinter.SettingUpc = true;
            if (chkBarcode_1_2.Checked == true) labelPrinter.SettingUpc2 = true;

            if (chkUnit_1_1.Checked == true) labelPrinter.SettingUnit = true;
            if (chkUnit_1_2.Checked == true) labelPrinter.SettingUnit2 = true;

            // The 名称 box drives both the name setting above and this tax-code name flag.
            if (chkName_1_1.Checked == true)
                labelPrinter.SettingTaxCodeName = true;
            if (chkName_1_2.Checked == true)
                labelPrinter.SettingTaxCodeName2 = true;

            // The 规格 box of each layout sets the size flag.
            if (chkLabelSize_1_1.Checked == true)
                labelPrinter.SettingTaxCodeSize = true;
            if (chkLabelSize_1_2.Checked == true)
                labelPrinter.SettingTaxCodeSize2 = true;

            // The 等级 box of each layout sets the location flag.
            if (chkLabelLocation_1_1.Checked == true)
                labelPrinter.SettingTaxCodeLocation = true;
            if (chkLabelLocation_1_2.Checked == true)
                labelPrinter.SettingTaxCodeLocation2 = true;

            // Same box as the barcode check above, so SettingUpc and this flag turn on together.
            if (chkLabelBarcode_1_1.Checked == true)
                labelPrinter.SettingTaxCodeBarcode = true;
            if (chkLabelBarcode_1_2.Checked == true)
                labelPrinter.SettingTaxCodeBarcode2 = true;

            // The 价格 box of each layout sets the price flag.
            if (chkLabelPrice_1_1.Checked == true)
                labelPrinter.SettingTaxCodePrice = true;
            if (chkLabelPrice_1_2.Checked == true)
                labelPrinter.SettingTaxCodePrice2 = true;

            // The 客户 box of each layout sets the people flag.
            if (chkLabelPeople_1_1.Checked == true)
                labelPrinter.SettingTaxCodePeople = true;
            if (chkLabelPeople_1_2.Checked == true)
                labelPrinter.SettingTaxCodePeople2 = true;

            labelPrinter.SettingValue = ivalue;
            // Alignment is 0 whenever the free-text box is visible. Otherwise it is the combo
            // value as an integer.
            labelPrinter.SettingAlignment = txtEditCompetence.Visible ? 0 : cboCompetence.SelectedValue.ToInt();
            // Runs after every label field above has been assigned, so the printer is entered with
            // the complete settings.
            printerClient.EntryPrinter(printer);
