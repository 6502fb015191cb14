/*
 * Static helpers used across the game: epoch-based timestamps and clock strings, regex and
 * substring utilities, MD5 hex digests, protobuf and LitJson conversion, small 2D vector math,
 * NGUI depth and scroll adjustments, default character resource ids, and a weighted combat score.
 * Every time helper counts seconds from startTime, the Unix epoch shifted into the local time
 * zone, so NowTime, ConvertDateTimeInt and GetTime(int) agree with one another. Apart from
 * startTime the class keeps no state, so methods can be called in any order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using ProtoBuf;
using LitJson;

namespace Game.Brivotra
{
    public class Tools
    {

        /// <summary>
        /// 1970-01-01 converted to local time; every seconds-based helper here counts from this
        /// value.
        /// </summary>
        public static DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));


        /// <summary>
        /// 获取时间戳
        /// </summary>
        /// <returns></returns>
        public static int NowTime()
        {
            // Truncates the fractional seconds when casting to int.
            return (int)ConvertDateTimeInt(DateTime.Now);
        }

        /// <summary>
        /// 取得该时间戳对应的DateTime
        /// </summary>
        /// <param name="timeStamp">时间戳</param>
        /// <returns>DateTime</returns>
        public static DateTime GetTime(string timeStamp)
        {
            // Builds the same local epoch as startTime rather than using the field.
            DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            // Appending seven zeros multiplies seconds by 10,000,000, the number of 100-nanosecond
            // ticks in a second, so "1000" becomes 1000 seconds after the epoch; the input must be
            // a plain digit string or long.Parse throws.
            long lTime = long.Parse(timeStamp + "0000000");
            TimeSpan toNow = new TimeSpan(lTime);
            return dtStart.Add(toNow);
        }

        public static double ConvertDateTimeInt(System.DateTime time)
        {
            double intResult = 0;
            // Fractional seconds are kept in the result; NowTime drops them.
            intResult = (time - startTime).TotalSeconds;
            return intResult;
        }

        public static string GetTimeStr(DateTime time, string format = "hh-mm-ss")
        {
            string strResult = string.Empty;
            string hourStr = time.Hour.ToString();
            string minuteStr = time.Minute.ToString();
            string secondStr = time.Second.ToString();
            // Pads single digits, so 9:05:03 becomes "09", "05", "03".
            hourStr = hourStr.Length != 1 ? hourStr : "0" + hourStr;
            minuteStr = minuteStr.Length != 1 ? minuteStr : "0" + minuteStr;
            secondStr = secondStr.Length != 1 ? secondStr : "0" + secondStr;
            string head, middle;
            // Month and day are never padded: 3 Jan at 09:05 gives "1-3 09: 05" for "mm-dd-hh-mm"
            // and "1-3" for "mm-dd". An unknown format returns an empty string.
            switch (format)
            {
            case "hh-mm":
                strResult = string.Format("{0}:{1}", hourStr, minuteStr);
                break;
            case "hh-mm-ss":
                strResult = string.Format("{0}:{1}:{2}", hourStr, minuteStr, secondStr);
                break;
            case "mm-dd-hh-mm":
                head = time.Month.ToString();
                middle = time.Day.ToString();
                strResult = string.Format("{0}-{1} {2}: {3}", head, middle, hourStr, minuteStr);
                break;
            case "mm-dd":
                head = time.Month.ToString();
                middle = time.Day.ToString();
                strResult = string.Format("{0}-{1}", head, middle);
                break;
            default:
                break;
            }
            return strResult;
        }

        public static string GetNowTimeStr()
        {
            return GetTimeStr(DateTime.Now);
        }

        public static int GetStrLength(string str)
        {
            // Counts bytes in the platform's default encoding, not characters, so the result
            // depends on the system and on how many bytes each character takes.
            return System.Text.Encoding.Default.GetBytes(str).Length;
        }

        /// <summary>
        ///  获取时间字符串
        /// </summary>
        /// <param name="seconds"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        public static string GetTimeStr(int seconds, string format = "hh-mm-ss")
        {
            string strResult = string.Empty;

            // Integer division already floors for non-negative input; 3725 seconds gives hour 1,
            // excessTime 125, minute 2, second 5.
            int hour = (int)Mathf.Floor(seconds / 3600);
            int excessTime = seconds % 3600;
            int minute = (int)Mathf.Floor(excessTime / 60);
            int second = excessTime % 60;
            string hourStr = hour < 10 ? "0" + hour.ToString() : hour.ToString();
            string minuteStr = minute < 10 ? "0" + minute.ToString() : minute.ToString();
            string secondStr = second < 10 ? "0" + second.ToString() : second.ToString();
            switch (format)
            {
            // With 3725 seconds: "hh-mm-ss" gives "01:02:05", "mm" gives "62", "mm-ss" gives
            // "62:05", "hh-mm" gives "01:02". Other formats return an empty string.
            case "hh-mm-ss":
                strResult = string.Format("{0}:{1}:{2}", hourStr, minuteStr, secondStr);
                break;
            case "mm":
                strResult = string.Format("{0}", hour * 60 + minute);
                break;
            case "mm-ss":
                int totalMinutes = hour * 60 + minute;
                minuteStr = totalMinutes < 10 ? "0" + totalMinutes.ToString() : totalMinutes.ToString();
                strResult = string.Format("{0}:{1}", minuteStr, secondStr);
                break;
            case "hh-mm":
                strResult = string.Format("{0}:{1}", hourStr, minuteStr);
                break;
            default:
                break;
            }

            return strResult;
        }

        public static DateTime GetTime(int value = 0)
        {
            DateTime dateTime;
            // Zero means the current local time; any other value is seconds after startTime.
            if (value == 0)
            {
                dateTime = DateTime.Now;
            }
            else
            {
                dateTime = DateTime.MinValue;
                dateTime = startTime.AddSeconds(value);
            }
            return dateTime;
        }
        /// <summary>
        ///  计算可用的depth
        /// </summary>
        /// <param name="go"></param>
        /// <param name="wincludeInactive"></param>
        /// <returns></returns>
        public static int CalculateNextDepth(GameObject go, bool wincludeInactive)
        {
            Camera cam =  new Camera();
            // The object is switched on for the component search and its earlier active state is
            // put back right after.
            bool active = go.activeSelf;
            if (!active)
            {
                go.SetActive(true);
            }
            int num = -1;
            UIWidget[] componentsInChildren = go.GetComponentsInChildren<UIWidget>(wincludeInactive);
            go.SetActive(active);
            int i = 0;
            int num3 = componentsInChildren.Length;
            while (i < num3)
            {
                num = Mathf.Max(num, componentsInChildren[i].depth);
                i++;
            }
            // One above the highest UIWidget depth found; with no widgets num stays -1, so the
            // result is 0.
            return num + 1;
        }
        public static FieldInfo[] GetPropertyInfoArray(System.Type type)
        {
            FieldInfo[] infoArray = null;
            try
            {
                // Returns the type's instance fields, both public and non-public, not its
                // properties; on failure it logs and returns null.
                infoArray = type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            }
            catch (System.Exception exception)
            {
                Debugger.LogError("Tools.GetPropertyInfoArray error: " + exception.ToString());
            }
            return infoArray;
        }

        /// <summary>
        /// 获取线条（矢量）的方向 
        /// </summary>
        /// <param name="startP"></param>
        /// <param name="endP"></param>
        /// <returns></returns>
        public static Vector2 GetLineHeader(Vector2 startP, Vector2 endP)
        {
            Vector2 result = endP - startP;
            // Divides by the vector's length to get a unit direction; startP and endP must differ,
            // since a zero-length vector gives no direction.
            result /= Vector2.Distance(result, Vector2.zero);
            return result;
        }
        /// <summary>
        /// 依据某个字符做的字符串分割
        /// </summary>
        /// <param name="str"></param>
        /// <param name="splitStr"></param>
        /// <returns></returns>
        public static string[]  GetStrSplice(string str, string splitStr)
        {
            // splitStr is a regex pattern, so characters such as '.' or '|' need escaping to split
            // on them literally.
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(splitStr);
            return regex.Split(str);
     
        }

        /// <summary>
        /// md5加密
        /// </summary>
        /// <param name="str1"></param>
        /// <returns></returns>
        public static string  GetMD5(string str1)
        {
            string pwd = str1;

            //实例化一个md5对像
            MD5 md5 = MD5.Create();
            // 加密后是一个字节类型的数组  
            byte[] s = md5.ComputeHash(Encoding.UTF8.GetBytes(pwd));

            // 通过使用循环，将字节类型的数组转换为字符串，此字符串是常规字符格式化所得    
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                // "x2" writes each of the 16 hash bytes as two lowercase hex digits, giving a
                // 32-character string.
                builder.Append(s[i].ToString("x2"));
            } 
            return builder.ToString();
        }
         /// <summary>
        /// md5加密
        /// </summary>
        /// <param name="str1"></param>
        /// <returns></returns>
        public static string  GetMD532(string str1)
        {
            string pwd = str1;

            //实例化一个md5对像
            MD5 md5 = MD5.Create();
            // 加密后是一个字节类型的数组  
            byte[] s = md5.ComputeHash(Encoding.UTF8.GetBytes(pwd));

            // 通过使用循环，将字节类型的数组转换为字符串，此字符串是常规字符格式化所得    
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                // "x" writes no leading zero, so a byte below 0x10 gives one digit and the string
                // can be shorter than 32 characters; it will not match GetMD5 for such hashes.
                builder.Append(s[i].ToString("x"));
            } 
            return builder.ToString();
            
        }
        /// <summary>
        /// 得到除法得到的小数 --公式a/b
        /// </summary>
        /// <param name="ah"></param>
        /// <param name="al"></param>
        /// <param name="bh"></param>
        /// <param name="bl"></param>
        /// <returns></returns>
        public static double GetInt64Div01Value(uint ah,uint al,uint bh,uint bl)
        {
            // Each 64-bit value arrives as high and low 32-bit halves: ah=1, al=0 gives
            // 4294967296.
            long a = (((long)ah) << 32) | (long)al;
            long b = (((long)bh) << 32) | (long)bl;
            // The result is clamped to the range 0 to 1: a zero numerator gives 0 (checked first,
            // so 0/0 gives 0), a zero denominator gives 1, and a numerator at or above the
            // denominator gives 1. Otherwise a=1, b=4 gives 0.25.
            if (a == 0)
            {
                return 0;
            }
            else if (b == 0)
            {
                return 1;
            }
            if (a >= b)
            {
                return 1;
            }
            double d1 = a; 
            double d2 = b; 
            return d1/d2;
        }

        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="extensible"></param>
        /// <returns></returns>
        public static byte[] SerializeToObject(IExtensible extensible)
        {
            MemoryStream ms = new MemoryStream();
            Serializer.Serialize(ms, extensible);
            // GetBuffer returns the stream's whole internal array, which can be longer than the
            // data written, so only the first ms.Length bytes are copied out.
            byte[] newbuffer = new byte[ms.Length];
            byte[] buffer = ms.GetBuffer();
            for (var i = 0; i < newbuffer.Length; i++)
            {
                newbuffer[i] = buffer[i];
            }

            return newbuffer;
        }

        /// <summary>
        /// UnSerialzeTo
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="buffer"></param>
        /// <param name="tObj"></param>
        /// <returns></returns>
        public static bool UnSerialzeToT<T>(byte[] buffer, ref T tObj)
        {
            // Null or empty input returns false and leaves tObj as it was.
            if (buffer == null || buffer.Length == 0)
                return false;
                
            // Deserializes through protobuf-net's default runtime model for T; the result replaces
            // tObj.
            object mObj = ProtoBuf.Meta.RuntimeTypeModel.Default.Deserialize(new MemoryStream(buffer), null, typeof(T));
            tObj = (T)mObj;
            return true;
        }

        public static UnityEngine.Vector2 GetPositionToLine(Vector2 point1, Vector2 point2, float r)
        {
            float dx = point2.x - point1.x;
            float dy = point2.y - point1.y;
 
            float wp1p2 = Mathf.Sqrt(dx * dx + dy * dy);

            // Moves r units from point1 toward point2: from (0,0) toward (3,4) with r=2.5 the
            // result is (1.5,2). An r beyond the distance between the points goes past point2, and
            // the two points must differ.
            float x = point1.x + r / wp1p2 * (point2.x - point1.x);
            float y = point1.y + r / wp1p2 * (point2.y - point1.y);
            
            return new Vector2(x,y);
             
        }
        //获取下个面板的depth
        public static int GetNextPanelDepth()
        {
            // Reads the static next-unused depth kept on NxComUIPanel.
            return NxComUIPanel.nextUnusedDepth;
        }

        //获取默认的resId
        public static string GetDefaultResId(CharacterImageType type, int career = 0, int sex = 0, int weaponRight = 1)
        {
            // Any career other than 3 with weaponRight other than 1 gets an empty id before the
            // type is even checked.
            if (career != 3 && weaponRight != 1) 
            {
                return string.Empty;
            }
            switch (type)
            {
            case CharacterImageType.Cloth:
                // sex 1 selects the male table; every other value falls to the female table.
                if (sex == 1)
                {

                    //male
                    switch(career)
                    {
                        case 1:
                            return "RoleManShenjiang01";
                        case 4:
                            return "RoleManXianyu01";
                        default:
                            break;
                    }
                }
                else
                {
                    //female
                    switch(career)
                    {
                        case 2:
                            return "RoleWomanTianzun01";
                        case 3:
                            return "RoleWomanXiuluo01";
                        default:
                            break;
                    }
                }

                break;

            // Male weapons map to empty ids; for female career 3 weaponRight 0 picks the _L id and
            // any other value the _R id.
            case CharacterImageType.Weapon:
                if (sex == 1)
                {
                    //male
                    switch(career)
                    {
                        case 1:
                            return "";
                        case 4:
                            return "";
                        default:
                            break;
                    }
                }
                else
                {
                    //female
                    switch(career)
                    {
                        case 2:
                            return "WeaponsManUsual01_TZ_R";
                        case 3:
                            if (weaponRight == 0)
                            {
                                return "WeaponsManUsual01_XL_L";
                            }
                            else
                            {
                                return "WeaponsManUsual01_XL_R";
                            }

                        default:
                            break;
                    }
                }
                 
                break;

            // Pet, mount and wing ids are the same for every career and sex that passes the first
            // check.
            case CharacterImageType.Pet:
                return "Pet01";

            case CharacterImageType.Mount:
                return "Mount10000";
            
            case CharacterImageType.Wing:
                return "Wing01";
            default:
                break;
            }

            // Combinations not listed above, such as Cloth with sex 1 and career 2, return an
            // empty string.
            return string.Empty;
        }


        /// <summary>
        /// 获取今天还有多少时间刷新
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static int  Get_day_remain_second(DateTime time)
        {
            int s_time_day = 24 * 3600;//一天秒数

            // Seconds since local midnight; at 23:00:00 that is 82800, leaving 3600, and at
            // exactly midnight the full 86400 is returned.
            int s_time_refresh = time.Hour * 3600 + time.Minute * 60 + time.Second;//距离00:00:00秒数

            return s_time_day - s_time_refresh;
        }



        public static void SetParent(GameObject childGo, GameObject parentGo)
        {
            SetParent(childGo.transform, parentGo.transform);
        }

        public static void SetParent(Transform child, Transform parent)
        {
            // Assigning parent keeps world position, which changes the local values, so they are
            // saved first and written back to give the child the same local offset, rotation and
            // scale under its new parent.
            Vector3 localPosition = child.localPosition;
            Quaternion localRotation = child.localRotation;
            Vector3 localScale = child.localScale;
            
            child.parent = parent;

            child.localPosition = localPosition;
            child.localRotation = localRotation;
            child.localScale = localScale;
        }

        public static int GetFightNum(int qixue = 0, int gongji = 0, int fangyu = 0, int mingzhong = 0, int shanbi = 0,
                                      int baoji = 0, int jianren = 0)
        {
            // Weighted sum of the stats, tripled and truncated: gongji 100 alone gives 75 × 3 =
            // 225, qixue 1000 alone gives 50 × 3 = 150.
            float fightNum = qixue * 0.05f + gongji * 0.75f + fangyu * 0.25f + mingzhong * 0.3333f + shanbi * 0.3333f + baoji * 0.3334f + jianren * 0.3334f;
            fightNum *= 3;

            return (int)fightNum;
        }

        /// <summary>
        /// 根据key返回json数据
        /// </summary>
        /// <param name="jd">该json数据下需要获取的数据</param>
        /// <param name="key">键</param>
        /// <returns></returns>
        static public string GetJsonData(JsonData jd, string key, string def = "0")
        {
            try
            {
                // Any exception, from a missing key or a non-object JsonData, returns def, which
                // defaults to "0".
                string s = jd[key].ToString();
                return s;
            }
            catch
            {
                return def;
            }
        }

        /// <summary>
        /// 检查是否存在键值
        /// </summary>
        /// <param name="jd"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        static public bool IsJsonProperyExist(JsonData jd, string key)
        {
            if(jd == null)
                return false;

            try
            {
                // Depends on the indexer throwing for a missing key; any exception counts as the
                // key being absent.
                JsonData js = jd[key];
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static void Scroll(UIScrollView scrollView, float piexl, bool resetPosition = true)
        {
            // The view is reset first, so the offset is applied from the start position rather
            // than from where the view was scrolled before.
            scrollView.ResetPosition();
            UIPanel mPanel = scrollView.panel;
            if (scrollView.movement == UIScrollView.Movement.Horizontal)
            {
                //设置裁剪值
                Vector2 cr_value = mPanel.clipOffset;
                // The clip offset and the panel's position move by the same amount in opposite
                // directions, so the content shifts on screen while the clipping region stays
                // aligned: piexl 100 moves clipOffset.x by -100 and localPosition.x by +100.
                cr_value.x -= piexl;
                //设置panel的位置值 对应的设置transform的坐标 以便于确保裁剪区域是同步的  
                Vector3 pos_value = mPanel.gameObject.transform.localPosition;
                pos_value.x += piexl;
                
                mPanel.clipOffset = cr_value;
                mPanel.gameObject.transform.localPosition = pos_value;
            }
            else if (scrollView.movement == UIScrollView.Movement.Vertical)
            {
                Vector2 cr_value = mPanel.clipOffset;
                cr_value.y -= piexl;
                Vector3 pos_value = mPanel.gameObject.transform.localPosition;
                pos_value.y += piexl;
                
                mPanel.clipOffset = cr_value;
                mPanel.gameObject.transform.localPosition = pos_value;
            }
            // Clamps the result so the content cannot be left beyond the scroll view's bounds.
            scrollView.RestrictWithinBounds(true);
        }

         /// <summary>
        /// 索引匹配
        /// </summary>
        /// <param name="mac"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static System.Text.RegularExpressions.Match GetMatchCollectionMatch(System.Text.RegularExpressions.MatchCollection mac, int index)
        {
            // An index at or past the count returns null, which the GetMatch helpers below map to
            // -1 or null.
            if (index >= mac.Count)
                return null;

            return mac[index];
        }

        /// <summary>
        /// 得到匹配模式索引位置（Match里面）
        /// </summary>
        /// <param name="match"></param>
        /// <returns></returns>
        public static int GetMatchIndex(System.Text.RegularExpressions.Match match)
        {
            if (match == null)
                return -1;

            return match.Index;
        }

        /// <summary>
        /// 得到匹配模式字符长度（Match里面）
        /// </summary>
        /// <param name="match"></param>
        /// <returns></returns>
        public static int GetMatchLength(System.Text.RegularExpressions.Match match)
        {
            if (match == null)
                return -1;

            return match.Length;
        }

        /// <summary>
        /// 得到匹配的字符
        /// </summary>
        /// <param name="match"></param>
        /// <returns></returns>
        public static string GetMatchValue(System.Text.RegularExpressions.Match match)
        {
            if (match == null)
                return null;

            return match.Value;
        }

        /// <summary>
        /// 模式匹配
        /// </summary>
        /// <param name="pattern"></param>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool GetMatchResult(string pattern, string str)
        {
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(pattern);
            System.Text.RegularExpressions.Match sr = regex.Match(str);

            return sr.Success;
        }

        /// <summary>
        /// 字符串截取
        /// </summary>
        /// <param name="str"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public static string GetSubString(string str,int start,int end)
        {
            if (string.IsNullOrEmpty(str))
                return null;

            // end is passed as Substring's length argument, so ("abcdef", 1, 3) gives "bcd"; null
            // or empty input gives null.
            return str.Substring(start, end);
        }

        /// <summary>
        /// Unicode字符转字符
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string UnicodeToString(string str)
        {
            return System.Text.RegularExpressions.Regex.Unescape(str);
        }

        public static byte[] NewBytesArray(int length)
        {
            return new byte[length];
        }

        public static byte[] StrToUTF8ByteArry(string str)
        {
            return System.Text.Encoding.UTF8.GetBytes(str);
        }

        public static Dictionary<string,string> JsonToStrDic(string jsonStr)
        {
            JsonData data = JsonMapper.ToObject<JsonData>(jsonStr);
            // LitJson's JsonData implements IDictionary, so a JSON object's top-level keys can be
            // enumerated here.
            IDictionary dictionary = data;
            Dictionary<string, string> d = new Dictionary<string, string>();
            foreach (string key in dictionary.Keys)
            {
                // Each top-level value is stored as its ToString text, so nested objects and
                // numbers arrive as strings.
                d.Add(key, data[key].ToString());
            }
            return d;  
        }

        //强制修正录音插件中的版本，让录音不失效
        public static bool IsFixRecordVoicePackage()
        {
            return true;
        }
    }
}
