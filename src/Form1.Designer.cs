using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Reporting.WinForms;

namespace 農會代表人選舉查詢專案
{
    [DesignerGenerated]
    public partial class Form1 : Form
    {
        public Form1()
        {
            this.intCountdown = 0;
            this.InitializeComponent();
        }

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.Button1 = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.txbID = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.ReportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.StatusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lbMSG = new System.Windows.Forms.ToolStripStatusLabel();
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.StatusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Button1
            // 
            this.Button1.Enabled = false;
            this.Button1.Font = new System.Drawing.Font("標楷體", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Button1.Image = ((System.Drawing.Image)(resources.GetObject("Button1.Image")));
            this.Button1.Location = new System.Drawing.Point(443, 18);
            this.Button1.Name = "Button1";
            this.Button1.Size = new System.Drawing.Size(158, 31);
            this.Button1.TabIndex = 18;
            this.Button1.Text = "列印報表";
            this.Button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button1.UseVisualStyleBackColor = true;
            // 
            // btOK
            // 
            this.btOK.Font = new System.Drawing.Font("標楷體", 12F);
            this.btOK.ForeColor = System.Drawing.Color.DarkGreen;
            this.btOK.Image = ((System.Drawing.Image)(resources.GetObject("btOK.Image")));
            this.btOK.Location = new System.Drawing.Point(254, 17);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(165, 31);
            this.btOK.TabIndex = 15;
            this.btOK.Text = "產生同意書";
            this.btOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = true;
            // 
            // txbID
            // 
            this.txbID.Font = new System.Drawing.Font("新細明體", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.txbID.Location = new System.Drawing.Point(134, 24);
            this.txbID.MaxLength = 10;
            this.txbID.Name = "txbID";
            this.txbID.Size = new System.Drawing.Size(102, 23);
            this.txbID.TabIndex = 14;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Font = new System.Drawing.Font("標楷體", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Label2.Location = new System.Drawing.Point(19, 24);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(109, 19);
            this.Label2.TabIndex = 13;
            this.Label2.Text = "身分證號：";
            // 
            // ReportViewer1
            // 
            this.ReportViewer1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right;
            this.ReportViewer1.LocalReport.ReportEmbeddedResource = "農會代表人選舉查詢專案.Report1.rdlc";
            this.ReportViewer1.Location = new System.Drawing.Point(15, 61);
            this.ReportViewer1.Name = "ReportViewer1";
            this.ReportViewer1.Size = new System.Drawing.Size(696, 257);
            this.ReportViewer1.TabIndex = 19;
            // 
            // StatusStrip1
            // 
            this.StatusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbMSG});
            this.StatusStrip1.Location = new System.Drawing.Point(0, 322);
            this.StatusStrip1.Name = "StatusStrip1";
            this.StatusStrip1.Size = new System.Drawing.Size(729, 22);
            this.StatusStrip1.TabIndex = 20;
            this.StatusStrip1.Text = "StatusStrip1";
            // 
            // lbMSG
            // 
            this.lbMSG.Name = "lbMSG";
            this.lbMSG.Size = new System.Drawing.Size(29, 17);
            this.lbMSG.Text = "就緒";
            // 
            // Timer1
            // 
            this.Timer1.Interval = 1000;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(729, 344);
            this.Controls.Add(this.StatusStrip1);
            this.Controls.Add(this.ReportViewer1);
            this.Controls.Add(this.Button1);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.txbID);
            this.Controls.Add(this.Label2);
            this.Name = "Form1";
            this.Text = "農漁會會員代表等專用申請書暨委託授權書軟體(農漁會會員代表/小組長候選登記專用)";
            this.StatusStrip1.ResumeLayout(false);
            this.StatusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal virtual Button Button1
        {
            [DebuggerNonUserCode]
            get
            {
                return this._Button1;
            }
            [DebuggerNonUserCode]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(this.Button1_Click);
                if (this._Button1 != null)
                {
                    this._Button1.Click -= handler;
                }
                this._Button1 = value;
                if (this._Button1 != null)
                {
                    this._Button1.Click += handler;
                }
            }
        }

        internal virtual Button btOK
        {
            [DebuggerNonUserCode]
            get
            {
                return this._btOK;
            }
            [DebuggerNonUserCode]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(this.btOK_Click);
                if (this._btOK != null)
                {
                    this._btOK.Click -= handler;
                }
                this._btOK = value;
                if (this._btOK != null)
                {
                    this._btOK.Click += handler;
                }
            }
        }

        internal virtual TextBox txbID
        {
            [DebuggerNonUserCode]
            get
            {
                return this._txbID;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
            set
            {
                this._txbID = value;
            }
        }

        internal virtual Label Label2
        {
            [DebuggerNonUserCode]
            get
            {
                return this._Label2;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
            set
            {
                this._Label2 = value;
            }
        }

        internal virtual ReportViewer ReportViewer1
        {
            [DebuggerNonUserCode]
            get
            {
                return this._ReportViewer1;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
            set
            {
                this._ReportViewer1 = value;
            }
        }

        internal virtual StatusStrip StatusStrip1
        {
            [DebuggerNonUserCode]
            get
            {
                return this._StatusStrip1;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
            set
            {
                this._StatusStrip1 = value;
            }
        }

        internal virtual ToolStripStatusLabel lbMSG
        {
            [DebuggerNonUserCode]
            get
            {
                return this._lbMSG;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
            set
            {
                this._lbMSG = value;
            }
        }

        internal virtual System.Windows.Forms.Timer Timer1
        {
            [DebuggerNonUserCode]
            get
            {
                return this._Timer1;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
            set
            {
                EventHandler handler = new EventHandler(this.Timer1_Tick);
                if (this._Timer1 != null)
                {
                    this._Timer1.Tick -= handler;
                }
                this._Timer1 = value;
                if (this._Timer1 != null)
                {
                    this._Timer1.Tick += handler;
                }
            }
        }

        [AccessedThroughProperty("Button1")]
        private Button _Button1;
        [AccessedThroughProperty("btOK")]
        private Button _btOK;
        [AccessedThroughProperty("txbID")]
        private TextBox _txbID;
        [AccessedThroughProperty("Label2")]
        private Label _Label2;
        [AccessedThroughProperty("ReportViewer1")]
        private ReportViewer _ReportViewer1;

        private IContainer components;
        [AccessedThroughProperty("StatusStrip1")]
        private StatusStrip _StatusStrip1;
        [AccessedThroughProperty("lbMSG")]
        private ToolStripStatusLabel _lbMSG;
        [AccessedThroughProperty("Timer1")]
        private System.Windows.Forms.Timer _Timer1;
        public int intCountdown;
    }
}
