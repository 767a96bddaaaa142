using System;
using System.Windows.Forms;

public class MainForm : Form
{
   private Label titleLabel;
   private Label instructionLabel;
   private Button repairButton;
   private ProgressBar progressBar;
   private Timer repairTimer;

   public MainForm()
   {
      // 设置标题和窗口大小
      this.Text = "Browser浏览器修复程序";
      this.Size = new System.Drawing.Size(400, 180);
      this.StartPosition = FormStartPosition.CenterScreen;
      this.FormBorderStyle = FormBorderStyle.FixedDialog; // Prevent resizing
      this.MaximizeBox = false; // Disable the maximize button
      this.MinimizeBox = false; // Disable the minimize button

      // 添加标题文本
      titleLabel = new Label();
      titleLabel.Text = "使用说明：";
      titleLabel.AutoSize = true;
      titleLabel.Location = new System.Drawing.Point(10, 10);

      // 添加使用说明文本
      instructionLabel = new Label();
      instructionLabel.Text = "修复完成后，请尝试重启浏览器查看";
      instructionLabel.AutoSize = true;
      instructionLabel.Location = new System.Drawing.Point(10, titleLabel.Bottom + 5);

      // 添加进度条
      progressBar = new ProgressBar();
      progressBar.Size = new System.Drawing.Size(250, 20);
      progressBar.Location = new System.Drawing.Point(10, instructionLabel.Bottom + 20);

      // 添加修复按钮
      repairButton = new Button();
      repairButton.Text = "修复";
      repairButton.Size = new System.Drawing.Size(100, 25);
      repairButton.Location = new System.Drawing.Point(progressBar.Right + 10, progressBar.Top);
      repairButton.Click += new EventHandler(RepairButton_Click);

      // 初始化计时器
      repairTimer = new Timer();
      repairTimer.Interval = 100; // 100毫秒递增
      repairTimer.Tick += new EventHandler(RepairTimer_Tick);

      // 将控件添加到窗体中
      this.Controls.Add(titleLabel);
      this.Controls.Add(instructionLabel);
      this.Controls.Add(progressBar);
      this.Controls.Add(repairButton);
   }

   private void RepairButton_Click(object sender, EventArgs e)
   {
      // 启动修复进度条
      progressBar.Value = 0;
      repairTimer.Start();
   }

   private void RepairTimer_Tick(object sender, EventArgs e)
   {
      if (progressBar.Value < progressBar.Maximum)
      {
         progressBar.Value += 1;
      }
      else
      {
         repairTimer.Stop();
         // 显示修复完成的消息
         MessageBox.Show("修复完成，请尝试重启浏览器。", "完成", MessageBoxButtons.OK, MessageBoxIcon.Information);
         Close(); // 关闭应用程序
      }
   }

   [STAThread]
   public static void Main()
   {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      Application.Run(new MainForm());
   }
}
