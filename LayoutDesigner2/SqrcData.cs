/*
 * Gets a token and a license string from configured URLs, then requests an image from a
 * code-generation server, each time by posting JSON with HttpClient. Each request body is one of
 * the nested classes, whose JsonProperty names set the field names sent. Keys, URLs and the server
 * address are read from GlobalData.EditInfo. GetSqrc takes a token string as jwt_str and sends it
 * as a Bearer header, so a caller fetches that token first, for example with GetJWT. Failures come
 * back as an empty string or a null array, not as exceptions.
 */
using Newtonsoft.Json;
using System;
using System.Text;
using System.Threading.Tasks;
using System.Net.Http;

namespace LayoutDesigner2
{
    public static class SqrcData
    {
        /// <summary>
        /// Sends the JWT key as {"accessKey": key} and returns the response body as text. The body
        /// is read whatever the HTTP status, so a non-success body comes back like a success body.
        /// Any exception inside the try, such as a connection failure or a bad URL, returns "".
        /// </summary>
        public async static Task<string> GetJWT()
        {
            // This runs before the try block, so an exception while reading the key here is not
            // caught by the catch below.
            var jsonStr = Newtonsoft.Json.JsonConvert.SerializeObject(new JwtGet(GlobalData.EditInfo.SQRC_JWT_KEY));
            try
            {
                using (var client = new HttpClient())
                {
                    var content = new StringContent(jsonStr, Encoding.UTF8, "application/json");
                    var response = await client.PostAsync(GlobalData.EditInfo.SQRC_JWT_URL, content);
                    return await response.Content.ReadAsStringAsync();
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Works like GetJWT but uses the license key and license URL. It returns the body text, or
        /// "" when an exception occurs inside the try.
        /// </summary>
        public async static Task<string> GetLicense()
        {
            var jsonStr = Newtonsoft.Json.JsonConvert.SerializeObject(new LicenseGet(GlobalData.EditInfo.SQRC_LICENSE_KEY));
            try
            {
                using (var client = new HttpClient())
                {
                    var content = new StringContent(jsonStr, Encoding.UTF8, "application/json");
                    var response = await client.PostAsync(GlobalData.EditInfo.SQRC_LICENSE_URL, content);
                    return await response.Content.ReadAsStringAsync();
                }
            }
            catch
            {
                return "";
            }
        }


        /// <summary>
        /// qr_text, sqrc_text, qr_version, qr_ecclv and qr_cellpx fill qrText, sqrcText, qrversion,
        /// EccLevel and cellsize. All other SqrcMake fields are fixed literals in the call below,
        /// and the encrypt key comes from configuration. Returns the response body bytes whatever
        /// the status code, or null on any exception in the outer try.
        /// </summary>
        public async static Task<byte[]> GetSqrc(string qr_text, string sqrc_text, string jwt_str, int qr_version, int qr_cellpx, int qr_ecclv)
        {
            var sqrcKey = GlobalData.EditInfo.SQRC_ENCRYPT_KEY; //SQRCEncode用鍵

            //引数をJSONデータに変換
            SqrcMake qrMake = new SqrcMake(null,qr_text,0,0,sqrc_text,0,sqrcKey,2,1,1,"DR",qr_version,qr_ecclv,1,qr_cellpx, 4,0,"#000000","#FFFFFF","png",72,0);
            // The JSON field names come from the JsonProperty attributes, so qr_version 5 is sent
            // as "qrversion":5.
            var jsonObj = JsonConvert.SerializeObject(qrMake);

            //コード作成APIのエンドポイント
            var endpoint = GlobalData.EditInfo.SQRC_SERVER + "/v3/SQRC";
            try
            {
                using (var client = new HttpClient())
                {

                    // json形式のデータを要求したことをHTTPヘッダに伝える
                    var content = new StringContent(jsonObj, Encoding.UTF8, "application/json");
                    // The header setup has its own try, so a value the header classes reject is
                    // only written to the console. The request below is still sent, possibly
                    // without the Authorization header.
                    try
                    {
                        client.DefaultRequestHeaders.Add("Access", "application/json");
                        client.DefaultRequestHeaders.Add("Accept-Encoding", "gzip, deflate");
                        client.DefaultRequestHeaders.Add("Accept-Language", "ja-JP");
                        var header = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", jwt_str);
                        client.DefaultRequestHeaders.Authorization = header;
                    }
                    catch (Exception ex)
                    {
                        System.Console.WriteLine(ex.ToString());
                    }

                    // The content type is set on the StringContent, while the headers above go on
                    // every request this client makes.
                    var response = await client.PostAsync(endpoint, content);
                    //結果をbyte配列で返す
                    return await response.Content.ReadAsByteArrayAsync();
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Request body for GetJWT. It serializes to a single "accessKey" field.
        /// </summary>
        [JsonObject]
        public class JwtGet
        {
            [JsonProperty(PropertyName = "accessKey")]
            public string Key { get; private set; }
            public JwtGet(string key)
            {
                Key = key;
            }
        }

        /// <summary>
        /// Same one-field shape as JwtGet, used by GetLicense.
        /// </summary>
        [JsonObject]
        public class LicenseGet
        {
            [JsonProperty(PropertyName = "accessKey")]
            public string Key { get; private set; }
            public LicenseGet(string key)
            {
                Key = key;
            }
        }

        /// <summary>
        /// Request body for GetSqrc. The setters are private, so values are set only through the
        /// constructor. Each JsonProperty fixes the field name exactly as written, so "InputMode"
        /// and "EccLevel" keep their capitals while "qrversion" is all lowercase.
        /// </summary>
        [JsonObject]
        public class SqrcMake
        {

            [JsonProperty("optd")]
            public string optd { get; private set; }

            [JsonProperty("qrText")]
            public string qrText { get; private set; }

            [JsonProperty("qrTextMode")]
            public int qrTextMode { get; private set; }

            [JsonProperty("InputMode")]
            public int InputMode { get; private set; }

            [JsonProperty("sqrcText")]
            public string sqrcText { get; private set; }

            [JsonProperty("sqrcTextMode")]
            public int sqrcTextMode { get; private set; }

            [JsonProperty("sqrcKey")]
            public string sqrcKey { get; private set; }

            [JsonProperty("qrModel")]
            public int qrModel { get; private set; }

            [JsonProperty("divide1")]
            public int divide1 { get; private set; }

            [JsonProperty("divide2")]
            public int divide2 { get; private set; }

            [JsonProperty("fpPosition")]
            public string fpPosition { get; private set; }

            [JsonProperty("qrversion")]
            public int qrversion { get; private set; }

            [JsonProperty("EccLevel")]
            public int EccLevel { get; private set; }

            [JsonProperty("cellshape")]
            public int cellshape { get; private set; }

            [JsonProperty("cellsize")]
            public int cellsize { get; private set; }

            [JsonProperty("margin")]
            public int margin { get; private set; }

            [JsonProperty("CellAdjust")]
            public int CellAdjust { get; private set; }

            [JsonProperty("fgColor")]
            public string fgColor { get; private set; }

            [JsonProperty("bgColor")]
            public string bgColor { get; private set; }

            [JsonProperty("opformat")]
            public string opformat { get; private set; }

            [JsonProperty("epsDpi")]
            public int epsDpi { get; private set; }

            [JsonProperty("codeCheck")]
            public int codeCheck { get; private set; }

            /// <summary>
            /// Copies the 22 parameters one-to-one into the properties. Most are ints given by
            /// position, so swapped arguments still compile, and callers must keep this exact
            /// order.
            /// </summary>
            public SqrcMake(string _optd, string _qrText, int _qrTextMode, int _InputMode, string _sqrcText, int _sqrcTextMode, string _sqrcKey, int _qrModel, int _divide1, int _divide2, string _fpPosition, int _qrversion, int _EccLevel, int _cellshape, int _cellsize, int _margin, int _CellAdjust, string _fgColor, string _bgColor, string _opformat, int _epsDpi, int _codeCheck)
            {
                optd = _optd;
                qrText = _qrText;
                qrTextMode = _qrTextMode;
                InputMode = _InputMode;
                sqrcText = _sqrcText;
                sqrcTextMode = _sqrcTextMode;
                sqrcKey = _sqrcKey;
                qrModel = _qrModel;
                divide1 = _divide1;
                divide2 = _divide2;
                fpPosition = _fpPosition;
                qrversion = _qrversion;
                EccLevel = _EccLevel;
                cellshape = _cellshape;
                cellsize = _cellsize;
                margin = _margin;
                CellAdjust = _CellAdjust;
                fgColor = _fgColor;
                bgColor = _bgColor;
                opformat = _opformat;
                epsDpi = _epsDpi;
                codeCheck = _codeCheck;
            }
        }

        /// <summary>
        /// Named values for the qrModel field. GetSqrc passes the literal 2, which equals Model2,
        /// instead of using this enum.
        /// </summary>
        public enum QR_Model
        {
            Model2 = 2,
            Micro_QR = 3,
            GS1_QR = 4
        }
    }
}
