/*
 * Looks up UI text by key in Language.xml, which is loaded into a key-to-element map on first use,
 * and picks the CN or EN attribute according to CH_EN.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace CommTools
{
    /// <summary>
    /// 语言切换：Language.xml 中每个键有 CN 与 EN 两种文字
    /// </summary>
    public static class Lang
    {
        /// <summary>
        /// 当前语言，"CN" 或 "EN"
        /// </summary>
        public static string CH_EN = CommonTools.ReadConfig("Lang") ?? "CN";

        private static Dictionary<string, XmlElement> items;

        public static string LangSwitch(string key)
        {
            if (items == null)
            {
                // Building a local map and assigning it last means a load that throws leaves items
                // null, so the next call retries.
                Dictionary<string, XmlElement> loaded = new Dictionary<string, XmlElement>();
                XmlDocument doc = new XmlDocument();
                doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language.xml"));
                foreach (XmlElement item in doc.SelectNodes("//Item"))
                    loaded[item.GetAttribute("key")] = item;
                items = loaded;
            }
            XmlElement found;
            // A null or unknown key is returned as-is.
            if (key == null || !items.TryGetValue(key, out found))
                return key;
            return found.GetAttribute(CH_EN == "EN" ? "EN" : "CN");
        }
    }
}
