/*
 * Turns text into speech. 到语音文本枚举 cuts a string into short pieces, and RunPlayStringAsync or
 * PlayerString starts a background worker. The worker fetches each piece as MP3 from Google
 * Translate's speech endpoint and saves it in the Voice folder under SkPath.软件临时目录. When the
 * worker finishes, the clip saved last is decoded to a PCM wave in memory and played through the
 * shared SoundPlayer. 语音文件路径 builds the same file path both when saving and when loading a clip.
 */
using System;
using System.Net;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Media;
using System.Threading;
using System.Text.RegularExpressions;
namespace CalneRia
{
    public class SkMedia
    {

        /// <summary>
        /// Each start replaces this field with a new worker, and an earlier worker is not stopped.
        /// </summary>
        private BackgroundWorker 异步朗读Sk;
        private SoundPlayer 播放Sk;
       
        public SkMedia()
        {

            播放Sk = new System.Media.SoundPlayer();


        }//初始化语音播放;

        public void RunPlayStringAsync(ArrayList 语音文本数组)
        {


            //设置是否支持异步取消
            异步朗读Sk = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = false };

            异步朗读Sk.DoWork += new DoWorkEventHandler(朗读后台处理);
            异步朗读Sk.ProgressChanged += new ProgressChangedEventHandler(朗读进度改变);
            异步朗读Sk.RunWorkerCompleted += new RunWorkerCompletedEventHandler(朗读完成);
            异步朗读Sk.RunWorkerAsync(语音文本数组);
        }

        /// <summary>
        /// Runs on a pool thread, downloading, saving and reporting each piece in turn; any
        /// exception thrown here ends the loop and reaches 朗读完成 as e.Error.
        /// </summary>
        private void 朗读后台处理(object sender, DoWorkEventArgs e)
        {
            // 后台操作
            BackgroundWorker 异步朗读Sk = sender as BackgroundWorker;
            ArrayList 语音文本数组 = e.Argument as ArrayList;
            // The text is escaped into the query string, and an empty list gives no requests and
            // never reaches the Count divisions.
            for (int 文本序号 = 0; 文本序号 < 语音文本数组.Count; 文本序号++)
            {

                string TTS = @"http://translate.google.com/translate_tts?client=tw-ob&attrib_nl=true&q=" + Uri.EscapeDataString(语音文本数组[文本序号].ToString());

                WebRequest myReq = WebRequest.Create(TTS);
                using (Stream rbs = myReq.GetResponse().GetResponseStream())
                {
                    if (Directory.Exists(CalneRia.SkPath.软件临时目录 + "/Voice/") == false)
                    {
                        Directory.CreateDirectory(CalneRia.SkPath.软件临时目录 + "/Voice/");
                    }//如果目录不存在就创建
                    using (FileStream fs = new FileStream(语音文件路径(语音文本数组[文本序号].ToString()), FileMode.Create))
                    {
                        // Copies in 30 KB chunks until Read returns 0, which marks the end of the
                        // response.
                        byte[] buf = new byte[30 * 1024]; // 30k
                        int 读取长度 = rbs.Read(buf, 0, buf.Length);
                        while (读取长度 > 0)
                        {
                            fs.Write(buf, 0, 读取长度);
                            读取长度 = rbs.Read(buf, 0, buf.Length);
                        }
                        fs.Flush();
                        fs.Close();
                    }
                    rbs.Close();
                }
                // The name goes with this run's result, so another run's name can't take its place.
                e.Result = 语音文本数组[文本序号].ToString();
                // The pause is spread over the list: 4 pieces sleep 125 ms each, about 500 ms in
                // all, and with 1000 or more pieces the value rounds to 0.
                Thread.Sleep(Convert.ToInt32(500f / 语音文本数组.Count));
                // The percentage is computed with integer division, so 3 pieces report 33, 66 and
                // 100.
                异步朗读Sk.ReportProgress((文本序号 + 1) * 100 / 语音文本数组.Count);
                if (异步朗读Sk.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Resolves name plus .mp3 to a full path in the Voice folder and throws if the result lies
        /// outside it, as a name like ..\x would; inside the worker that throw ends the run as an
        /// error.
        /// </summary>
        private static string 语音文件路径(string 语音名)
        {
            string 语音目录 = Path.GetFullPath(CalneRia.SkPath.软件临时目录 + "/Voice/");
            string 文件路径 = Path.GetFullPath(Path.Combine(语音目录, 语音名 + ".mp3"));
            if (!文件路径.StartsWith(语音目录, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("语音文件名无效: " + 语音名);
            }
            return 文件路径;
        }

        private void 朗读进度改变(object sender, ProgressChangedEventArgs e)
        {
            ISk.SkBaseShowMessage 第一提示窗口 = new ISk.SkBaseShowMessage("语音转换进度", "正在转换语音中" + Convert.ToString(e.ProgressPercentage) + "%");
            第一提示窗口.Close();

        }

        private void 朗读完成(object sender, RunWorkerCompletedEventArgs e)
        {

            // Only the clip saved last is played; a failed run shows its error instead, and a
            // text with no words saves no clip to play.
            if (e.Error != null)
            {
                new ISk.SkBaseShowMessage("语音转换失败", e.Error.Message);
                return;
            }
            if (e.Result == null)
            {
                return;
            }
            // The service answers MP3 and SoundPlayer plays wave data only, so the clip is
            // decoded into a 16-bit PCM wave in memory first.
            MemoryStream 波形 = new MemoryStream();
            BinaryWriter 写入 = new BinaryWriter(波形);
            using (NLayer.MpegFile mp3 = new NLayer.MpegFile(语音文件路径((string)e.Result)))
            {
                // Reserves 44 bytes so the samples start after the header, which is written over
                // these bytes once the data length is known.
                写入.Write(new byte[44]);
                float[] 样本 = new float[4096];
                for (int 样本数 = mp3.ReadSamples(样本, 0, 样本.Length); 样本数 > 0; 样本数 = mp3.ReadSamples(样本, 0, 样本.Length))
                {
                    for (int i = 0; i < 样本数; i++)
                    {
                        // Each float is clamped to -1..1 and then scaled, so 0.5 becomes 16383 and
                        // 1.2 becomes 32767.
                        写入.Write((short)(Math.Max(-1f, Math.Min(1f, 样本[i])) * short.MaxValue));
                    }
                }
                int 数据长度 = (int)波形.Length - 44;
                波形.Position = 0;
                // Writes the RIFF/WAVE header in place, little-endian as BinaryWriter writes; for
                // 24000 Hz mono the byte rate is 24000 * 1 * 2 = 48000 and each block is 2 bytes.
                写入.Write(System.Text.Encoding.ASCII.GetBytes("RIFF"));
                写入.Write(36 + 数据长度);
                写入.Write(System.Text.Encoding.ASCII.GetBytes("WAVEfmt "));
                写入.Write(16);
                写入.Write((short)1);
                写入.Write((short)mp3.Channels);
                写入.Write(mp3.SampleRate);
                写入.Write(mp3.SampleRate * mp3.Channels * 2);
                写入.Write((short)(mp3.Channels * 2));
                写入.Write((short)16);
                写入.Write(System.Text.Encoding.ASCII.GetBytes("data"));
                写入.Write(数据长度);
            }
            // Rewinds so SoundPlayer reads from the header; the writer stays open because
            // disposing it would close this stream.
            波形.Position = 0;
            播放Sk.Stream = 波形;
            播放Sk.Load();
            播放Sk.Play();

        }

        /// <summary>
        /// Sets up the worker in the same way as RunPlayStringAsync and replaces the field.
        /// </summary>
        public void PlayerString(ArrayList 语音文本数组)
        {


            异步朗读Sk = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = false };

            异步朗读Sk.DoWork += new DoWorkEventHandler(朗读后台处理);
            异步朗读Sk.ProgressChanged += new ProgressChangedEventHandler(朗读进度改变);
            异步朗读Sk.RunWorkerCompleted += new RunWorkerCompletedEventHandler(朗读完成);
            异步朗读Sk.RunWorkerAsync(语音文本数组);


        }

        /// <summary>
        /// Returns the texts to speak, one per whitespace-free run, each cut into pieces of at
        /// most 99 characters.
        /// </summary>
        public ArrayList 到语音文本枚举(string 字符串)
        {
            //按空格,分组得到词句字符串数组
            string[] strarr = 字符串.Split(' ');
            ArrayList aline = new ArrayList();

                foreach (string st in strarr)//词类轮询处理
                {

                    // Each match is at most 99 non-whitespace characters, so a 250-character word
                    // gives pieces of 99, 99 and 52; an empty string splits into one empty entry
                    // and yields no pieces.
                    foreach (Match m in Regex.Matches(st, @"[\S]{1,99}"))
                    {
                        //记录(添加)需要处理的词句
                        aline.Add(m.Value);
                       
                    }


                }
            
            return aline;
        }//语音转换文本;
    }
}
