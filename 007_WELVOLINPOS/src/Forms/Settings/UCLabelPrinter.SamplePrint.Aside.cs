// Kept out of the build: first-commit lines 36-40, 45-51 and 56-60 of UCLabelPrinter.SamplePrint.cs (btnPrint_Click's sample label items; see README).
                Type = LabelPrintType.Line,
                PrintX = 10,
                PrintY = 25,
                Width = 350,
                LineWidth = 2
                Type = LabelPrintType.Text,
                PrintX = 100,
                PrintY = 40,
                PrintText = "测试打印",
                FontName = "宋体",
                FontSize = 18,
                Bold = true
                Type = LabelPrintType.Line,
                PrintX = 10,
                PrintY = 195,
                Width = 350,
                LineWidth = 2
