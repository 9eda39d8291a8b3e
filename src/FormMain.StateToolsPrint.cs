/*
 * Part of the main device form that reports its current operation as text, lets parent or child
 * forms log in, upload or read the port name, and reads or writes one device address through byte
 * frames. It also prints the temperature table and pulses the serial RTS line. For printing,
 * btnPrint_Click or the font picker fills the page selector cboPrint from printPageCount.
 * printDocumentMain_PrintPage then builds and draws only the page chosen there, and the print and
 * preview buttons hand printDocumentMain to their dialogs. The selector and PrintPage use the same
 * rows-per-column arithmetic, so a change to one layout must be made in both.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;

namespace TEMPerLive
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Maps the code from getWhatDoing() to a label for the parent's list. Some codes use
        /// localized text looked up by lowercased key, others use fixed English text, and code 2
        /// appends the plan label. Codes not listed here, such as 5 and 6, give an empty string.
        /// </summary>
        public string GetState()
        {
            string strHeader = String.Empty;

            switch (getWhatDoing())
            {
                case 0:
                    // Keys are lowercased before lookup, so the language table must hold its keys
                    // in lower case.
                    strHeader = (string)languageHashTable["DoingFree".ToLower()];
                    break;
                case 1:
                    strHeader = (string)languageHashTable["DoingRealTime".ToLower()];
                    break;
                case 2:
                    strHeader = (string)languageHashTable["DoingUpload".ToLower()] + lblPlan.Text;
                    break;
                case 3:
                    strHeader = (string)languageHashTable["DoingFormat".ToLower()];
                    break;
                case 4:
                    strHeader = (string)languageHashTable["DoingRecording".ToLower()];
                    break;
                case 7:
                    strHeader = "change ID";
                    break;
                case 8:
                    strHeader = "Change battery";
                    break;
                case 9:
                    strHeader = "set password";
                    break;
                case 10:
                    strHeader = "read use spase";
                    break;
                case 11:
                    strHeader = "clear use histroy";
                    break;
                case 12:
                    strHeader = (string)languageHashTable["RunMode".ToLower()];
                    break;
                case 13:
                    strHeader = "write use histroy";
                    break;
                case 14:
                    strHeader = "read use times";
                    break;
                case 15:
                    strHeader = "readlimit and maxtemperature";
                    break;
                case 16:
                    strHeader = "read repair value";
                    break;
                case 17:
                    strHeader = "stopUploadCommand";
                    break;
                case 18:
                    strHeader = "login";
                    break;
                case 19:
                    strHeader = "to read device informations";
                    break;


            }



            return strHeader;

        }

        /// <summary>
        /// Stores the ID the parent uses to find this form's row in its list.
        /// </summary>
        public void SetFormMainID(Int32 setID)
        {
            this.formMainID = setID;
        }

        public Int32 GetFormMainID()
        {
            return this.formMainID;

        }

        /// <summary>
        /// Sends this form's ID and current state label to the parent, which updates the matching
        /// row.
        /// </summary>
        public void UpdateToFormParentLvwInfo() //Can be called from child forms;
        {
            formParent.UpdateLvwInfo(this.GetFormMainID(), GetState());

        }

        /// <summary>
        /// Fills the password box and goes through the OK button's own Click handler, so an
        /// automatic login takes the same path as a typed one.
        /// </summary>
        public void AutoLogin(string pwd)
        {
            txtLoginPassword.Text = pwd;
            btnOK.PerformClick();
        }

        /// <summary>
        /// Button.PerformClick only raises Click when the button can be selected, which needs its
        /// tab page on screen. So the second tab is selected first.
        /// </summary>
        public void UploadAll()
        {
            tabMain.SelectedIndex = 1;
            btnUpload.PerformClick();


        }

        /// <summary>
        /// These three fields are static, so every FormMain instance shares one value of each.
        /// </summary>
        private static bool DeadWhile = true;
        public static bool isOpenOut = false;
        public static int UploadFlag = 0;

        public byte AxTeeChartNO = 0;
        public String DeviceNO = ""; //DeviceNO(UUIUD) of each device

        /// <summary>
        /// Returns whatever text the port combo box holds, including text typed by hand.
        /// </summary>
        public string GetCOMName()
        {
            return this.cboPortName.Text;
        }

        #region  SOL for writing address and reading address


        private void btnWriteValue_Click(object sender, EventArgs e)
        {
            // Eight-byte frame whose fixed bytes stay as written. Only index 5 (address) and index
            // 6 (value) are filled from the text boxes below.
            byte[] bytesWrite = { 0x24, 0x71, 0x04, 0x00, 0x00, 0x00, 0x00, 0x55 };

            // Text that is not a number is refused. The unchecked byte cast keeps only the low 8
            // bits, so 300 becomes 44.
            try
            {
                bytesWrite[5] = (byte)Int32.Parse(txtAddress.Text);
                bytesWrite[6] = (byte)Int32.Parse(txtAddValue.Text);
            }
            catch
            {
                MessageBox.Show((string)languageHashTable["shuRuShuZi".ToLower()]);
                return;
            }

            // When the write reports failure, the address box turns red.
            if (writeAddressValue(bytesWrite) == false)
            {
                txtAddress.ForeColor = System.Drawing.Color.Red;

            }

        }

        private void btnReadValue_Click(object sender, EventArgs e)
        {
            // Seven-byte frame. Only index 5 is set, from the address box, with the same 8-bit
            // truncation as the write.
            byte[] bytesWrite = { 0x24, 0x70, 0x03, 0x00, 0x00, 0x00, 0x55 };


            try
            {
                bytesWrite[5] = (byte)Int32.Parse(txtAddress.Text);
            }
            catch
            {
                MessageBox.Show((string)languageHashTable["shuRuShuZi".ToLower()]);
                return;
            }

            // Shows whatever readAddressValue returns, including any value it uses to report
            // failure.
            txtAddValue.Text = readAddressValue(bytesWrite).ToString();


        }

        #endregion
        #region For print Functions;
        /// <summary>
        /// Shows the chosen font, rebuilds the page selector and reveals the print panel.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            txtPrintFont.Text = fontDialogPrint.Font.Name + " " + fontDialogPrint.Font.Size.ToString();

            double fontHeight = fontDialogPrint.Font.Height;
            // Uses the paper height less 250, the same figure PrintPage and the font picker use,
            // so the page count matches the layout.
            int height = printDocumentMain.DefaultPageSettings.PaperSize.Height - 250;

            long countPage = printPageCount(fontHeight, height);

            // Cleared first so that opening the panel again does not add the page numbers twice.
            cboPrint.Items.Clear();
            for (int i = 1; i <= countPage; i++)
            {
                cboPrint.Items.Add(i.ToString());

            }
            cboPrint.Text = "1";

            plPrint.Visible = true;

        }





        // Page count for the page selector, as printDocumentMain_PrintPage lays the rows out: page
        // 1 holds two columns below seven header lines, later pages two columns below one. With
        // height 919 and fontHeight 15: 108 rows, then 120 a page.
        private long printPageCount(double fontHeight, int height)
        {
            // With no rows, Max(0, …) yields 0, giving one page. With 300 rows at height 919 and
            // font height 15: (300 − 108) / 120 = 1.6, rounded up to 2, plus 1 gives 3 pages.
            return 1 + (long)Math.Ceiling(Math.Max(0, dtTemperature.Rows.Count - 2 * Math.Floor((height - 7 * fontHeight) / fontHeight)) / (2 * Math.Floor((height - fontHeight) / fontHeight)));
        }

        /// <summary>
        /// Only hides the panel. The selector and font stay as they are.
        /// </summary>
        private void btnClosePrint_Click(object sender, EventArgs e)
        {
            plPrint.Visible = false;
        }

        /// <summary>
        /// Binds the page setup dialog to the print document. Any exception the dialog raises is
        /// shown instead of escaping the handler.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.pageSetupDialogMain.Document = this.printDocumentMain;
            try
            {
                pageSetupDialogMain.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the whole page as one string, then draws it line by line. The page printed is the
        /// one typed or picked in cboPrint, not a running count. HasMorePages is never set, so each
        /// print or preview run produces a single page.
        /// </summary>
        private void printDocumentMain_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            string data = String.Empty;
            int pageNO = 0;
            try
            {
                // Text that is not a number stops here with a message, and nothing is drawn on
                // this page.
                pageNO = Int32.Parse(cboPrint.Text);
            }
            catch
            {
                MessageBox.Show("the page NO is wrong!");
                return;
            }
            double fontHeight = fontDialogPrint.Font.Height;
            int height = printDocumentMain.DefaultPageSettings.PaperSize.Height - 250;

            // Page 1 carries the title and the summary labels, then the column headings repeated
            // for the left and right columns.
            if (pageNO == 1)
            {

                data = "                           " + txtPrintTitle.Text + "\n";

                data = data + labSetTime.Text + "\t\t" + LabMaxTEMP.Text;
                data = data + "\n" + labDelay.Text + "\t\t\t\t\t" + LabAverageTemp.Text;
                data = data + "\n" + LabStartTime.Text + "\t" + LabMinTemp.Text;
                data = data + "\n" + labRecordEndTime.Text + "\t\t" + LabLEDread1.Text;
                data = data + "\n" + LabRecordINT.Text + "\t\t\t\t" + LabTotalLog.Text;
                data = data + "\n" + labTotalTime.Text;
                data = data + "\n" + languageHashTable["lvwRealTimeNO".ToLower()] + "        " + languageHashTable["lvwRealTimeDateTime".ToLower()] + "         " + languageHashTable["lvwRealTimeTempreature".ToLower()] + "   " + languageHashTable["lvwRealTimeNote".ToLower()];
                data = data + "     " + languageHashTable["lvwRealTimeNO".ToLower()] + "        " + languageHashTable["lvwRealTimeDateTime".ToLower()] + "         " + languageHashTable["lvwRealTimeTempreature".ToLower()] + "   " + languageHashTable["lvwRealTimeNote".ToLower()];

                // Rows per column on page 1, leaving seven font heights for the header. Row i goes
                // on the left and row i + AllLine on the right. With 54 rows per column, rows 0–53
                // fill the left column and rows 54–107 the right.
                int AllLine = (int)Math.Floor((height - 7 * fontHeight) / fontHeight);
                int num = AllLine;

                // A table shorter than one column prints only its own rows.
                if (dtTemperature.Rows.Count <= AllLine)
                {
                    num = dtTemperature.Rows.Count;
                }
                for (int i = 0; i < num; i++)
                {
                    data = data + "\r\n" + dtTemperature.Rows[i][0].ToString() + "  " + dtTemperature.Rows[i][1].ToString() + "  " + dtTemperature.Rows[i][2].ToString() + " ";

                    // An empty note is padded with five spaces so the right column starts further
                    // along the line.
                    if (dtTemperature.Rows[i][3].ToString() == "")
                    {
                        data = data + "     ";
                    }
                    else
                        data = data + dtTemperature.Rows[i][3].ToString();


                    // The right column is added only while a row exists that far down the table.
                    if (AllLine + i < dtTemperature.Rows.Count)
                    {
                        data = data + "    " + dtTemperature.Rows[i + AllLine][0].ToString() + "  " + dtTemperature.Rows[i + AllLine][1].ToString() + "  " + dtTemperature.Rows[i + AllLine][2].ToString() + "  ";
                        if (dtTemperature.Rows[i + AllLine][3].ToString() == "")
                        {
                            data = data + "     ";
                        }
                        else
                            data = data + dtTemperature.Rows[i + AllLine][3].ToString();


                    }
                }

            }
            else
            {

                data = data + "\n" + languageHashTable["lvwRealTimeNO".ToLower()] + "        " + languageHashTable["lvwRealTimeDateTime".ToLower()] + "         " + languageHashTable["lvwRealTimeTempreature".ToLower()] + "   " + languageHashTable["lvwRealTimeNote".ToLower()];
                data = data + "     " + languageHashTable["lvwRealTimeNO".ToLower()] + "        " + languageHashTable["lvwRealTimeDateTime".ToLower()] + "        " + languageHashTable["lvwRealTimeTempreature".ToLower()] + "   " + languageHashTable["lvwRealTimeNote".ToLower()];

                // AllLine doubled is the number of rows page 1 used up. num is the rows per column
                // on later pages, which keep one header line. FirstLine is this page's first row,
                // for example 108 + 120 × (3 − 2) = 228 for page 3.
                int AllLine = (int)Math.Floor((height - 7 * fontHeight) / fontHeight);//第一页
                AllLine = AllLine * 2;
                int num = (int)Math.Floor((height - 1 * fontHeight) / fontHeight);
                int linNum = num * 2;
                int FirstLine = AllLine + (linNum) * (pageNO - 2);

                int tail1 = num;
                // Clips the last page to the rows left. If the page lies beyond the data, tail1
                // becomes zero or negative and the loop prints no rows.
                if (dtTemperature.Rows.Count - FirstLine <= num)
                {
                    tail1 = dtTemperature.Rows.Count - FirstLine;
                }

                for (int i = 0; i < tail1; i++)
                {
                    data = data + "\r\n" + dtTemperature.Rows[i + FirstLine][0].ToString() + "  " + dtTemperature.Rows[i + FirstLine][1].ToString() + "  " + dtTemperature.Rows[i + FirstLine][2].ToString() + " ";

                    if (dtTemperature.Rows[i + FirstLine][3].ToString() == "")
                    {
                        data = data + "     ";
                    }
                    else
                        data = data + dtTemperature.Rows[i + FirstLine][3].ToString();


                    // On later pages the right column holds rows num to 2 × num − 1 counted from
                    // FirstLine, printed only where they exist.
                    if (num + FirstLine + i < dtTemperature.Rows.Count)
                    {
                        data = data + "    " + dtTemperature.Rows[i + num + FirstLine][0].ToString() + "  " + dtTemperature.Rows[i + num + FirstLine][1].ToString() + "  " + dtTemperature.Rows[i + num + FirstLine][2].ToString() + " ";
                        if (dtTemperature.Rows[i + num + FirstLine][3].ToString() == "")
                        {
                            data = data + "     ";
                        }
                        else
                            data = data + dtTemperature.Rows[i + num + FirstLine][3].ToString();

                    }
                }


            }

            // Footer with the selected page and the total, taken from the number of entries in the
            // selector.
            data = data + "\n                                 " + languageHashTable["cureentPage".ToLower()] + cboPrint.Text + " " + languageHashTable["page".ToLower()] + "   " + languageHashTable["totalpage".ToLower()] + cboPrint.Items.Count.ToString() + languageHashTable["page".ToLower()];
            // A new reader is made for each page, so a run never continues from text left over
            // from an earlier page.
            this.MySReader = new System.IO.StringReader(data);
            Graphics g = e.Graphics;
            Font printFont = fontDialogPrint.Font;
            // The line budget comes from the margin height. Lines that do not fit inside the
            // margins are not drawn.
            float linesPerPage = e.MarginBounds.Height / printFont.GetHeight(g);

            int currentLineNumber = 0;
            float yPosition = 0.0f;
            float leftMargin = e.MarginBounds.Left;
            float topMargin = e.MarginBounds.Top;
            string line = "";
            // ReadLine splits on both "\n" and "\r\n", so the mixed line endings above each start
            // a new line.
            while (currentLineNumber < linesPerPage && ((line = this.MySReader.ReadLine()) != null))
            {
                yPosition = topMargin + (currentLineNumber * printFont.GetHeight(g));
                g.DrawString(line, printFont, System.Drawing.Brushes.Black, leftMargin, yPosition);
                currentLineNumber++;
            }

        }

        /// <summary>
        /// Prints only after the user confirms the printer dialog.
        /// </summary>
        private void btnPrintAPage_Click(object sender, EventArgs e)
        {
            printDialogMain.Document = printDocumentMain;

            if (printDialogMain.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Replaces the default WinForms controller, which shows a printing status
                    // window, with one that prints without it.
                    printDocumentMain.PrintController = new System.Drawing.Printing.StandardPrintController();
                    printDocumentMain.Print();
                }
                catch (Exception ex)
                {
                    // If printing fails, the user is told why and the controller is told the job
                    // ended so it does not stay open.
                    MessageBox.Show(this, ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    printDocumentMain.PrintController.OnEndPrint(printDocumentMain, new System.Drawing.Printing.PrintEventArgs());
                }
            }


        }

        /// <summary>
        /// The preview renders through printDocumentMain_PrintPage, so it shows only the page
        /// selected in cboPrint.
        /// </summary>
        private void btnPrintPerView_Click(object sender, EventArgs e)
        {
            string size = printDocumentMain.PrinterSettings.PaperSizes.ToString();
            this.printPreviewDialogMain.Document = printDocumentMain;
            try
            {

                printPreviewDialogMain.ShowDialog();
            }
            catch
            {
                // On any preview failure the controller is told the job ended.
                printDocumentMain.PrintController.OnEndPrint(printDocumentMain, new System.Drawing.Printing.PrintEventArgs());

            }
        }

        /// <summary>
        /// The dialog result is not checked. If the user cancels, the current font stays and the
        /// pages are counted again from it.
        /// </summary>
        private void btnPrintFontSelec_Click(object sender, EventArgs e)
        {
            fontDialogPrint.ShowDialog();
            double fontHeight = fontDialogPrint.Font.Height;
            int height = printDocumentMain.DefaultPageSettings.PaperSize.Height - 250;

            // The pages are counted from the font just chosen.
            long countPage = printPageCount(fontHeight, height);

            // The selector is cleared and reset to page 1 before the new page numbers are added.
            cboPrint.Items.Clear();
            cboPrint.Text = "1";
            for (int i = 1; i <= countPage; i++)
            {
                cboPrint.Items.Add(i.ToString());
            }
            txtPrintFont.Text = fontDialogPrint.Font.Name + " " + fontDialogPrint.Font.Size.ToString();

        }
        #endregion 

        /// <summary>
        /// When the port is open, holds RTS high for 300 ms and then drops it. The sleep blocks the
        /// UI thread for that time, and a closed port is left untouched.
        /// </summary>
        private void btnManulReset_Click(object sender, EventArgs e)
        {
            if (SP.IsOpen)
            {
                SP.RtsEnable = true;
                System.Threading.Thread.Sleep(300);
                SP.RtsEnable = false;
            }
        }

    }
}
