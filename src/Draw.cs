/*
 * Lets the user request a withdrawal and view past requests. Submitting checks the typed amount,
 * posts it with the user's uid and token, and on success clears the box and reloads the history.
 * Reloading fetches the history on a background thread, then hands the JSON back to the UI thread
 * through the SynchronizationContext captured when the reload starts, so it must be started on the
 * UI thread, as both the constructor and the button click do. The reload button stays disabled and
 * red until that callback restores it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;


namespace FENLEVIA.UserClient
{
    public class Draw : Form
    {
        private TextBox txtInfo;
        private TextBox txtDrawAmount;
        private Button btnDraw;
        private ListView lvDraw;
        private Button btnDrawReload;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Sets up a five-column detail list and then loads the withdrawal history at once, so the
        /// form opens filled, after the reload's 800 ms pause on this thread.
        /// </summary>
        public Draw()
        {
            InitializeComponent();
            lvDraw.GridLines = true;                            //显示表格线
            lvDraw.View = View.Details;                         //设置显示方式
            lvDraw.LabelEdit = true;                            //设置是否可编辑
            lvDraw.Scrollable = true;                           //出现滚动条
            lvDraw.HeaderStyle = ColumnHeaderStyle.Clickable;   //列表头样式

            //绑定表头
            lvDraw.Columns.Add("申请时间", 150);
            lvDraw.Columns.Add("支付宝", 100);
            lvDraw.Columns.Add("金额", 80);
            lvDraw.Columns.Add("状态", 50);
            lvDraw.Columns.Add("处理时间", 150);


            btnDrawReload_Click(null, null);
        }
        private void btnDraw_Click(object sender, EventArgs e)
        {
            string amout = txtDrawAmount.Text;
            int i = 0;
            // A request goes out only if the text is all digits, parses as an int (TryParse fails
            // past int.MaxValue) and lies between 100 and the user's Withdraw amount inclusive;
            // for example "0100" passes as 100, and "150" is refused when Withdraw is 120.
            if (!string.IsNullOrEmpty(amout) &&
                System.Text.RegularExpressions.Regex.IsMatch(amout, @"^\d+$") &&
                int.TryParse(amout, out i) &&
                i >= 100 && i <= mainForm.UserInfo.Withdraw)
            {
                // The text is sent as typed, not the parsed number, so "0100" goes out with its
                // leading zero.
                string param = string.Format("amout={0}&uid={1}&token={2}", amout, mainForm.UserInfo.Uid, mainForm.UserInfo.Token);
                string result = HttpHelper.Post(ServerList.Draw, param);
                // Only "1" counts as success; "-1", any other reply and the empty string
                // HttpHelper.Post returns on error all show the failure message.
                switch (result)
                {
                    case "-1":
                    default:
                        MessageBox.Show("提交失败，请确认金额或稍后再试");
                        break;
                    case "1":
                        MessageBox.Show("提交成功，等待客服处理");
                        txtDrawAmount.Text = "";
                        // Reloads the history so the new pending request appears in the list.
                        btnDrawReload_Click(null, null);
                        break;
                }
            }
            else
            {
                MessageBox.Show("正确金额");
            }
        }
        private void btnDrawReload_Click(object sender, EventArgs e)
        {
            // Blocks the calling thread, normally the UI thread, for 800 ms before the button
            // shows its loading state.
            Thread.Sleep(800);
            btnDrawReload.Text = "数据加载...";
            btnDrawReload.Enabled = false;
            btnDrawReload.ForeColor = Color.Red;
            // This try covers only creating and starting the thread; exceptions raised later in
            // the worker or in the posted callback never reach this catch.
            try
            {
                // Read here on the UI thread; ui.Post later runs the callback asynchronously on
                // that thread, where the controls may be touched.
                SynchronizationContext ui = SynchronizationContext.Current;
                ParameterizedThreadStart pts = new ParameterizedThreadStart(dr =>
                {
                    string param = string.Format("uid={0}&token={1}", mainForm.UserInfo.Uid, mainForm.UserInfo.Token);
                    string result = HttpHelper.Post(ServerList.GetDraw, param);
                    ui.Post(state =>
                    {
                        // A reply not ending in "}]" counts as no data: an empty string from a
                        // failed request, or an empty array "[]", leaves the existing rows in
                        // place and only restores the button.
                        if (!result.EndsWith("}]"))
                        {
                            btnDrawReload.Text = "刷 新";
                            btnDrawReload.Enabled = true;
                            btnDrawReload.ForeColor = Color.Black;
                            return;
                        }
                        List<WithDrawRecordModel> list = 
                            Newtonsoft.Json.JsonConvert.DeserializeObject<List<WithDrawRecordModel>>(result);

                        // One array is reused for every row; only the first five slots are filled,
                        // one per column.
                        string[] vars = new string[6];
                        if (null != list)
                        {
                            // Rows are cleared only after a list was parsed, so a reload that
                            // yields no list keeps the old view.
                            lvDraw.Items.Clear();
                            foreach (var d in list)
                            {
                                vars[0] = d.WithDrawDate;
                                vars[1] = d.UserAccount;
                                vars[2] = d.Amount;
                                vars[3] = d.Status ? "已处理" : "未处理";
                                vars[4] = d.ApprovalDate;
                                ListViewItem item = new ListViewItem(vars);
                                lvDraw.Items.Add(item);
                            }
                        }
                        btnDrawReload.Text = "刷 新";
                        btnDrawReload.Enabled = true;
                        btnDrawReload.ForeColor = Color.Black;
                    }, null);
                });
                Thread t = new Thread(pts);
                // As a background thread it does not keep the process alive if the app exits
                // mid-request.
                t.IsBackground = true;
                t.Start();
            }
            catch
            {
                btnDrawReload.Text = "刷 新";
                btnDrawReload.Enabled = true;
                btnDrawReload.ForeColor = Color.Black;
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

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Creates and places the controls and wires both Click handlers; the constructor adds the
        /// list columns afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtInfo = new System.Windows.Forms.TextBox();
            this.txtDrawAmount = new System.Windows.Forms.TextBox();
            this.btnDraw = new System.Windows.Forms.Button();
            this.lvDraw = new System.Windows.Forms.ListView();
            this.btnDrawReload = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtInfo
            // 
            this.txtInfo.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtInfo.Location = new System.Drawing.Point(1, 30);
            this.txtInfo.Multiline = true;
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.Size = new Size(611, 33);
            this.txtInfo.TabIndex = 6;
            this.txtInfo.Text = "可提现金额满100可提现，一般一个工作日处理，请耐心等待";
            // 
            // txtDrawAmount
            // 
            this.txtDrawAmount.Location = new System.Drawing.Point(154, 3);
            this.txtDrawAmount.Name = "txtDrawAmount";
            this.txtDrawAmount.Size = new System.Drawing.Size(313, 21);
            this.txtDrawAmount.TabIndex = 5;
            // 
            // btnDraw
            // 
            this.btnDraw.Location = new System.Drawing.Point(73, 1);
            this.btnDraw.Name = "btnDraw";
            this.btnDraw.Size = new System.Drawing.Size(75, 23);
            this.btnDraw.TabIndex = 4;
            this.btnDraw.Text = "提 现";
            this.btnDraw.UseVisualStyleBackColor = true;
            this.btnDraw.Click += new EventHandler(btnDraw_Click);
            // 
            // lvDraw
            // 
            this.lvDraw.Location = new System.Drawing.Point(1, 67);
            this.lvDraw.Name = "lvDraw";
            this.lvDraw.Size = new Size(611, 262);
            this.lvDraw.TabIndex = 7;
            this.lvDraw.UseCompatibleStateImageBehavior = false;
            // 
            // btnDrawReload
            // 
            this.btnDrawReload.Location = new System.Drawing.Point(473, 3);
            this.btnDrawReload.Name = "btnDrawReload";
            this.btnDrawReload.Size = new System.Drawing.Size(75, 23);
            this.btnDrawReload.TabIndex = 8;
            this.btnDrawReload.Text = "刷 新";
            this.btnDrawReload.UseVisualStyleBackColor = true;
            this.btnDrawReload.Click += new EventHandler(btnDrawReload_Click);
            // 
            // Draw
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new Size(612, 328);
            this.Controls.Add(this.btnDrawReload);
            this.Controls.Add(this.lvDraw);
            this.Controls.Add(this.txtInfo);
            this.Controls.Add(this.txtDrawAmount);
            this.Controls.Add(this.btnDraw);
            this.Name = "Draw";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "提现";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
