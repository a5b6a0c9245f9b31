/*
 * Translates text through the Youdao open API, rotating among API keys stored in a DataSet that is
 * loaded from an XML file. Each public call first runs GetAPIKey, which tracks hourly usage per
 * key in the table and writes the chosen key and keyfrom into fields that Translate and Dictionary
 * read when they build the request URL. YDTranslation splits long input into chunks of at most 180
 * characters, breaking at spaces where it can, and joins the results. cCount counts lookups and
 * chunks, and once it reaches 20, timerElapsed writes the table back to disk and resets the count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Data;
using System.Net;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;
using System.Timers;
using System.Configuration;

namespace PrireFen
{
    class YoudaoTranslation
    {
        #region 参数
        /// <summary>
        /// Holds timerElapsed so that an owner can attach it to a System.Timers.Timer; it is
        /// assigned in the constructor.
        /// </summary>
        public System.Timers.ElapsedEventHandler timer_Elapsed { get; set; }
        
        private string keyfrom = "";
        private string key = "";

        /// <summary>
        /// Proxy credentials come from app settings and are null when those keys are missing.
        /// </summary>
        private string proxyUser = System.Configuration.ConfigurationManager.AppSettings["ProxyUser"];
        private string proxyPassWord = System.Configuration.ConfigurationManager.AppSettings["ProxyPassWord"];

        /// <summary>
        /// Round-robin cursor into the key table; it persists between calls, so each lookup resumes
        /// after the last row it tried.
        /// </summary>
        private int ckIndex = 0;

        private int cCount = 0;

        System.Data.DataSet ds = new System.Data.DataSet();
        #endregion

        public YoudaoTranslation()
        {
            timer_Elapsed = timerElapsed;
        }


        /// <summary>
        /// 重置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {

            cCount = 0;

            // WriteSchema stores the column definitions in the file, so ReadXml later rebuilds the
            // same table shape; the path is relative to the working directory.
            ds.WriteXml("bin\\YouDaoTranslationList", System.Data.XmlWriteMode.WriteSchema);

        }
        /// <summary>
        /// 轮询API
        /// </summary>
        /// <param name="key"></param>
        /// <param name="keyfrom"></param>
        private void GetAPIKey(out string key, out string keyfrom)
        {
            // The table is loaded lazily on first use, and ReadXml throws if the file is missing.
            if (ds.Tables.Count == 0)
                ds.ReadXml("bin\\YouDaoTranslationList");
            // Both values are cleared first, so if every row is exhausted the request goes out
            // with empty key values.
            key = "";
            keyfrom = "";

            if (ds != null && ds.Tables.Count > 0)
            {
                int cou = 0;
                int tried = 0;
                DateTime time = new DateTime();
                int ts = ds.Tables[0].Rows.Count;
                // Each row is tried at most once per call, starting at ckIndex and wrapping to 0
                // after the last row.
                while (tried++ < ts)
                {
                    DataRow row = ds.Tables[0].Rows[ckIndex];
                    ckIndex++;
                    if (ts == ckIndex)
                        ckIndex = 0;
                    cou = int.Parse(row["TransCount"].ToString());
                    time = DateTime.Parse(row["OClock"].ToString());

                    // A row is skipped while its hour window is open and it has more than 950
                    // uses; for example, TransCount 951 with an OClock 30 minutes ago is skipped,
                    // while 950 is still used.
                    if (DateTime.Now < time.AddHours(1.0) && cou > 950)
                    {
                        continue;
                    }
                    else
                    {
                        key = row["APIkey"].ToString();
                        keyfrom = row["keyfrom"].ToString();
                        // Once the hour has passed, the window restarts at the current time with
                        // this use counted as 1; otherwise the count rises by one.
                        if (DateTime.Now > time.AddHours(1.0))
                        {
                            row["OClock"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            row["TransCount"] = "1";
                        }
                        else
                        {
                            row["TransCount"] = (++cou).ToString();

                        }
                        break;

                    }
                }
            }

            // Counted even when no usable key was found.
            cCount++;
        }
        
        /// <summary>
        /// 进行翻译
        /// </summary>
        /// <param name="sstr"></param>
        /// <returns></returns>
        public string YDTranslation(string sstr)
        {
            // The key is chosen once per call, so every chunk below shares it, and its TransCount
            // rises by one per call rather than per chunk.
            GetAPIKey(out key, out keyfrom);
            // The key list is saved once the tally reaches 20.
            if (cCount >= 20)
            {
                // Passing null is harmless because timerElapsed uses neither argument.
                this.timerElapsed(null, null);
            }

            if (string.IsNullOrEmpty(sstr.Trim())) return "";
            int i = 0;
            string str = "";
            // A chunk size of 180 stays under the 200-character limit in Translate.
            int len = 180;
            while (i < sstr.Length)
            {
                int ck = 0;
                string strtmp = "";
                // Example: with 400 characters whose last space within the first 180 is at index
                // 150, the chunk is characters 0 to 149, and the next chunk starts at that space.
                if (i + len < sstr.Length)
                {
                    strtmp = sstr.Substring(i, len);
                    ck = strtmp.LastIndexOf(' ');
                    // With no space, or a space only at position 0, the text is cut at exactly 180
                    // characters.
                    if (ck <= 0) ck = len;
                    strtmp = sstr.Substring(i, ck);
                }
                else
                {
                    strtmp = sstr.Substring(i, sstr.Length - i);
                }
                // The final piece leaves ck at 0; setting it to len moves i past the end, because
                // the remainder is at most len, and that ends the loop.
                if (ck == 0) ck = len;
                // Results are joined with no separator, and blank or failed chunks contribute an
                // empty string.
                str += Translate(strtmp);
                cCount++;
                i += ck;
            }
            return str;

        }
        /// <summary>
        /// 进行字典翻译
        /// </summary>
        /// <param name="from"></param>
        /// <returns></returns>
        public string Dictionary(string from)
        {
            // Unlike YDTranslation, this method neither triggers the save nor splits the input, so
            // text of 200 or more characters returns empty.
            GetAPIKey(out key, out keyfrom);
            string str = "";
            if (from.Length >= 200 || from.Trim() == "")
                return "";

            string url = "http://fanyi.youdao.com/openapi.do?keyfrom=" + keyfrom + "&key="
                + key + "&type=data&doctype=xml&version=1.1&q=";
            url += Uri.EscapeDataString(from);
            System.Uri webUrl = new System.Uri(url);
            System.Net.WebRequest webRequest = System.Net.WebRequest.Create(webUrl);
            webRequest.Proxy = System.Net.WebRequest.GetSystemWebProxy();
            webRequest.Proxy.Credentials = new NetworkCredential(proxyUser, proxyPassWord);
            // Network and HTTP errors thrown by GetResponse propagate to the caller.
            System.IO.Stream stream = webRequest.GetResponse().GetResponseStream();
            System.IO.StreamReader streamReader = new System.IO.StreamReader(stream, System.Text.Encoding.UTF8);
            string output = streamReader.ReadToEnd();
            streamReader.Close();
            //根据xml返回的值反序列化：
            youdaofanyi yd = (youdaofanyi)CommonLibrary.XML.XMLEncodeHelper.Deserialize(output, typeof(youdaofanyi));
            // A nonzero errorCode returns an empty string.
            if (yd.errorCode == 0)
            {
                str += "翻译：\r\n";
                str += yd.translation.paragraph;
                // The output lists the translation, then the basic explanations, then each web key
                // followed by its values, one per line; the basic and web sections appear only
                // when present.
                if (yd.basic != null)
                {
                    str += "\r\n基本释义：\r\n";
                    foreach (string append in yd.basic.explains)
                    {
                        str += append + "\r\n";
                    }

                }
                if (yd.web != null)
                {
                    str += "\r\n网络释义：\r\n";
                    foreach (youdaofanyiExplain append in yd.web)
                    {
                        str += append.key + "\r\n";
                        foreach (string value in append.value)
                        {
                            str += value + "\r\n";
                        }
                    }
                }

            }

            return str;
        }
        /// <summary>
        /// 进行翻译
        /// </summary>
        /// <param name="from"></param>
        /// <returns></returns>
        private string Translate(string from)
        {
            string str = "";
            if (from.Length >= 200 || from.Trim() == "")
                return "";
            
            string url = "http://fanyi.youdao.com/openapi.do?keyfrom=" + keyfrom + "&key="
                + key + "&type=data&doctype=xml&version=1.1&q=";
            url += Uri.EscapeDataString(from);
            System.Uri webUrl = new System.Uri(url);
            System.Net.WebRequest webRequest = System.Net.WebRequest.Create(webUrl);
            webRequest.Proxy = System.Net.WebRequest.GetSystemWebProxy();
            webRequest.Proxy.Credentials = new NetworkCredential(proxyUser, proxyPassWord);
            System.IO.Stream stream = webRequest.GetResponse().GetResponseStream();
            System.IO.StreamReader streamReader = new System.IO.StreamReader(stream, System.Text.Encoding.UTF8);
            string output = streamReader.ReadToEnd();
            streamReader.Close();

            //根据xml返回的值反序列化：
            youdaofanyi yd = (youdaofanyi)CommonLibrary.XML.XMLEncodeHelper.Deserialize(output,typeof(youdaofanyi));
            // Only the translated paragraph is kept, and any error code yields an empty string.
            if (yd.errorCode == 0)
                str = yd.translation.paragraph;
            return str ;
        }

    }
}
