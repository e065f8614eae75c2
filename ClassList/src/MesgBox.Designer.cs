namespace ClassList
{
    public partial class MesgBox
    {
        private System.Windows.Forms.Button btMesgBoxOk;
        private System.Windows.Forms.Label lbMesgBoxShowMessage;
        private System.Windows.Forms.CheckBox ChbMesgBox;
        private System.Windows.Forms.PictureBox pbMesgBoxIcon;
        private System.ComponentModel.IContainer components = null;

        private int iMsgno = 0;              //Stores the Message Number
        private bool bCheckBox = false;      //Stores whether checkbox should be checked or not
        private string sCaption = "";        //Form Caption
        private int iIcon = 0;               //Icon number
        private System.Resources.ResourceManager _MesgBoxResourceManager = new System.Resources.ResourceManager(typeof(MesgBox));

        /// <summary>
        /// Sets the checkbox property
        /// </summary>
        public bool CheckBox
        {
            set
            {
                bCheckBox = value;
            }
            get
            {
                return bCheckBox;
            }
        }

        /// <summary>
        /// Sets the form caption
        /// </summary>
        public string MessCaption
        {
            set
            {
                sCaption = value;
            }
            get
            {
                return sCaption;
            }
        }

        /// <summary>
        /// Sets the message icon
        /// </summary>
        public int MessageIcon
        {
            set
            {
                iIcon = value;
            }
            get
            {
                return iIcon;
            }
        }

        /// <summary>
        /// Sets the Message Number of the message to be shown
        /// </summary>
        public int MessageNumber
        {
            set
            {
                iMsgno = value;
            }
            get
            {
                return iMsgno;
            }
        }

        /// <summary>
        /// Sets and gets the resource manager 
        /// </summary>
        public System.Resources.ResourceManager MesgBoxResourceManager
        {
            set
            {
                _MesgBoxResourceManager = value;
            }
            get
            {
                return _MesgBoxResourceManager;
            }
        }

        /// <summary>
        /// Shows the given Message Number message to the user
        /// </summary>
        private void ShowMessageFromMessageNumber(int MessageNumber)
        {
            switch ((MessageNumber))
            {
                case 0:
                    lbMesgBoxShowMessage.Text = _MesgBoxResourceManager.GetString("NotAllowedOverlap");
                    break;
                case 1:
                    lbMesgBoxShowMessage.Text = _MesgBoxResourceManager.GetString("NotAllowedOverlapGroup");
                    break;
                case 2:
                    lbMesgBoxShowMessage.Text = _MesgBoxResourceManager.GetString("strOverlappingNotAllowedhere");
                    break;
                case 3:
                    lbMesgBoxShowMessage.Text = _MesgBoxResourceManager.GetString("strCutCopyPasteMessage");
                    break;
                case 4:
                    lbMesgBoxShowMessage.Text = _MesgBoxResourceManager.GetString("strOverlappingNotAllowedinGroups");
                    break;
                case 5:
                    lbMesgBoxShowMessage.Text = "Tag added successfully in the database with default values"; break;
                default:
                    lbMesgBoxShowMessage.Text = "";
                    break;
            }
        }

        private void ShowCaption(System.String caption)
        {
            Text = caption;
        }

        private void ShowChkboxCheckedorUncheck(bool Chk)
        {
            ChbMesgBox.Checked = Chk;
        }

        /// <summary>
        /// Loads the icon according to the icon number
        /// </summary>
        private void LoadIcon(int IconType)
        {
            try
            {
                switch ((IconType))
                {
                    case 0:
                        pbMesgBoxIcon.BackgroundImage = System.Drawing.Image.FromFile("error.ico");
                        pbMesgBoxIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                        break;
                    case 1:
                        pbMesgBoxIcon.BackgroundImage = System.Drawing.Image.FromFile("warning.ico");
                        pbMesgBoxIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                        break;
                    case 2:
                        pbMesgBoxIcon.BackgroundImage = System.Drawing.Image.FromFile("icon_information_32x.Gif");
                        pbMesgBoxIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                        break;
                    case 3:
                        pbMesgBoxIcon.BackgroundImage = System.Drawing.Image.FromFile("question.ico");
                        pbMesgBoxIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                ExceptionLogger.Operationslog(ex, CoreConstStrings.ExIconLoadError, CoreConstStrings.ExGlobalErrorHdr);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btMesgBoxOk = new System.Windows.Forms.Button();
            this.lbMesgBoxShowMessage = new System.Windows.Forms.Label();
            this.ChbMesgBox = new System.Windows.Forms.CheckBox();
            this.pbMesgBoxIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbMesgBoxIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // btMesgBoxOk
            // 
            this.btMesgBoxOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btMesgBoxOk.Location = new System.Drawing.Point(258, 168);
            this.btMesgBoxOk.Name = "btMesgBoxOk";
            this.btMesgBoxOk.Size = new System.Drawing.Size(75, 23);
            this.btMesgBoxOk.TabIndex = 0;
            this.btMesgBoxOk.Text = "OK";
            this.btMesgBoxOk.UseVisualStyleBackColor = true;
            this.btMesgBoxOk.Click += new System.EventHandler(this.btMesgBoxOk_Click);
            // 
            // lbMesgBoxShowMessage
            // 
            this.lbMesgBoxShowMessage.AutoSize = true;
            this.lbMesgBoxShowMessage.Location = new System.Drawing.Point(73, 26);
            this.lbMesgBoxShowMessage.Name = "lbMesgBoxShowMessage";
            this.lbMesgBoxShowMessage.Size = new System.Drawing.Size(0, 13);
            this.lbMesgBoxShowMessage.TabIndex = 1;
            this.lbMesgBoxShowMessage.Click += new System.EventHandler(this.lbMesgBoxShowMessage_Click);
            // 
            // ChbMesgBox
            // 
            this.ChbMesgBox.AutoSize = true;
            this.ChbMesgBox.Location = new System.Drawing.Point(199, 197);
            this.ChbMesgBox.Name = "ChbMesgBox";
            this.ChbMesgBox.Size = new System.Drawing.Size(179, 17);
            this.ChbMesgBox.TabIndex = 2;
            this.ChbMesgBox.Text = "Do not show this message again";
            this.ChbMesgBox.UseVisualStyleBackColor = true;
            this.ChbMesgBox.CheckedChanged += new System.EventHandler(this.ChbMesgBox_CheckedChanged);
            // 
            // pbMesgBoxIcon
            // 
            this.pbMesgBoxIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbMesgBoxIcon.Location = new System.Drawing.Point(12, 18);
            this.pbMesgBoxIcon.Name = "pbMesgBoxIcon";
            this.pbMesgBoxIcon.Size = new System.Drawing.Size(41, 39);
            this.pbMesgBoxIcon.TabIndex = 3;
            this.pbMesgBoxIcon.TabStop = false;
            this.pbMesgBoxIcon.Click += new System.EventHandler(this.pbMesgBoxIcon_Click);
            // 
            // MesgBox
            // 
            this.AcceptButton = this.btMesgBoxOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btMesgBoxOk;
            this.ClientSize = new System.Drawing.Size(626, 219);
            this.Controls.Add(this.pbMesgBoxIcon);
            this.Controls.Add(this.ChbMesgBox);
            this.Controls.Add(this.lbMesgBoxShowMessage);
            this.Controls.Add(this.btMesgBoxOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MesgBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MesgBox";
            this.Load += new System.EventHandler(this.MesgBox_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbMesgBoxIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
