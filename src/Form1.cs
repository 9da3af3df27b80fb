/*
 * Builds a printable form for one 10-character ID. The generate button checks the ID's shape and
 * checksum, offers to continue when the check fails, and draws a Code 39 style barcode into a JPEG
 * in the application folder. It then fills the embedded local report with the ID, the barcode text
 * and that image's file URI. The print button prints the report, then clears the viewer, the ID
 * box and the image file. The image file is the state shared between generating, filling and
 * printing: the report is filled only while the file exists and the countdown field is zero.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using Microsoft.Reporting.WinForms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
using 農會代表人選舉查詢專案.My;

namespace 農會代表人選舉查詢專案
{
    public partial class Form1 : Form
    {
        public bool CheckID(string strID)
        {
            bool flag = false;
            // Shape rule: non-empty, exactly 10 characters, first character not numeric, the rest
            // numeric. A shorter ID would leave weighted positions empty, and they would count as 0.
            if ((strID != "") && (strID.Length == 10) && !Versioned.IsNumeric(Strings.Left(strID, 1)) && Versioned.IsNumeric(Strings.Mid(strID, 2)))
            {
                // Only the first character can be a letter, since the rest passed the numeric
                // test; uppercasing lets the lowercase form match the letter table below.
                strID = strID.ToUpper();
                // The letter's 1-based position in the table plus 9 becomes two digits in front of
                // the nine remaining digits, giving an 11-character digit string; for example
                // "A123456789" becomes "10123456789".
                string code = Conversions.ToString(Strings.InStr("ABCDEFGHJKLMNPQRSTUVXYWZIO", Strings.Left(strID, 1).ToUpper(), CompareMethod.Binary) + 9) + Strings.Mid(strID, 2);
                // The first and last digits carry weight 1. For the example above that is 1 + 9 =
                // 10. Val returns a double, so the sum is rounded back to an int.
                int sum = (int)Math.Round(Conversion.Val(Strings.Left(code, 1)) + Conversion.Val(Strings.Right(code, 1)));
                int position = 2;
                do
                {
                    // Positions 2 to 10 get weights 9 down to 1. For "10123456789" these add
                    // 0+8+14+18+20+20+18+14+8 = 120, so the total is 130.
                    sum = (int)Math.Round(sum + (Conversion.Val(Strings.Mid(code, position, 1)) * (11 - position)));
                    position = position + 1;
                }
                while (position <= 10);
                // The ID passes only when the weighted total is a multiple of 10, as 130 is.
                if ((sum % 10) == 0)
                {
                    flag = true;
                }
                return flag;
            }
            return flag;
        }

        public void PrintDoc2()
        {
            // Both conditions must hold. A non-zero countdown means the timer is still running,
            // and a missing image means no barcode has been drawn yet, so nothing happens in
            // either case.
            if ((this.intCountdown == 0) && My.MyProject.Computer.FileSystem.FileExists(My.MyProject.Application.Info.DirectoryPath + @"\BCode39.jpg"))
            {
                // The barcode parameter wraps the ID in "*" delimiters to match the drawn symbol.
                // The image parameter is a file URI to the JPEG that the barcode method saves.
                ReportParameter[] parameters = new ReportParameter[] { new ReportParameter("Report_Parameter_ID", this.txbID.Text.Trim()), new ReportParameter("Report_Parameter_BarCode", "*" + this.txbID.Text.Trim() + "*"), new ReportParameter("Report_Parameter_img", "file:///" + My.MyProject.Application.Info.DirectoryPath + @"\BCode39.jpg") };
                // The report loads its image from a file path, so external images must be allowed
                // before the parameters are set.
                this.ReportViewer1.LocalReport.EnableExternalImages = true;
                this.ReportViewer1.LocalReport.SetParameters(parameters);
                this.ReportViewer1.RefreshReport();
                this.ReportViewer1.SetDisplayMode(DisplayMode.PrintLayout);
                this.lbMSG.Text = "同意書已產生！";
                this.Button1.Enabled = true;
                // Stops the countdown so the timer cannot fill the report again.
                this.Timer1.Enabled = false;
            }
        }

        /// <summary>
        /// Generating and the countdown both reach the report through the same filling method.
        /// </summary>
        public void PrintDoc()
        {
            this.PrintDoc2();
        }
        
        private void Timer1_Tick(object sender, EventArgs e)
        {
            // Shows the remaining count before decrementing, then pumps the message queue so the
            // status label repaints during the wait.
            this.lbMSG.Text = "請稍後，同意書產生中..." + Conversions.ToString(this.intCountdown);
            MyProject.Application.DoEvents();
            this.intCountdown = this.intCountdown - 1;
            if (this.intCountdown == 0)
            {
                // The report is filled only on the tick that brings the countdown to exactly zero.
                this.PrintDoc2();
            }
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            // Clearing and deleting happen only after the print dialog returns. The report can be
            // printed once per generation, and the ID must be entered again.
            this.ReportViewer1.PrintDialog();
            this.ReportViewer1.Clear();
            this.Button1.Enabled = false;
            this.txbID.Text = "";
            if (My.MyProject.Computer.FileSystem.FileExists(My.MyProject.Application.Info.DirectoryPath + @"\BCode39.jpg"))
            {
                // With the image gone, the report cannot be filled again until a new barcode is
                // drawn.
                My.MyProject.Computer.FileSystem.DeleteFile(My.MyProject.Application.Info.DirectoryPath + @"\BCode39.jpg");
            }
        }

        public bool Code3of9(string MyCode)
        {
            string DataCode = "";
            bool result = false;
            int imageHeight = 55;
            int imageWidth = 0;
            int barX = 0;
            int barHeight = 40;
            string StarCode = "*" + MyCode + "*";
            // The old image is deleted first, so an empty input leaves no stale file behind, and
            // the report-filling check then fails.
            if (My.MyProject.Computer.FileSystem.FileExists(My.MyProject.Application.Info.DirectoryPath + @"\BCode39.jpg"))
            {
                My.MyProject.Computer.FileSystem.DeleteFile(My.MyProject.Application.Info.DirectoryPath + @"\BCode39.jpg");
            }
            if (!string.IsNullOrEmpty(MyCode))
            {
                // Each symbol takes 6 narrow elements of 1 px and 3 wide elements of 2 px, plus a
                // 1 px gap: 13 px. The ID "A123456789" with its two delimiters gives 12 × 13 = 156
                // px.
                imageWidth = StarCode.Length * 13;
                Bitmap image = new Bitmap(imageWidth, imageHeight, PixelFormat.Format32bppPArgb);
                Graphics graphics = Graphics.FromImage(image);
                graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
                graphics.Clear(Color.White);
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                int textX = 0;
                Brush brush = new SolidBrush(Color.White);
                graphics.FillRectangle(brush, 0, 0, imageWidth, imageHeight);
                for (int j = 1; j <= StarCode.Length; j++)
                {
                    // Each 9-digit pattern lists five bars in positions 1–5 and four spaces in
                    // positions 6–9; "1" means wide. A character with no table entry yields an
                    // empty pattern, and every element is then drawn wide.
                    DataCode = this.genBarcode(StarCode.Substring(j-1, 1).ToUpper());
                    int part = 1;
                    do
                    {
                        // The bars and spaces alternate: bar n is drawn, then space n, which is
                        // read from position n + 5.
                        if (Strings.Mid(DataCode, part, 1) == "0")
                        {
                            graphics.DrawLine(Pens.Black, barX, 0, barX, barHeight);
                        }
                        else
                        {
                            graphics.DrawLine(Pens.Black, barX, 0, barX, barHeight);
                            graphics.DrawLine(Pens.Black, barX + 1, 0, barX + 1, barHeight);
                            // A wide element covers two pixel columns, so the x position moves one
                            // extra column.
                            barX++;
                        }
                        barX++;
                        if (Strings.Mid(DataCode, part + 5, 1) == "0")
                        {
                            graphics.DrawLine(Pens.White, barX, 0, barX, barHeight);
                        }
                        else
                        {
                            graphics.DrawLine(Pens.White, barX, 0, barX, barHeight);
                            graphics.DrawLine(Pens.White, barX + 1, 0, barX + 1, barHeight);
                            barX++;
                        }
                        barX++;
                        part++;
                    }
                    while (part <= 4);
                    // The fifth bar has no space after it inside the symbol.
                    if (Strings.Mid(DataCode, 5, 1) == "0")
                    {
                        graphics.DrawLine(Pens.Black, barX, 0, barX, barHeight);
                    }
                    else
                    {
                        graphics.DrawLine(Pens.Black, barX, 0, barX, barHeight);
                        graphics.DrawLine(Pens.Black, barX + 1, 0, barX + 1, barHeight);
                        barX++;
                    }
                    // Moves past the last bar's column and leaves one white column between
                    // symbols.
                    barX += 2;
                }
                // The text step equals the symbol width, so each character of the text sits under
                // its own barcode symbol.
                int charWidth = 13;
                // Human-readable text sits below the bars, at the height where they end. It is
                // framed by "-" at each end in place of the "*" delimiters.
                Font font = new Font("Arial", 10F, FontStyle.Italic);
                graphics.DrawString("-", font, SystemBrushes.WindowText, new PointF(textX, barHeight));
                textX += charWidth;
                for (int k = 0; k < MyCode.Length; k++)
                {
                    graphics.DrawString(MyCode.Substring(k, 1), font, SystemBrushes.WindowText, new PointF(textX, barHeight));
                    textX += charWidth;
                }
                graphics.DrawString("-", font, SystemBrushes.WindowText, new PointF(textX, barHeight));
                // The file is saved under the same fixed path that the report-filling and print
                // methods check and delete.
                image.Save(My.MyProject.Application.Info.DirectoryPath + @"\BCode39.jpg", ImageFormat.Jpeg);
                graphics.Dispose();
                font.Dispose();
                brush.Dispose();
                image.Dispose();
                // Success is reported only when an image was drawn. An empty input returns false,
                // and the report is not filled.
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Looks up one uppercase character, which the caller ensures, as a 9-digit pattern. Any
        /// character not listed returns the empty string.
        /// </summary>
        public string genBarcode(string code)
        {
            string genBarc = "";
            switch (code)
            {
                case "0":
                    genBarc = "001100100";
                    break;

                case "1":
                    genBarc = "100010100";
                    break;

                case "2":
                    genBarc = "010010100";
                    break;

                case "3":
                    genBarc = "110000100";
                    break;

                case "4":
                    genBarc = "001010100";
                    break;

                case "5":
                    genBarc = "101000100";
                    break;

                case "6":
                    genBarc = "011000100";
                    break;

                case "7":
                    genBarc = "000110100";
                    break;

                case "8":
                    genBarc = "100100100";
                    break;

                case "9":
                    genBarc = "010100100";
                    break;

                case "A":
                    genBarc = "100010010";
                    break;

                case "B":
                    genBarc = "010010010";
                    break;

                case "C":
                    genBarc = "110000010";
                    break;

                case "D":
                    genBarc = "001010010";
                    break;

                case "E":
                    genBarc = "101000010";
                    break;

                case "F":
                    genBarc = "011000010";
                    break;

                case "G":
                    genBarc = "000110010";
                    break;

                case "H":
                    genBarc = "100100010";
                    break;

                case "I":
                    genBarc = "010100010";
                    break;

                case "J":
                    genBarc = "001100010";
                    break;

                case "K":
                    genBarc = "100010001";
                    break;

                case "L":
                    genBarc = "010010001";
                    break;

                case "M":
                    genBarc = "110000001";
                    break;

                case "N":
                    genBarc = "001010001";
                    break;

                case "O":
                    genBarc = "101000001";
                    break;

                case "P":
                    genBarc = "011000001";
                    break;

                case "Q":
                    genBarc = "000110001";
                    break;

                case "R":
                    genBarc = "100100001";
                    break;

                case "S":
                    genBarc = "010100001";
                    break;

                case "T":
                    genBarc = "001100001";
                    break;

                case "U":
                    genBarc = "100011000";
                    break;

                case "V":
                    genBarc = "010011000";
                    break;

                case "W":
                    genBarc = "110001000";
                    break;

                case "X":
                    genBarc = "001011000";
                    break;

                case "Y":
                    genBarc = "101001000";
                    break;

                case "Z":
                    genBarc = "011001000";
                    break;

                case "*":
                    genBarc = "001101000";
                    break;
            }
            return genBarc;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // The old report and the print button are reset before validation, so a previous
            // result cannot be printed for a new or rejected ID.
            this.ReportViewer1.Clear();
            this.Button1.Enabled = false;
            if (this.txbID.Text.Trim() != "")
            {
                if (this.CheckID(this.txbID.Text.Trim()))
                {
                    if (this.Code3of9(this.txbID.Text.Trim()))
                    {
                        // The report is filled only when the barcode image was written.
                        this.PrintDoc();
                    }
                }
                else if ((Interaction.MsgBox("請再次檢查身份證字號是否有誤？如果您確定身份證號無誤，要強迫列印請按下『確定』。如果您發現確實有錯，請按下『取消』。", MsgBoxStyle.OkCancel, "身份證驗證錯誤！") == MsgBoxResult.Ok) && this.Code3of9(this.txbID.Text.Trim()))
                {
                    // Because of short-circuit evaluation, the barcode is drawn only after the
                    // user confirms with OK. Cancel leaves the viewer cleared and printing
                    // disabled.
                    this.PrintDoc();
                }
            }
            else
            {
                Interaction.MsgBox("『身份證號』不可為空白！", MsgBoxStyle.Information, null);
            }
        }


        private void txbSEC_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Suppresses every key except the digits 0–9, Enter (13) and Backspace (8), so only
            // digits can be typed while editing still works.
            e.Handled = e.KeyChar != '0' 
                && e.KeyChar != '1' 
                && e.KeyChar != '2' 
                && e.KeyChar != '3' 
                && e.KeyChar != '4' 
                && e.KeyChar != '5' 
                && e.KeyChar != '6' 
                && e.KeyChar != '7' 
                && e.KeyChar != '8' 
                && e.KeyChar != '9' 
                && e.KeyChar != 13 
                && e.KeyChar != 8;
        }
    }
}
