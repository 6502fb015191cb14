/*
 * Tracks server time in seconds by pairing the last server timestamp with Unity's real-time clock,
 * and derives day-based values from that time and the server open date. SetServerTime must run
 * first, because GetServerTime adds the whole seconds elapsed since that call to the stored
 * timestamp. MakeServerTime, GetServerOpenDay and GetServerDayEndTime convert timestamps through
 * an epoch built with TimeZone.CurrentTimeZone, so their day boundaries follow the device's time
 * zone.
 */
using System;
using UnityEngine;

namespace Game.Brivotra
{
    public static class ServerTimeTools
    {
        public static int createRoleTime = 0; // 角色登录游戏时间(秒)

        static float m_appTimeBeforeLogin = 0f;
        static int serverTime = 0;
        static int serverOpenTime = 0;// 开服时间（0点0分0秒）
        static DateTime serverOpenDate = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));//1970年未登录过按1月1日算

        public static void SetServerTime(int time)
        {
            // Records the real-time clock at the moment the timestamp arrives, so later reads can
            // add the seconds elapsed since then.
            m_appTimeBeforeLogin = Time.realtimeSinceStartup;
            serverTime = time;
        }

        public static void SetServerOpenTime(int time)
        {
            serverOpenTime = time;
            DateTime lTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            DateTime cDateTime = lTime.AddSeconds(time);
            // Truncates the open moment to midnight of its local day, so an opening on the 5th at
            // 15:00 becomes the 5th at 00:00.
            serverOpenDate = new DateTime(cDateTime.Year, cDateTime.Month, cDateTime.Day, 0, 0, 0, DateTimeKind.Utc);
        }

        public static int GetServerTime()
        {
            // For example, a stored timestamp of 1000 read 12.8 seconds later returns 1012.
            return (int)(Time.realtimeSinceStartup - m_appTimeBeforeLogin) + serverTime;
        }

        public static int MakeServerTime(int hour = 0, int minute = 0, int second = 0)
        {
            int serverTime = GetServerTime();
            DateTime cstDataTime1970 = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));

            DateTime serverDate = cstDataTime1970.AddSeconds(serverTime);//从1970年算起到现在的时间

            // Keeps today's date from the current server time and replaces the time of day with
            // the requested hour, minute and second.
            var makeDate = new DateTime(serverDate.Year, serverDate.Month, serverDate.Day, hour, minute, second, DateTimeKind.Utc);
            var totalSeconds = (int)(makeDate - cstDataTime1970).TotalSeconds;
            return totalSeconds;
        }

        public static int GetServerOpenTime()
        {
            return serverOpenTime;
        }

        public static int GetServerOpenDay()
        {
            int serverTime = GetServerTime();
            DateTime cstDataTime1970 = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            DateTime serverDate = cstDataTime1970.AddSeconds(serverTime);//秒精确到天，当天零点0分0秒计算
            // For example, a current local date of the 7th at 09:00 with an open date of the 5th
            // gives Days 2, plus 1, so day 3; on the open day itself the result is 1.
            int openDay = (serverDate - serverOpenDate).Days + 1; //相差时间除1天后，秒取整数，加上当前天数为开服天数
            return openDay;
        }

        public static int GetServerDayEndTime(int day)
        {
            DateTime cstDataTime1970 = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));

            // Day 1 yields the midnight that ends the open day, which is the start of the next
            // day.
            DateTime dayEndData = serverOpenDate.AddDays(day);
            int totalSeconds = (int)(dayEndData - cstDataTime1970).TotalSeconds; //秒精确到天，当天零点
            return totalSeconds;
        }
    }


   


}
