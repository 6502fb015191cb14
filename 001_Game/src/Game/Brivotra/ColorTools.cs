/*
 * Maps color ids to display values: bracketed hex color tags, pairs of Unity Colors, English words
 * and effect names, plus tags for realm, career and guild-job ids. ColorKind and the int ids share
 * one numbering, so each enum overload casts and forwards to its int version. No lookup throws on
 * an unknown id; each returns a fixed fallback instead.
 */
using System.Collections.Generic;

using UnityEngine;

namespace Game.Brivotra {
public static class ColorTools
{

    public enum ColorKind
    {
        /// <summary>
        /// DEFAULT (-1) is in neither table, so every lookup gives it the fallback value.
        /// </summary>
        DEFAULT = -1,
        WHITE = 0,          //白色
        GREEN = 1,          //绿色
        BLUE = 2,           //蓝色
        PURPLE = 3,         //紫色
        ORANGE = 4,         //橙色
        RED = 5,            //红色
        YELLOW = 6,         //金色
        DEEPBULE = 7,       //深蓝
        NORMAL = 8,         //常规---白色
    };

    /// <summary>
    /// Keys are the ColorKind numbers 0 to 8. GetGoodsColor, GetRealmColor and GetCareerColor all
    /// read it through GetColor. It is public and mutable, so any edit changes every later lookup.
    /// </summary>
    public static Dictionary<int, string> dicSingleColor = new Dictionary<int, string> (){
        {0, "[ffffff]"},
        {1, "[8cfa96]"},
        {2, "[6edcfa]"},
        {3, "[fa96fa]"},
        {4, "[fadc6e]"},
        {5, "[fa6e6e]"},
        {6, "[ffba00]"},
        {7, "[01233a]"},
        {8,"[ffffff]"},
    };

    /// <summary>
    ///字体类型
    /// </summary>
    public enum TextFontType
    {
        TITLE = 0,  //标题样式
        NORMAL      //文本样式
    }

    /// <summary>
    /// Pairs exist for ids 0 to 6 only, and each channel is written as byte/255f to land in Unity's
    /// 0–1 range, e.g. 176/255f ≈ 0.69. The same List instances are handed to callers, so editing
    /// one changes later results.
    /// </summary>
    public static Dictionary<int, List<Color>> dicDoubleColor = new Dictionary<int, List<Color>>() {
        { 0, new List<Color>(){new Color(255/255f,255/255f,255/255f),new Color(176/255f, 176/255f, 176/255f )}},
        { 1, new List<Color>(){new Color(55/255f,255/255f,17/255f),new Color(0/255f, 191/255f, 0/255f )}},
        { 2, new List<Color>(){new Color(0/255f,255/255f,249/255f),new Color(0/255f, 192/255f, 220/255f )}},
        { 3, new List<Color>(){new Color(220/255f,125/255f,243/255f),new Color(152/255f, 73/255f, 170/255f )}},
        { 4, new List<Color>(){new Color(253/255f,151/255f,65/255f),new Color(228/255f, 102/255f, 17/255f )}},
        { 5, new List<Color>(){new Color(255/255f,78/255f,78/255f),new Color(229/255f, 35/255f, 35/255f )}},
        { 6, new List<Color>(){new Color(255/255f,234/255f,60/255f),new Color(229/255f, 189/255f, 0/255f )}},
    };
    /// <summary>
    /// 获得颜色代码
    /// </summary>
    /// <param name="colorId">颜色Id -- 使用非常频繁 使用有规则的匹配
    /// -1     默认
    /// 0     白色
    /// 1     绿色
    /// 2     蓝色
    /// 3     紫色
    /// 4     橙色
    /// 5     红色
    /// 6     金色
    /// 7     深蓝
    /// </param>
    public static string GetColor(ColorKind colorId){
        return GetColor ((int)colorId);
    }

    public static string GetColor(int colorId){
        // Fallback for ids missing from dicSingleColor, such as -1 or 9.
        string strColorCode = "[b6e1f3]";
        if (dicSingleColor.ContainsKey(colorId))
        {
            strColorCode = dicSingleColor[colorId];
        }            
        return strColorCode;
    }

    /// <summary>
    /// 获得双端颜色代码---主要应用在文字，文字的字体和描紫应该分开设置
    /// </summary>
    /// <returns>The double color.</returns>
    /// <param name="colorId">Color identifier.</param>
    public static List<Color> GetDoubleColor(int colorId)
    {
        if (dicDoubleColor.ContainsKey(colorId))
        {
            return dicDoubleColor[colorId];
        }
        // Ids without a pair, such as -1, 7 (DEEPBULE) and 8 (NORMAL), get the pair at key 0
        // instead of throwing.
        return dicDoubleColor[0];
    }

    public static List<Color> GetDoubleColor(ColorKind colorId)
    {
        return GetDoubleColor((int)colorId);
    }

    public static string GetColorWord(int colorId)
    {
        // Ids outside 0 to 7, including 8 and -1, keep "White". Some words differ from the
        // ColorKind names, e.g. 2 gives "MP" and 7 gives "Deep".
        string strColorCode = "White";
        switch (colorId)
        {
            case 0:
                strColorCode = "White";
                break;
            case 1:
                strColorCode = "Green";
                break;
            case 2:
                strColorCode = "MP";
                break;
            case 3:
                strColorCode = "Purple";
                break;
            case 4:
                strColorCode = "Orange";
                break;
            case 5:
                strColorCode = "Red";
                break;
            case 6:
                strColorCode = "Yellow";
                break;
            case 7:
                strColorCode = "Deep";
                break;
        }
        return strColorCode;
    }


    public static string GetGoodsColor(int colorId)
    {
        return GetColor(colorId);
    }
    /// <summary>
    /// 获得职业对应的颜色
    /// </summary>
    /// <returns>The career color.</returns>
    /// <param name="intRealm">Int career.</param>
    public static string GetRealmColor(int intRealm)
    {
        // 1, 2 and 3 map to the YELLOW, GREEN and BLUE tags. Other ids get a literal tag that does
        // not follow later edits to dicSingleColor.
        switch (intRealm)
        {
            case 1:
                return GetColor(ColorKind.YELLOW);
            case 2:
                return GetColor(ColorKind.GREEN);
            case 3:
                return GetColor(ColorKind.BLUE);
            default:
                return "[ffffff]";
        }
    }

    public static string GetCareerColor(int intRealm)
    {
        // Same shape as GetRealmColor, with RED, BLUE and PURPLE for 1, 2 and 3.
        switch (intRealm)
        {
            case 1:
                return GetColor(ColorKind.RED);
            case 2:
                return GetColor(ColorKind.BLUE);
            case 3:
                return GetColor(ColorKind.PURPLE);
            default:
                return "[ffffff]";
        }
    }

    /// <summary>
    /// 获得物品品质对应的特效
    /// </summary>
    /// <returns>The goods effect by color.</returns>
    /// <param name="color">Color.</param>
    public static string GetGoodsEffectByColor(int color)
    {
        // Only PURPLE, ORANGE and RED have an effect name. Any other value, WHITE to BLUE
        // included, returns string.Empty.
        string strResult = string.Empty;
        switch (color)
        {
            case (int)ColorKind.PURPLE:
                strResult = "UIEffect100051_loop";
                break;
            case (int)ColorKind.ORANGE:
                strResult = "UIEffect100052_loop";
                break;
            case (int)ColorKind.RED:
                strResult = "UIEffect100053_loop";
                break;
        }

        return strResult;
    }

    /// <summary>
    /// 获得公会职位的颜色
    /// </summary>
    /// <returns>The guild job color.</returns>
    /// <param name="job">Job.</param>
    public static string GetGuildJobColor(int job)
    {
        // The first two jobs share one tag, and jobs outside the five cases return string.Empty.
        // All tags are literals, independent of dicSingleColor.
        string strResult = string.Empty;
        switch (job)
        {
            case (int)Guild.GUILD_JOB.GUILD_JOB_HNZ: //昏君
                strResult = "[fadc6e]";
                break;
            case (int)Guild.GUILD_JOB.GUILD_JOB_HG: //皇帝
                strResult = "[fadc6e]";
                break;
            case (int)Guild.GUILD_JOB.GUILD_JOB_TZ: //太子
                strResult = "[6edcfa]";
                break;
            case (int)Guild.GUILD_JOB.GUILD_JOB_YKL://夜可拉
                strResult = "[fa96fa]";
                break;
            case (int)Guild.GUILD_JOB.GUILD_JOB_NOTHING:
                strResult = "[ffffff]";
                break;
        }

        return strResult;
    }
}
}
