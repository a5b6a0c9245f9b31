/*
 * Translates one text through the translator web service's HTTP GET endpoint and returns the
 * result after a label and a newline. A web failure returns a fixed failure message instead of
 * throwing.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.IO;

namespace PrireFen
{
    class BingTranslation
    {
        public static string Translate(string appId, string text_Translation, string text_From, string text_To)
        {
            // Only the text is URL-encoded, while appId and the language codes go into the query
            // as given.
            string link = "http://api.microsofttranslator.com/v2/Http.svc/Translate?appId=" + appId + "&text=" + System.Web.HttpUtility.UrlEncode(text_Translation) + "&from=" + text_From + "&to=" + text_To;
            System.Net.WebRequest httpRequest = System.Net.WebRequest.Create(link);
            System.Net.WebResponse WbResponse = null;
            try
            {
                WbResponse = httpRequest.GetResponse();
                using (System.IO.Stream responseStream = WbResponse.GetResponseStream())
                {
                    // The body is a serialized string element, so a DataContractSerializer for
                    // System.String unwraps it.
                    DataContractSerializer serializer = new System.Runtime.Serialization.DataContractSerializer(System.Type.GetType("System.String"));
                    return "翻译：" + Environment.NewLine + serializer.ReadObject(responseStream);
                }
            }
            catch (System.Net.WebException)
            {
                return "翻译失败";
            }
            finally
            {
                if (WbResponse != null)
                {
                    WbResponse.Close();
                    WbResponse = null;
                }
            }
        }
    }
}
