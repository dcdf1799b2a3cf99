using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
namespace CalneRia
{
	public partial class SkProgressbar
	{
		/// <summary>
		/// Progress dialog, plus the owner form, step limit and prompt text.
		/// </summary>
		private SkProgressbar.ProgressWindow progressWindow;
		private Form ownerForm;
		private int maximum;
		private string message;
		
		
		public void 启动进度条(Form frm, int 最大值, string 提示信息)
		{
		}
		
		private void ShowProgress()
		{
		}
		
		private void CloseProgress()
		{
		}
		
		public void 递增进度条()
		{
		}
    }
}
