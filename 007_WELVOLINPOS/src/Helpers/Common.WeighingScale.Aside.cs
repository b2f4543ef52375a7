// Aside, out of the build: first-commit lines 21-155 of Common.WeighingScale.cs (InitLabelPrinter's big-left and small-right printer sections). POSContext, the BigLeft*/SmallRight* settings, ConvPictureSize2TscSize, ConvPixel2TscSize, DPLLabelPrinter, DPLGprinterLabelPrinter, TcpPrinter, USBTSCLabelPrinter, TlsLabelPrinter, PrinterComType.DPL/TCP/USB, PrinterCuttingType.Cutting/NoCutting and LabelPrinterEntity's TscSize, Cutting, ScalePrintFilePath, PrinterCount, PictureSize, PictureDpi exist nowhere.
            // Both sections assign the same local, and the created printers are not stored
            // anywhere else in this method.
            ILabelPrinter labelPrinter = null;
            // Declared without a value and assigned only inside the block below, so it is
            // unassigned when BigLeftPrinterUse is 0.
            LabelPrinterEntity bigLeftPrinter;

            #region 初始化左边打印机[大]
            // Any nonzero BigLeftPrinterUse enables the big left printer; 0 skips the whole
            // section.
            if (POSContext.Instance().Setting.BigLeftPrinterUse != 0)
            {
                // This first entity is the one kept only by the last else branch. The DPL, TCP and
                // USB branches replace it with a new entity that carries a TscSize.
                bigLeftPrinter = new LabelPrinterEntity();
                Point initeSize;

                // The setting is an int compared with the casts of PrinterComType. A value
                // matching none of DPL, TCP or USB falls to the TlsLabelPrinter branch.
                if (POSContext.Instance().Setting.BigLeftPrinterCom == (int)PrinterComType.DPL)
                {
                    // DPL and USB convert BigLeftPictureSize with ConvPictureSize2TscSize, while
                    // TCP uses ConvPixel2TscSize on the same setting.
                    initeSize = ConvPictureSize2TscSize(POSContext.Instance().Setting.BigLeftPictureSize);
                    bigLeftPrinter = new LabelPrinterEntity { TscSize = new Size(initeSize.X, initeSize.Y) };
                    // The big left printer is set to Cutting in all three of these branches. Only
                    // the small right section reads a cutting setting.
                    bigLeftPrinter.Cutting = PrinterCuttingType.Cutting;

                    // This is an ordinal string comparison, so only exactly "Good" picks
                    // DPLLabelPrinter. Any other text, or null, picks DPLGprinterLabelPrinter.
                    if (POSContext.Instance().Setting.BigLeftPrinterModel == "Good")
                    {
                        labelPrinter = new DPLLabelPrinter(bigLeftPrinter);
                    }
                    else
                    {
                        labelPrinter = new DPLGprinterLabelPrinter(bigLeftPrinter);
                    }
                }
                else if (POSContext.Instance().Setting.BigLeftPrinterCom == (int)PrinterComType.TCP)
                {
                    initeSize = ConvPixel2TscSize(POSContext.Instance().Setting.BigLeftPictureSize);
                    bigLeftPrinter = new LabelPrinterEntity { TscSize = new Size(initeSize.X, initeSize.Y) };
                    bigLeftPrinter.Cutting = PrinterCuttingType.Cutting;

                    // The printer is constructed before ScalePrintFilePath, PrinterCount,
                    // PictureSize and PictureDpi are put on the entity.
                    labelPrinter = new TcpPrinter(bigLeftPrinter);
                    bigLeftPrinter.ScalePrintFilePath = POSContext.Instance().Setting.BigLeftPrintFilePath;
                }
                else if (POSContext.Instance().Setting.BigLeftPrinterCom == (int)PrinterComType.USB)
                {
                    initeSize = ConvPictureSize2TscSize(POSContext.Instance().Setting.BigLeftPictureSize);
                    bigLeftPrinter = new LabelPrinterEntity { TscSize = new Size(initeSize.X, initeSize.Y) };
                    bigLeftPrinter.Cutting = PrinterCuttingType.Cutting;

                    labelPrinter = new USBTSCLabelPrinter(bigLeftPrinter);
                    bigLeftPrinter.ScalePrintFilePath = POSContext.Instance().Setting.BigLeftPrintFilePath;
                }
                else
                {
                    // In this branch the entity has no TscSize, Cutting or ScalePrintFilePath set.
                    // It gets only the count, size and dpi below.
                    labelPrinter = new TlsLabelPrinter(bigLeftPrinter);
                }
                // These three settings are applied to whichever entity the chosen branch left in
                // bigLeftPrinter.
                bigLeftPrinter.PrinterCount = POSContext.Instance().Setting.BigLeftPrinterCount;

                bigLeftPrinter.PictureSize = POSContext.Instance().Setting.BigLeftPictureSize;
                bigLeftPrinter.PictureDpi = POSContext.Instance().Setting.BigLeftPictureDpi;
            }
            #endregion

            #region 初始化右边打印机[小]

            // This section mirrors the big left one, reading the SmallRight* settings.
            if (POSContext.Instance().Setting.SmallRightPrinterUse != 0)
            {
                // Unlike bigLeftPrinter, this entity is declared inside the block and exists only
                // while the section runs.
                LabelPrinterEntity smallRightPrinter = new LabelPrinterEntity();
                Point initsize;
                if (POSContext.Instance().Setting.SmallRightPrinterCom == (int)PrinterComType.DPL)
                {
                    initsize = ConvPictureSize2TscSize(POSContext.Instance().Setting.SmallRightPictureSize);
                    smallRightPrinter = new LabelPrinterEntity { TscSize = new Size(initsize.X, initsize.Y) };
                    // Cutting follows SmallRightPrinterCuttingEnabled. For example, a TCP printer
                    // with the flag false gets NoCutting, a TscSize from ConvPixel2TscSize, and
                    // SmallRightPrintFilePath.
                    if (POSContext.Instance().Setting.SmallRightPrinterCuttingEnabled)
                    {
                        smallRightPrinter.Cutting = PrinterCuttingType.Cutting;
                    }
                    else
                    {
                        smallRightPrinter.Cutting = PrinterCuttingType.NoCutting;
                    }

                    // As on the left, only exactly "Good" selects DPLLabelPrinter.
                    if (POSContext.Instance().Setting.SmallRightPrinterModel == "Good")
                    {
                        labelPrinter = new DPLLabelPrinter(smallRightPrinter);
                    }
                    else
                    {
                        labelPrinter = new DPLGprinterLabelPrinter(smallRightPrinter);
                    }
                }
                else if (POSContext.Instance().Setting.SmallRightPrinterCom == (int)PrinterComType.TCP)
                {
                    // TCP is the only small right branch that converts the picture size with
                    // ConvPixel2TscSize.
                    initsize = ConvPixel2TscSize(POSContext.Instance().Setting.SmallRightPictureSize);
                    smallRightPrinter = new LabelPrinterEntity { TscSize = new Size(initsize.X, initsize.Y) };
                    if (POSContext.Instance().Setting.SmallRightPrinterCuttingEnabled)
                    {
                        smallRightPrinter.Cutting = PrinterCuttingType.Cutting;
                    }
                    else
                    {
                        smallRightPrinter.Cutting = PrinterCuttingType.NoCutting;
                    }
                    labelPrinter = new TcpPrinter(smallRightPrinter);
                    smallRightPrinter.ScalePrintFilePath = POSContext.Instance().Setting.SmallRightPrintFilePath;
                }
                else if (POSContext.Instance().Setting.SmallRightPrinterCom == (int)PrinterComType.USB)
                {
                    initsize = ConvPictureSize2TscSize(POSContext.Instance().Setting.SmallRightPictureSize);
                    smallRightPrinter = new LabelPrinterEntity { TscSize = new Size(initsize.X, initsize.Y) };
                    if (POSContext.Instance().Setting.SmallRightPrinterCuttingEnabled)
                    {
                        smallRightPrinter.Cutting = PrinterCuttingType.Cutting;
                    }
                    else
                    {
                        smallRightPrinter.Cutting = PrinterCuttingType.NoCutting;
                    }
                    // The USB printer also gets its ScalePrintFilePath only after it is
                    // constructed.
                    labelPrinter = new USBTSCLabelPrinter(smallRightPrinter);
                    smallRightPrinter.ScalePrintFilePath = POSContext.Instance().Setting.SmallRightPrintFilePath;
                }
                else
                {
                    // An unmatched SmallRightPrinterCom leaves the first entity, with no TscSize,
                    // Cutting or file path.
                    labelPrinter = new TlsLabelPrinter(smallRightPrinter);
                }
                // These settings apply to the small right entity in every branch.
                smallRightPrinter.PrinterCount = POSContext.Instance().Setting.SmallRightPrinterCount;

                smallRightPrinter.PictureSize = POSContext.Instance().Setting.SmallRightPictureSize;
                smallRightPrinter.PictureDpi = POSContext.Instance().Setting.SmallRightPictureDpi;
            }
            #endregion
