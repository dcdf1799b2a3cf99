/*
 * Builds one window that drives the CalneRia controls: a LoadingCircle, a grid bound to a
 * BindingCollection of 行 rows, and three buttons. The buttons pass the text box's text to SkMedia,
 * step an SkProgressbar from a timer, and write the text to an XML file in the temp folder and
 * read it back. Main blocks in Application.Run until the window closes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CalneRia;

// CalneRia 示例: 一个窗体, 调用库的各项功能
class Program
{
    public class 行
    {
        public string 名称 { get; set; }
        public int 数量 { get; set; }
    }

    [STAThread]
    static void Main()
    {
        Form 窗体 = new Form { Text = "CalneRia", ClientSize = new Size(420, 300) };
        LoadingCircle 圆 = new LoadingCircle { Location = new Point(10, 10), Size = new Size(60, 60), Color = Color.SteelBlue };
        圆.SetCircleAppearance(12, 3, 10, 24);
        DataGridView 表格 = new DataGridView { Location = new Point(80, 10), Size = new Size(330, 140) };
        // Binding through BindingCollection lets the grid sort these rows by a column, as
        // BindingCollectionTests shows.
        表格.DataSource = new BindingCollection<行>
        {
            new 行 { 名称 = "苹果", 数量 = 3 }, new 行 { 名称 = "香蕉", 数量 = 7 }, new 行 { 名称 = "橙子", 数量 = 1 }
        };
        TextBox 文本 = new TextBox { Location = new Point(10, 160), Width = 400, Text = "hello world" };
        Label 结果 = new Label { Location = new Point(10, 230), Size = new Size(400, 60) };
        Button 朗读 = new Button { Text = "朗读", Location = new Point(10, 195) };
        Button 进度 = new Button { Text = "进度条", Location = new Point(100, 195) };
        Button 设置 = new Button { Text = "XML", Location = new Point(190, 195) };
        朗读.Click += (s, e) => { SkMedia 媒体 = new SkMedia(); 媒体.PlayerString(媒体.到语音文本枚举(文本.Text)); };
        进度.Click += (s, e) =>
        {
            SkProgressbar 进度条 = new SkProgressbar();
            // The maximum of 5 matches the five timer ticks below, and the dialog closes once the
            // value reaches it.
            进度条.启动进度条(窗体, 5, "导入");
            Timer 定时器 = new Timer { Interval = 500 };
            int 次数 = 0;
            定时器.Tick += (s2, e2) => { 进度条.递增进度条(); if (++次数 == 5) 定时器.Stop(); };
            定时器.Start();
        };
        设置.Click += (s, e) =>
        {
            SkXml xml = new SkXml();
            string 文件 = Path.Combine(Path.GetTempPath(), "calneria-settings.xml");
            xml.CreateXml(文件, "Settings");
            xml.SetElementText(文件, "窗体/标题", 文本.Text);
            结果.Text = 文件 + "\n窗体/标题 = " + xml.GetElementText(文件, "窗体/标题");
        };
        窗体.Controls.AddRange(new Control[] { 圆, 表格, 文本, 朗读, 进度, 设置, 结果 });
        // The circle starts from Shown because it only turns while it is both active and visible.
        窗体.Shown += (s, e) => 圆.Active = true;
        Application.Run(窗体);
    }
}
