using Newtonsoft.Json.Linq;
namespace PrireFen
{
    /// <summary>
    /// 目的：解析JSON代码
    /// </summary>
    class AnalysisJson
    {
        /// <summary>
        /// 解析单个JSON翻译结果
        /// </summary>
        /// <param name="OneJsonCode">一个JSON翻译结果</param>
        /// <returns>返回一个只是翻译后的文本</returns>
        public string OneAnalytical(string OneJsonCode)
        {
            JObject jo = JObject.Parse(OneJsonCode);
            string translation = jo["trans_result"].ToString();//[{"src":"voip","dst":"(IPT) \u7f51\u7edc\u7535\u8bdd"}] //输出结果
            // Takes the first object of trans_result.
            JObject oneCN = (JObject)JArray.Parse(translation)[0];//去除最外层的中括号[ ]
            string translat = oneCN["dst"].ToString();//只将键为dst的取出 
            return translat;
        }
    }
}
