/*
 * Reads appSettings values from the application configuration and returns an empty string for a
 * missing key, so callers need no null check.
 */
using System;
using System.Configuration;

namespace DALI
{
    /// <summary>
    /// アプリケーション設定(App.config の appSettings)の読み込み
    /// </summary>
    public class CSetting
    {
        // 設定値の取得 (キーがない場合は "")
        public string GetString(string key)
        {
            string value = ConfigurationManager.AppSettings[key];
            if (value == null)
            {
                return "";
            }
            return value;
        }
    }
}
