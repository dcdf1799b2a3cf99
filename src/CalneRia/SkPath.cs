using System.IO;

namespace CalneRia
{
    /// <summary>
    /// 软件使用的路径
    /// </summary>
    public static class SkPath
    {
        /// <summary>系统临时目录下本库自己的目录</summary>
        public static readonly string 软件临时目录 = Path.Combine(Path.GetTempPath(), "CalneRia");
    }
}
