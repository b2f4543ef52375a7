// Aside, out of the build: first-commit lines 296-339 of Common.cs (InitPrinter's body). SystemParas has no PRINTER_COMTYPE, PRINTER_CUTTYPE, PRINTER_PNPID or DEF_PAGEWIDTH, PrinterComType no USB, COM1, COM2 or 未授权, PrinterCuttingType no 相对切割, 绝对切割 or 水平切割, PrinterBrand no 标准打印机, PrinterEntity no ComType, Cuttingtype, PrinterPnpId, PrinterType or PrintPageWidth, and a class Printer exists nowhere.
            PrinterComType comType;
            PrinterCuttingType cuttingType;
            PrinterEntity entity = new PrinterEntity();
            // Values are compared exactly and with case. Anything other than "USB", "COM1" or
            // "COM2", including null, maps to the 未授权 port type.
            if (SystemParas.Instance.PRINTER_COMTYPE == "USB")
            {
                comType = PrinterComType.USB;
            }
            else if (SystemParas.Instance.PRINTER_COMTYPE == "COM1")
            {
                comType = PrinterComType.COM1;
            }
            else if (SystemParas.Instance.PRINTER_COMTYPE == "COM2")
            {
                comType = PrinterComType.COM2;
            }
            else
            {
                comType = PrinterComType.未授权;
            }
            // Any cut setting other than the two named values, including null, falls back to 水平切割.
            if (SystemParas.Instance.PRINTER_CUTTYPE == "相对切割")
            {
                cuttingType = PrinterCuttingType.相对切割;
            }
            else if (SystemParas.Instance.PRINTER_CUTTYPE == "绝对切割")
            {
                cuttingType = PrinterCuttingType.绝对切割;
            }
            else
            {
                cuttingType = PrinterCuttingType.水平切割;
            }
            entity.ComType = comType;
            entity.Cuttingtype = cuttingType;
            entity.PrinterPnpId = SystemParas.Instance.PRINTER_PNPID;
            entity.PrinterType = PrinterBrand.标准打印机;
            entity.PrintPageWidth = SystemParas.Instance.DEF_PAGEWIDTH;
            // A new Printer replaces the current one on every call. The previous instance is
            // dropped without being closed here.
            _LocalPrinter = new Printer();

            _LocalPrinter.InitPrinter(entity);
