/*
 * Reads and writes appSettings entries of the running application's configuration file in two
 * separate ways. Instances load the file named by the AppDomain's ConfigurationFile into an
 * XmlDocument. GetXmlValue and SetXmlValue work only on that in-memory copy, and only SaveConfig
 * writes it back to disk and reloads it. The static SetAppSetting goes through
 * System.Configuration instead: it adds or overwrites a key, saves, and refreshes the cached
 * appSettings section. It does not update the XmlDocument held by any instance.
 */
using System;
using System.Xml;

namespace App
{
    class AppConfigEditor
    {
        /// <summary>
        /// Filled in the constructor. Changes made by SetXmlValue stay here until SaveConfig runs,
        /// and ReloadConfig throws them away.
        /// </summary>
        private XmlDocument myXML = new XmlDocument();
        private AppDomain myDomain = AppDomain.CurrentDomain;

        #region 构造函数.

        public AppConfigEditor()
        {
            //加载app.config文件.
            myXML.Load(myDomain.SetupInformation.ConfigurationFile);
        }

        #endregion

        /// <summary>
        /// 加载配置文件.
        /// </summary>
        public void ReloadConfig()
        {
            myXML.Load(myDomain.SetupInformation.ConfigurationFile);
        }
        
        /// <summary>
        /// 设置节点属性的值.
        /// </summary>
        /// <param name="strKey">指定节点.</param>
        /// <param name="strKeyValue">更改后的值.</param>
        public void SetXmlValue(string strKey, string strKeyValue)
        {
            // Picks the first add element under configuration/appSettings whose key attribute
            // equals strKey. If none matches, SelectSingleNode returns null and this line throws,
            // so the key must already exist.
            myXML.SelectSingleNode("configuration/appSettings/add[@key='" + strKey + "']").Attributes["value"].Value = strKeyValue;
        }
        
        /// <summary>
        /// 保存配置文件.
        /// </summary>
        public void SaveConfig()
        {
            myXML.Save(myDomain.SetupInformation.ConfigurationFile);
            //重新加载配置文件.
            myXML.Load(myDomain.SetupInformation.ConfigurationFile);
        }

        /// <summary>
        /// 读取节点属性值.
        /// </summary>
        /// <param name="strKey">指定节点.</param>
        /// <returns>返回节点中的value值.</returns>
        public string GetXmlValue(string strKey)
        {
            return myXML.SelectSingleNode("configuration/appSettings/add[@key='" + strKey + "']").Attributes["value"].Value;
        }

        /// <summary>
        /// 向app.exe.config 文件中添加字段
        /// </summary>
        public static void SetAppSetting(string Key, string Value)
        {
            var config = System.Configuration.ConfigurationManager.OpenExeConfiguration(
                System.Configuration.ConfigurationUserLevel.None);
            // 获取appSettings节点中所有关于key的设置
            System.Configuration.KeyValueConfigurationElement element = config.AppSettings.Settings[Key];
            // 如果不为空， 就覆盖
            if (element != null)
            {
                config.AppSettings.Settings[Key].Value = Value;
            }
            else
            {
                // 如果为空， 就添加
                config.AppSettings.Settings.Add(Key, Value);
            }
            // 保存
            config.Save(System.Configuration.ConfigurationSaveMode.Modified);
            // Without this refresh, later ConfigurationManager.AppSettings reads would keep
            // returning the values cached before the save.
            System.Configuration.ConfigurationManager.RefreshSection("appSettings");//重新读配置文件数据
        } 
    }
}
