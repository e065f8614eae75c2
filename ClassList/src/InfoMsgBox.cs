/*
 * A modal information dialog that shows an icon, a caption, a message looked up from resources and
 * a "do not show again" check box. Callers set MessageIcon, MessCaption, MessageNumber and
 * CheckBox before showing the form, because InfoMsgBox_Load reads these fields only once, when the
 * form first loads. Toggling the check box writes its state back to bCheckBox and to the shared
 * static flags on CommonConstants, so other code sees the choice even after the dialog closes.
 * Pressing OK closes the dialog with DialogResult.OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace ClassList
{
    public class InfoMsgBox : Form
    {
        int iMsgno = 0;
        bool bCheckBox = false;
        string sCaption = "";
        int iIcon = 0;
        public bool _ShowOverlapMessageStatus;
        /// <summary>
        /// Looks up strings by the full type name ClassList.InfoMsgBox in this assembly's
        /// resources. It can be replaced through InfoMesgBoxResourceManager, but the replacement
        /// must be set before Load to take effect.
        /// </summary>
        private ResourceManager _InfoMesgBoxResourceManager = new ResourceManager(typeof(ClassList.InfoMsgBox));                    

        private PictureBox FPMesgBoxIcon;
        private CheckBox ChbFPMesgBox;
        private Label lbFPMesgBoxShowMessage;
        private Button btnFPMesgBoxOk;
        private System.ComponentModel.IContainer components = null;

        #region " Public Methods / Properties " 

        public InfoMsgBox()
        {
            InitializeComponent();
            _ShowOverlapMessageStatus = true;
        }

        /// <summary>
        /// Shows Information Messages based on Message Resource Number
        /// </summary>
        private void ShowInfoMessageFromMessageNumber(int MessageNumber)
        {
            // Only 0 and 1 map to resource keys; any other number leaves the label empty.
            switch (MessageNumber)
            {
                case 0:
                    lbFPMesgBoxShowMessage.Text = _InfoMesgBoxResourceManager.GetString("FP_ProductNotAllowedOverlap");
                    break;
                case 1:
                    lbFPMesgBoxShowMessage.Text = _InfoMesgBoxResourceManager.GetString("FP_ProductOverlappingNotAllowedinGroups");
                    break;
                default:
                    lbFPMesgBoxShowMessage.Text = "";
                    break;
            }
        }

        /// <summary>
        /// Shows Information Message Caption.
        /// </summary>
        private void ShowCaption(string caption)
        {
            this.Text = caption;
        }

        /// <summary>
        /// Used to Show Check/UnCheck
        /// </summary>
        private void ShowChkboxCheckedorUncheck(bool Chk)
        {
            // Setting Checked to a different value raises CheckedChanged, so a preset true also
            // updates the CommonConstants flags during Load.
            ChbFPMesgBox.Checked = Chk;
        }

        /// <summary>
        /// Loads Error,Warning,Question and Information Icon from the Icon Type
        /// </summary>
        private void LoadIcon(int IconType)
        {
            // Images are read with a relative path, so they resolve against the process's current
            // working directory.
            try
            {
                // 0 is error, 1 is warning, 2 is information and 3 is question; other values leave
                // the picture box without an image.
                switch (IconType)
                {
                    case 0:
                        FPMesgBoxIcon.BackgroundImage = System.Drawing.Image.FromFile("error.ico");
                        FPMesgBoxIcon.BackgroundImageLayout = ImageLayout.Stretch;
                        break;
                    case 1:
                        FPMesgBoxIcon.BackgroundImage = System.Drawing.Image.FromFile("warning.ico");
                        FPMesgBoxIcon.BackgroundImageLayout = ImageLayout.Stretch;
                        break;
                    case 2:
                        FPMesgBoxIcon.BackgroundImage = System.Drawing.Image.FromFile("icon_information_32x.Gif");
                        FPMesgBoxIcon.BackgroundImageLayout = ImageLayout.Stretch;
                        break;
                    case 3:
                        FPMesgBoxIcon.BackgroundImage = System.Drawing.Image.FromFile("question.ico");
                        FPMesgBoxIcon.BackgroundImageLayout = ImageLayout.Stretch;
                        break;
                }
            }
            catch (Exception e)
            {
                // A missing or unreadable image file is logged and the dialog still opens, just
                // without an icon.
                ExceptionLogger.Operationslog(e, CoreConstStrings.ExIconLoadError , CoreConstStrings.ExGlobalErrorHdr);
            }
        }

        /// <summary>
        /// Reading this after the dialog closes gives the last state of the check box, because the
        /// CheckedChanged handler keeps bCheckBox in step.
        /// </summary>
        public bool CheckBox
        {
            get
            {
                return bCheckBox;
            }
            set
            {
                bCheckBox = value;
            }
        }

        public string MessCaption
        {
            get
            {
                return sCaption;
            }
            set
            {
                sCaption = value;
            }
        }

        public int MessageIcon
        {
            get
            {
                return iIcon;
            }
            set
            {
                iIcon = value;
            }
        }

        public int MessageNumber
        {
            get
            {
                return iMsgno;
            }
            set
            {
                iMsgno = value;
            }
        }

        public ResourceManager InfoMesgBoxResourceManager
        {
            get
            {
                return _InfoMesgBoxResourceManager;
            }
            set
            {
                _InfoMesgBoxResourceManager = value;
            }
        }

        #endregion "Public Methods / Properties"

        #region " Event Methods " 

        /// <summary>
        /// Loads the required Information like Icon,Message and Caption.
        /// </summary>        
        private void InfoMsgBox_Load(object sender, System.EventArgs e)
        {
            // Order matters only for the check box step: it runs last and may fire CheckedChanged,
            // which changes global state.
            LoadIcon(iIcon);            
            ShowCaption(sCaption);
            ShowInfoMessageFromMessageNumber(iMsgno);
            ShowChkboxCheckedorUncheck(bCheckBox);
        }
        
        #endregion "Event Methods"

        #region "Form Events"

        private void btnFPMesgBoxOk_Click(object sender, System.EventArgs e)
        {
            // Returns OK to a ShowDialog caller before the form closes.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void ChbFPMesgBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ChbFPMesgBox.Checked == true)
            {
                bCheckBox = true; // bCheckBox now has Check status.
                // These flags are static and shared, so checking the box here affects overlap
                // messages shown anywhere in the program.
                CommonConstants.IsOverlappingChecked = true;


                CommonConstants.ShowOverlappingErrorMessage = false;


            }
            else
            {
                bCheckBox = false; // bCheckBox now has UnCheck status.
                // Unchecking only clears IsOverlappingChecked; ShowOverlappingErrorMessage keeps
                // whatever value it already has.
                CommonConstants.IsOverlappingChecked = false;
            }
        }

        #endregion "Form Events"

        #region "Designer"

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides placing the controls, this wires the CheckedChanged, Click and Load handlers
        /// that drive the dialog's behaviour.
        /// </summary>
        private void InitializeComponent()
        {
            this.FPMesgBoxIcon = new PictureBox();
            this.ChbFPMesgBox = new CheckBox();
            this.lbFPMesgBoxShowMessage = new Label();
            this.btnFPMesgBoxOk = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.FPMesgBoxIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // FPMesgBoxIcon
            // 
            this.FPMesgBoxIcon.BackgroundImageLayout = ImageLayout.Stretch;
            this.FPMesgBoxIcon.Location = new Point(12, 20);
            this.FPMesgBoxIcon.Name = "FPMesgBoxIcon";
            this.FPMesgBoxIcon.Size = new Size(41, 39);
            this.FPMesgBoxIcon.TabIndex = 7;
            this.FPMesgBoxIcon.TabStop = false;
            // 
            // ChbFPMesgBox
            // 
            this.ChbFPMesgBox.AutoSize = true;
            this.ChbFPMesgBox.Location = new Point(131, 125);
            this.ChbFPMesgBox.Name = "ChbFPMesgBox";
            this.ChbFPMesgBox.Size = new Size(179, 17);
            this.ChbFPMesgBox.TabIndex = 6;
            this.ChbFPMesgBox.Text = "Do not show this message again";
            this.ChbFPMesgBox.UseVisualStyleBackColor = true;
            this.ChbFPMesgBox.CheckedChanged += new System.EventHandler(this.ChbFPMesgBox_CheckedChanged);
            // 
            // lbFPMesgBoxShowMessage
            // 
            this.lbFPMesgBoxShowMessage.AutoSize = true;
            this.lbFPMesgBoxShowMessage.Location = new Point(78, 20);
            this.lbFPMesgBoxShowMessage.Name = "lbFPMesgBoxShowMessage";
            this.lbFPMesgBoxShowMessage.Size = new Size(0, 13);
            this.lbFPMesgBoxShowMessage.TabIndex = 5;
            // 
            // btnFPMesgBoxOk
            // 
            this.btnFPMesgBoxOk.DialogResult = DialogResult.OK;
            this.btnFPMesgBoxOk.Location = new Point(189, 96);
            this.btnFPMesgBoxOk.Name = "btnFPMesgBoxOk";
            this.btnFPMesgBoxOk.Size = new Size(75, 23);
            this.btnFPMesgBoxOk.TabIndex = 4;
            this.btnFPMesgBoxOk.Text = "OK";
            this.btnFPMesgBoxOk.UseVisualStyleBackColor = true;
            this.btnFPMesgBoxOk.Click += new System.EventHandler(this.btnFPMesgBoxOk_Click);
            // 
            // InfoMsgBox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(461, 154);
            this.Controls.Add(this.FPMesgBoxIcon);
            this.Controls.Add(this.ChbFPMesgBox);
            this.Controls.Add(this.lbFPMesgBoxShowMessage);
            this.Controls.Add(this.btnFPMesgBoxOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InfoMsgBox";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "InfoMsgBox";
            this.Load += new System.EventHandler(this.InfoMsgBox_Load);
            ((System.ComponentModel.ISupportInitialize)(this.FPMesgBoxIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion "Designer"
    }
}
