/*
 * Shows a progress window owned by a given form and moves it one step per call to 递增进度条. 启动进度条
 * must run first. Once Advance returns false, the window is closed and the reference is cleared,
 * so further calls do nothing.
 */
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
namespace CalneRia
{
	public partial class SkProgressbar
	{
		private Frm进度条 progressWindow;
		private Form ownerForm;
		private int maximum;
		private string message;
		
		
		public void 启动进度条(Form frm, int 最大值, string 提示信息)
		{
			this.ownerForm = frm;
			this.maximum = 最大值;
			this.message = 提示信息;
			this.ShowProgress();
		}
		
		private void ShowProgress()
		{
			this.progressWindow = new Frm进度条(this.maximum, this.message);
			this.progressWindow.Show(this.ownerForm);
		}
		
		private void CloseProgress()
		{
			if (this.progressWindow != null && !this.progressWindow.IsDisposed)
			{
				this.progressWindow.Close();
			}
			this.progressWindow = null;
		}
		
		public void 递增进度条()
		{
			//到达最大值时 Advance 已关闭窗体
			if (this.progressWindow != null && !this.progressWindow.Advance(1))
			{
				this.CloseProgress();
			}
		}
    }
}
