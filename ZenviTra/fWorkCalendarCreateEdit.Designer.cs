namespace ZenviTra
{
    partial class fWorkCalendarCreateEdit
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lbOfficer;
        private System.Windows.Forms.ComboBox cbOfficer;
        private System.Windows.Forms.Label lbStartDate;
        private System.Windows.Forms.DateTimePicker dpStartDate;
        private System.Windows.Forms.Label lbEndDate;
        private System.Windows.Forms.DateTimePicker dpEndDate;
        private System.Windows.Forms.GroupBox gbWeeklyHoliday;
        private System.Windows.Forms.CheckBox cbSunday;
        private System.Windows.Forms.CheckBox cbMonday;
        private System.Windows.Forms.CheckBox cbTuesday;
        private System.Windows.Forms.CheckBox cbWednesday;
        private System.Windows.Forms.CheckBox cbThursday;
        private System.Windows.Forms.CheckBox cbFriday;
        private System.Windows.Forms.CheckBox cbSaturday;
        private System.Windows.Forms.Label lbWorkBegin;
        private System.Windows.Forms.DateTimePicker dpWorkBegin;
        private System.Windows.Forms.Label lbWorkEnd;
        private System.Windows.Forms.DateTimePicker dpWorkEnd;
        private System.Windows.Forms.Label lbClockInMaxBT;
        private System.Windows.Forms.TextBox tbClockInMaxBT;
        private System.Windows.Forms.Label lbClockInCanLate;
        private System.Windows.Forms.TextBox tbClockInCanLate;
        private System.Windows.Forms.Label lbClockOutMaxOT;
        private System.Windows.Forms.TextBox tbClockOutMaxOT;
        private System.Windows.Forms.Label lbClockOutCanEarly;
        private System.Windows.Forms.TextBox tbClockOutCanEarly;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lbOfficer = new System.Windows.Forms.Label();
            this.cbOfficer = new System.Windows.Forms.ComboBox();
            this.lbStartDate = new System.Windows.Forms.Label();
            this.dpStartDate = new System.Windows.Forms.DateTimePicker();
            this.lbEndDate = new System.Windows.Forms.Label();
            this.dpEndDate = new System.Windows.Forms.DateTimePicker();
            this.gbWeeklyHoliday = new System.Windows.Forms.GroupBox();
            this.cbSunday = new System.Windows.Forms.CheckBox();
            this.cbMonday = new System.Windows.Forms.CheckBox();
            this.cbTuesday = new System.Windows.Forms.CheckBox();
            this.cbWednesday = new System.Windows.Forms.CheckBox();
            this.cbThursday = new System.Windows.Forms.CheckBox();
            this.cbFriday = new System.Windows.Forms.CheckBox();
            this.cbSaturday = new System.Windows.Forms.CheckBox();
            this.lbWorkBegin = new System.Windows.Forms.Label();
            this.dpWorkBegin = new System.Windows.Forms.DateTimePicker();
            this.lbWorkEnd = new System.Windows.Forms.Label();
            this.dpWorkEnd = new System.Windows.Forms.DateTimePicker();
            this.lbClockInMaxBT = new System.Windows.Forms.Label();
            this.tbClockInMaxBT = new System.Windows.Forms.TextBox();
            this.lbClockInCanLate = new System.Windows.Forms.Label();
            this.tbClockInCanLate = new System.Windows.Forms.TextBox();
            this.lbClockOutMaxOT = new System.Windows.Forms.Label();
            this.tbClockOutMaxOT = new System.Windows.Forms.TextBox();
            this.lbClockOutCanEarly = new System.Windows.Forms.Label();
            this.tbClockOutCanEarly = new System.Windows.Forms.TextBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.gbWeeklyHoliday.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbOfficer
            // 
            this.lbOfficer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbOfficer.Location = new System.Drawing.Point(12, 12);
            this.lbOfficer.Size = new System.Drawing.Size(170, 24);
            this.lbOfficer.Text = "พนักงาน (&Officer)";
            this.lbOfficer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbOfficer.Name = "lbOfficer";
            this.lbOfficer.TabIndex = 0;
            // 
            // cbOfficer
            // 
            this.cbOfficer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOfficer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbOfficer.ForeColor = System.Drawing.Color.Brown;
            this.cbOfficer.Location = new System.Drawing.Point(188, 12);
            this.cbOfficer.Size = new System.Drawing.Size(260, 24);
            this.cbOfficer.Name = "cbOfficer";
            this.cbOfficer.TabIndex = 1;
            // 
            // lbStartDate
            // 
            this.lbStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStartDate.Location = new System.Drawing.Point(12, 44);
            this.lbStartDate.Size = new System.Drawing.Size(170, 24);
            this.lbStartDate.Text = "ตั้งแต่วันที่";
            this.lbStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbStartDate.Name = "lbStartDate";
            this.lbStartDate.TabIndex = 2;
            // 
            // dpStartDate
            // 
            this.dpStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpStartDate.Location = new System.Drawing.Point(188, 44);
            this.dpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpStartDate.CustomFormat = "dd MMMM yyyy";
            this.dpStartDate.Size = new System.Drawing.Size(200, 22);
            this.dpStartDate.Name = "dpStartDate";
            this.dpStartDate.TabIndex = 3;
            // 
            // lbEndDate
            // 
            this.lbEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbEndDate.Location = new System.Drawing.Point(12, 74);
            this.lbEndDate.Size = new System.Drawing.Size(170, 24);
            this.lbEndDate.Text = "ถึงวันที่";
            this.lbEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbEndDate.Name = "lbEndDate";
            this.lbEndDate.TabIndex = 4;
            // 
            // dpEndDate
            // 
            this.dpEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpEndDate.Location = new System.Drawing.Point(188, 74);
            this.dpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpEndDate.CustomFormat = "dd MMMM yyyy";
            this.dpEndDate.Size = new System.Drawing.Size(200, 22);
            this.dpEndDate.Name = "dpEndDate";
            this.dpEndDate.TabIndex = 5;
            // 
            // gbWeeklyHoliday
            // 
            this.gbWeeklyHoliday.Controls.Add(this.cbSunday);
            this.gbWeeklyHoliday.Controls.Add(this.cbMonday);
            this.gbWeeklyHoliday.Controls.Add(this.cbTuesday);
            this.gbWeeklyHoliday.Controls.Add(this.cbWednesday);
            this.gbWeeklyHoliday.Controls.Add(this.cbThursday);
            this.gbWeeklyHoliday.Controls.Add(this.cbFriday);
            this.gbWeeklyHoliday.Controls.Add(this.cbSaturday);
            this.gbWeeklyHoliday.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.gbWeeklyHoliday.Location = new System.Drawing.Point(12, 106);
            this.gbWeeklyHoliday.Size = new System.Drawing.Size(436, 76);
            this.gbWeeklyHoliday.Text = " Weekly Holiday (วันหยุดประจำสัปดาห์) ";
            this.gbWeeklyHoliday.Name = "gbWeeklyHoliday";
            this.gbWeeklyHoliday.TabIndex = 6;
            // 
            // cbSunday
            // 
            this.cbSunday.Checked = true;
            this.cbSunday.Location = new System.Drawing.Point(12, 20);
            this.cbSunday.Size = new System.Drawing.Size(100, 22);
            this.cbSunday.Text = "อาทิตย์";
            this.cbSunday.Name = "cbSunday";
            this.cbSunday.TabIndex = 7;
            // 
            // cbMonday
            // 
            this.cbMonday.Location = new System.Drawing.Point(117, 20);
            this.cbMonday.Size = new System.Drawing.Size(100, 22);
            this.cbMonday.Text = "จันทร์";
            this.cbMonday.Name = "cbMonday";
            this.cbMonday.TabIndex = 8;
            // 
            // cbTuesday
            // 
            this.cbTuesday.Location = new System.Drawing.Point(222, 20);
            this.cbTuesday.Size = new System.Drawing.Size(100, 22);
            this.cbTuesday.Text = "อังคาร";
            this.cbTuesday.Name = "cbTuesday";
            this.cbTuesday.TabIndex = 9;
            // 
            // cbWednesday
            // 
            this.cbWednesday.Location = new System.Drawing.Point(327, 20);
            this.cbWednesday.Size = new System.Drawing.Size(100, 22);
            this.cbWednesday.Text = "พุธ";
            this.cbWednesday.Name = "cbWednesday";
            this.cbWednesday.TabIndex = 10;
            // 
            // cbThursday
            // 
            this.cbThursday.Location = new System.Drawing.Point(12, 46);
            this.cbThursday.Size = new System.Drawing.Size(100, 22);
            this.cbThursday.Text = "พฤหัสบดี";
            this.cbThursday.Name = "cbThursday";
            this.cbThursday.TabIndex = 11;
            // 
            // cbFriday
            // 
            this.cbFriday.Location = new System.Drawing.Point(117, 46);
            this.cbFriday.Size = new System.Drawing.Size(100, 22);
            this.cbFriday.Text = "ศุกร์";
            this.cbFriday.Name = "cbFriday";
            this.cbFriday.TabIndex = 12;
            // 
            // cbSaturday
            // 
            this.cbSaturday.Location = new System.Drawing.Point(222, 46);
            this.cbSaturday.Size = new System.Drawing.Size(100, 22);
            this.cbSaturday.Text = "เสาร์";
            this.cbSaturday.Name = "cbSaturday";
            this.cbSaturday.TabIndex = 13;
            // 
            // lbWorkBegin
            // 
            this.lbWorkBegin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbWorkBegin.Location = new System.Drawing.Point(12, 192);
            this.lbWorkBegin.Size = new System.Drawing.Size(170, 24);
            this.lbWorkBegin.Text = "เวลาเริ่มงาน";
            this.lbWorkBegin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbWorkBegin.Name = "lbWorkBegin";
            this.lbWorkBegin.TabIndex = 14;
            // 
            // dpWorkBegin
            // 
            this.dpWorkBegin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpWorkBegin.Location = new System.Drawing.Point(188, 192);
            this.dpWorkBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpWorkBegin.CustomFormat = "HH:mm";
            this.dpWorkBegin.ShowUpDown = true;
            this.dpWorkBegin.Size = new System.Drawing.Size(80, 22);
            this.dpWorkBegin.Value = new System.DateTime(2000, 1, 1, 8, 0, 0, 0);
            this.dpWorkBegin.Name = "dpWorkBegin";
            this.dpWorkBegin.TabIndex = 15;
            // 
            // lbWorkEnd
            // 
            this.lbWorkEnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbWorkEnd.Location = new System.Drawing.Point(12, 222);
            this.lbWorkEnd.Size = new System.Drawing.Size(170, 24);
            this.lbWorkEnd.Text = "เวลาเลิกงาน";
            this.lbWorkEnd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbWorkEnd.Name = "lbWorkEnd";
            this.lbWorkEnd.TabIndex = 16;
            // 
            // dpWorkEnd
            // 
            this.dpWorkEnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpWorkEnd.Location = new System.Drawing.Point(188, 222);
            this.dpWorkEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpWorkEnd.CustomFormat = "HH:mm";
            this.dpWorkEnd.ShowUpDown = true;
            this.dpWorkEnd.Size = new System.Drawing.Size(80, 22);
            this.dpWorkEnd.Value = new System.DateTime(2000, 1, 1, 17, 0, 0, 0);
            this.dpWorkEnd.Name = "dpWorkEnd";
            this.dpWorkEnd.TabIndex = 17;
            // 
            // lbClockInMaxBT
            // 
            this.lbClockInMaxBT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbClockInMaxBT.Location = new System.Drawing.Point(12, 252);
            this.lbClockInMaxBT.Size = new System.Drawing.Size(170, 24);
            this.lbClockInMaxBT.Text = "ลงเวลาเข้าก่อนได้ (นาที)";
            this.lbClockInMaxBT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbClockInMaxBT.Name = "lbClockInMaxBT";
            this.lbClockInMaxBT.TabIndex = 18;
            // 
            // tbClockInMaxBT
            // 
            this.tbClockInMaxBT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbClockInMaxBT.ForeColor = System.Drawing.Color.Blue;
            this.tbClockInMaxBT.Location = new System.Drawing.Point(188, 252);
            this.tbClockInMaxBT.MaxLength = 4;
            this.tbClockInMaxBT.Size = new System.Drawing.Size(60, 22);
            this.tbClockInMaxBT.Text = "60";
            this.tbClockInMaxBT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbClockInMaxBT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMinute_KeyPress);
            this.tbClockInMaxBT.Name = "tbClockInMaxBT";
            this.tbClockInMaxBT.TabIndex = 19;
            // 
            // lbClockInCanLate
            // 
            this.lbClockInCanLate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbClockInCanLate.Location = new System.Drawing.Point(12, 282);
            this.lbClockInCanLate.Size = new System.Drawing.Size(170, 24);
            this.lbClockInCanLate.Text = "สายได้ไม่เกิน (นาที)";
            this.lbClockInCanLate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbClockInCanLate.Name = "lbClockInCanLate";
            this.lbClockInCanLate.TabIndex = 20;
            // 
            // tbClockInCanLate
            // 
            this.tbClockInCanLate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbClockInCanLate.ForeColor = System.Drawing.Color.Blue;
            this.tbClockInCanLate.Location = new System.Drawing.Point(188, 282);
            this.tbClockInCanLate.MaxLength = 4;
            this.tbClockInCanLate.Size = new System.Drawing.Size(60, 22);
            this.tbClockInCanLate.Text = "0";
            this.tbClockInCanLate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbClockInCanLate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMinute_KeyPress);
            this.tbClockInCanLate.Name = "tbClockInCanLate";
            this.tbClockInCanLate.TabIndex = 21;
            // 
            // lbClockOutMaxOT
            // 
            this.lbClockOutMaxOT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbClockOutMaxOT.Location = new System.Drawing.Point(12, 312);
            this.lbClockOutMaxOT.Size = new System.Drawing.Size(170, 24);
            this.lbClockOutMaxOT.Text = "OT ได้ไม่เกิน (นาที)";
            this.lbClockOutMaxOT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbClockOutMaxOT.Name = "lbClockOutMaxOT";
            this.lbClockOutMaxOT.TabIndex = 22;
            // 
            // tbClockOutMaxOT
            // 
            this.tbClockOutMaxOT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbClockOutMaxOT.ForeColor = System.Drawing.Color.Blue;
            this.tbClockOutMaxOT.Location = new System.Drawing.Point(188, 312);
            this.tbClockOutMaxOT.MaxLength = 4;
            this.tbClockOutMaxOT.Size = new System.Drawing.Size(60, 22);
            this.tbClockOutMaxOT.Text = "240";
            this.tbClockOutMaxOT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbClockOutMaxOT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMinute_KeyPress);
            this.tbClockOutMaxOT.Name = "tbClockOutMaxOT";
            this.tbClockOutMaxOT.TabIndex = 23;
            // 
            // lbClockOutCanEarly
            // 
            this.lbClockOutCanEarly.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbClockOutCanEarly.Location = new System.Drawing.Point(12, 342);
            this.lbClockOutCanEarly.Size = new System.Drawing.Size(170, 24);
            this.lbClockOutCanEarly.Text = "ออกก่อนได้ไม่เกิน (นาที)";
            this.lbClockOutCanEarly.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbClockOutCanEarly.Name = "lbClockOutCanEarly";
            this.lbClockOutCanEarly.TabIndex = 24;
            // 
            // tbClockOutCanEarly
            // 
            this.tbClockOutCanEarly.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbClockOutCanEarly.ForeColor = System.Drawing.Color.Blue;
            this.tbClockOutCanEarly.Location = new System.Drawing.Point(188, 342);
            this.tbClockOutCanEarly.MaxLength = 4;
            this.tbClockOutCanEarly.Size = new System.Drawing.Size(60, 22);
            this.tbClockOutCanEarly.Text = "0";
            this.tbClockOutCanEarly.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbClockOutCanEarly.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMinute_KeyPress);
            this.tbClockOutCanEarly.Name = "tbClockOutCanEarly";
            this.tbClockOutCanEarly.TabIndex = 25;
            // 
            // btOK
            // 
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(252, 380);
            this.btOK.Size = new System.Drawing.Size(95, 32);
            this.btOK.Text = "&OK";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            this.btOK.Name = "btOK";
            this.btOK.TabIndex = 26;
            // 
            // btCancel
            // 
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(353, 380);
            this.btCancel.Size = new System.Drawing.Size(95, 32);
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            this.btCancel.Name = "btCancel";
            this.btCancel.TabIndex = 27;
            // 
            // fWorkCalendarCreateEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Moccasin;
            this.ClientSize = new System.Drawing.Size(460, 424);
            this.Controls.Add(this.lbOfficer);
            this.Controls.Add(this.cbOfficer);
            this.Controls.Add(this.lbStartDate);
            this.Controls.Add(this.dpStartDate);
            this.Controls.Add(this.lbEndDate);
            this.Controls.Add(this.dpEndDate);
            this.Controls.Add(this.gbWeeklyHoliday);
            this.Controls.Add(this.lbWorkBegin);
            this.Controls.Add(this.dpWorkBegin);
            this.Controls.Add(this.lbWorkEnd);
            this.Controls.Add(this.dpWorkEnd);
            this.Controls.Add(this.lbClockInMaxBT);
            this.Controls.Add(this.tbClockInMaxBT);
            this.Controls.Add(this.lbClockInCanLate);
            this.Controls.Add(this.tbClockInCanLate);
            this.Controls.Add(this.lbClockOutMaxOT);
            this.Controls.Add(this.tbClockOutMaxOT);
            this.Controls.Add(this.lbClockOutCanEarly);
            this.Controls.Add(this.tbClockOutCanEarly);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fWorkCalendarCreateEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Work Calendar ( ตารางการทำงาน )";
            this.Load += new System.EventHandler(this.fWorkCalendarCreateEdit_Load);
            this.gbWeeklyHoliday.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
