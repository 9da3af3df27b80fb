/*
 * Drives Form1 as staff would use it. Each test gets a freshly shown form and no barcode image on
 * disk. It fills the ID box, clicks a button and lets a timer answer every modal window the click
 * opens, then checks the message label, the print button and the barcode file. Dispose removes the
 * form and the file, so no test sees another's image. The last tests call CheckID, Code3of9 and
 * genBarcode directly.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using 農會代表人選舉查詢專案.My;

namespace 農會代表人選舉查詢專案.Tests
{
    public class Form1Tests : IDisposable
    {
        // The barcode image, at the path Form1 builds.
        private static readonly string ImagePath = MyProject.Application.Info.DirectoryPath + @"\BCode39.jpg";
        private readonly Form1 form = new Form1();

        public Form1Tests()
        {
            File.Delete(ImagePath);
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            File.Delete(ImagePath);
        }

        // Runs action while a timer answers each modal window that it opens, as staff would.
        private static void Answering(DialogResult answer, Action action)
        {
            // This is the Windows Forms timer, so it ticks only while a message loop runs; the
            // ShowDialog call inside action runs one. Every 200 ms each open modal form gets
            // answer as its DialogResult, which closes it and lets action return.
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(open => open.Modal).ToList())
                    {
                        open.DialogResult = answer;
                    }
                };
                timer.Start();
                action();
            }
        }

        private void Generate(string id, DialogResult answer = DialogResult.OK)
        {
            form.txbID.Text = id;
            Answering(answer, form.btOK.PerformClick);
        }

        /// <summary>
        /// Exposes the protected OnCreateMainForm, so the main form can be read without calling Run
        /// and starting the application.
        /// </summary>
        private class StartedApplication : MyApplication
        {
            public Form CreateMainForm()
            {
                OnCreateMainForm();
                return MainForm;
            }
        }

        [Fact]
        public void Start_MainFormIsForm1()
        {
            using (Form main = new StartedApplication().CreateMainForm())
            {
                Assert.IsType<Form1>(main);
            }
        }

        [Fact]
        public void Generate_ValidID_ShowsReportAndEnablesPrinting()
        {
            Generate("A123456789");

            Assert.Equal("同意書已產生！", form.lbMSG.Text);
            Assert.True(form.Button1.Enabled);
            Assert.True(File.Exists(ImagePath));
        }

        [Fact]
        public void Print_AfterGenerating_ClearsFormAndDeletesBarcode()
        {
            Generate("A123456789");

            Answering(DialogResult.Cancel, form.Button1.PerformClick);

            Assert.Equal("", form.txbID.Text);
            Assert.False(form.Button1.Enabled);
            Assert.False(File.Exists(ImagePath));
        }

        [Fact]
        public void Generate_EmptyIDOrRefusedChecksumMiss_GeneratesNothing_ConfirmedMissGenerates()
        {
            Generate("  ");
            // "A123456788" fails the checksum (see CheckID below). Answering Cancel to the window
            // it raises must leave the label at "就緒" and produce no image, while answering OK at
            // the next step generates the barcode anyway.
            Generate("A123456788", DialogResult.Cancel);

            Assert.Equal("就緒", form.lbMSG.Text);
            Assert.False(form.Button1.Enabled);
            Assert.False(File.Exists(ImagePath));

            Generate("A123456788", DialogResult.OK);

            Assert.True(form.Button1.Enabled);
            Assert.True(File.Exists(ImagePath));
        }

        [Fact]
        public void CheckID_PassesOnlyLetterThenNineDigitsWithValidChecksum()
        {
            Assert.True(form.CheckID("A123456789"));
            Assert.False(form.CheckID("A123456788"));
            Assert.False(form.CheckID("1123456789"));
            Assert.False(form.CheckID("A12345678B"));
            Assert.False(form.CheckID("A1"));
        }

        [Fact]
        public void Code3of9_EmptyCodeRemovesImage_TenCharactersDraw156By55()
        {
            Assert.True(form.Code3of9("A123456789"));
            using (FileStream file = File.OpenRead(ImagePath))
            using (Image image = Image.FromStream(file))
            {
                // Ten characters drawn by Code3of9 must give a 156 by 55 pixel image.
                Assert.Equal(new Size(156, 55), image.Size);
            }

            Assert.False(form.Code3of9(""));
            Assert.False(File.Exists(ImagePath));
        }

        [Fact]
        public void GenBarcode_CharacterWithoutPattern_ReturnsEmpty()
        {
            Assert.Equal("", form.genBarcode("-"));
        }
    }
}
