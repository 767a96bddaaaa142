using System.Linq;
using System.Windows.Forms;
using Xunit;

public class RepairTest
{
   // 点击修复：进度条走满后弹出完成消息，确认后程序关闭
   [Fact]
   public void RepairFillsBarThenShowsMessageAndCloses()
   {
      var form = new MainForm();
      var bar = form.Controls.OfType<ProgressBar>().Single();
      string caption = null;
      int barAtMessage = -1;
      bool guardFired = false, closedByProgram = false;
      var watch = new Timer { Interval = 50 };
      var guard = new Timer { Interval = 30000 }; // 任务约10秒，超时则由测试关闭窗体
      watch.Tick += (s, e) =>
      {
         var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
         if (box != null && caption == null)
         {
            caption = box.Text;
            barAtMessage = bar.Value;
            box.Close();
         }
      };
      guard.Tick += (s, e) =>
      {
         guardFired = true;
         foreach (var f in Application.OpenForms.Cast<Form>().Reverse().ToArray()) f.Close();
      };
      form.Shown += (s, e) =>
      {
         watch.Start();
         guard.Start();
         form.Controls.OfType<Button>().Single().PerformClick();
      };
      form.FormClosed += (s, e) => closedByProgram = !guardFired;
      Application.Run(form);
      watch.Stop();
      guard.Stop();
      Assert.Equal("完成", caption);
      Assert.Equal(bar.Maximum, barAtMessage);
      Assert.True(closedByProgram);
   }
}
