// Kept out of the build: first-commit lines 94-97, 124-127, 161-164 and 181-184 of UCCashPrinter.Connections.cs (the test print of btnTestPrinter_BtnClick's four branches; see README).
                    printer1.Open();
                    // The centred "testprint" line is written between Open and Close, so the
                    // printer is held only for one test page.
                    printer1.Text(printer1, "testprint", PrinterAlignType.Centre, true, false, 0);
                    // Feeding and cutting before Close lets the test page come off whole.
                    printer1.FeedPaperCutAll();
                    printer1.Close();
                    // Each block repeats the same open, print, cut and close steps, so each one
                    // yields its own cut page.
                    printer1.Open();
                    printer1.Text(printer1, "testprint", PrinterAlignType.Centre, true, false, 0);
                    printer1.FeedPaperCutAll();
                    printer1.Close();
                    printer1.Open();
                    printer1.Text(printer1, "testprint", PrinterAlignType.Centre, true, false, 0);
                    printer1.FeedPaperCutAll();
                    printer1.Close();
                    printer1.Open();
                    printer1.Text(printer1, "testprint", PrinterAlignType.Centre, true, false, 0);
                    printer1.FeedPaperCutAll();
                    printer1.Close();
