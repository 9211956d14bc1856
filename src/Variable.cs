/*
 * Keeps process-wide settings: DataDir is built from the application's startup folder, and
 * GlobalSettings is created from Setting.cfg under it when Variable is first used. Static
 * initializers run in textual order, so DataDir is set before the settings constructor reads it.
 * TGlobalSettings holds the default login name, export text formats and Excel column switches. Its
 * file constructor calls LoadSetting, which copies each field from an XML-deserialized instance,
 * and SaveSetting writes the current instance back, creating the folder first.
 */
using System;
using System.Windows.Forms;

namespace QQGroup.AppObject
{
    /// <summary>
    /// QQ营销助手全局变量集合类定义
    /// </summary>
    public class Variable
    {
        /// <summary>
        /// Every member of Variable is static or a nested type, so an instance holds no data.
        /// </summary>
        public Variable()
		    : base()
	    {
	    }
        /// <summary>
        /// 软件文件所在目录定义
        /// </summary>
        public static string DataDir = Application.StartupPath  + "\\Data\\"; 

        /// <summary>
        /// 系统设置全局变量。
        /// </summary>
        public static TGlobalSettings GlobalSettings = new TGlobalSettings(DataDir + "Setting.cfg");

        #region 公共变量类定义
        /// <summary>
        /// 公共变量类定义
        /// </summary>
        public class TGlobalSettings
        {
            /// <summary>
            /// 默认的登录号码
            /// </summary>
            public string LoginUsername = "";
            /// <summary>
            /// QQ群列表导出时的文本格式定义
            /// </summary>
            public string Group_Text_Format = "";
            /// <summary>
            /// QQ号码列表导出时的文本格式定义
            /// </summary>
            public string QQ_Text_Format = "";

            /// <summary>
            /// Excel完整导出时是否加抬头
            /// </summary>
            public bool QQ_Excel_AddHeader = true;
            /// <summary>
            /// Excel完整导出时是否导出QQ列。
            /// </summary>
            public bool QQ_Excel_Include_QQ = true;
            /// <summary>
            /// Excel完整导出时是否导出昵称列。
            /// </summary>
            public bool QQ_Excel_Include_Nick = true;
            /// <summary>
            /// Excel完整导出时是否导出性别列。
            /// </summary>
            public bool QQ_Excel_Include_Gender = true;
            /// <summary>
            /// Excel完整导出时是否导出年龄列。
            /// </summary>
            public bool QQ_Excel_Include_Age = true;
            /// <summary>
            /// Excel完整导出时是否导出QQ所在群列。
            /// </summary>
            public bool QQ_Excel_Include_Group = true;
            /// <summary>
            /// Excel完整导出时是否导出群权限列。
            /// </summary>
            public bool QQ_Excel_Include_Auth = true;


            /// <summary>
            /// 构造函数。
            /// </summary>
            public TGlobalSettings()
                : base()
            {

            }
            /// <summary>
            /// 构造函数。
            /// </summary>
            public TGlobalSettings(string FileName)
                : this()
            {
                // This runs after this(), so the field defaults are already set; if loading fails,
                // the defaults stay (empty strings, every Excel switch true).
                LoadSetting(FileName);//from xml
            }
            /// <summary>
            /// 从Xml配置文件中加载所有设置。
            /// </summary>
            public bool LoadSetting(string FileName)
            {
                // The file is read into a separate instance and its values are copied into this
                // one, so any reference already held to this object sees the loaded values.
                TGlobalSettings tempSetting = bfbqf.Func.Config.XmlDeserialize<TGlobalSettings>(FileName);
                // A null result leaves every field unchanged and returns false.
                if (tempSetting != null)
                {
                    // Fields are copied one by one, so a field added to the class is saved by
                    // SaveSetting but not loaded unless a line is added here too.
                    LoginUsername = tempSetting.LoginUsername;
                    Group_Text_Format = tempSetting.Group_Text_Format;
                    QQ_Text_Format = tempSetting.QQ_Text_Format;

                    QQ_Excel_AddHeader = tempSetting.QQ_Excel_AddHeader;
                    QQ_Excel_Include_QQ = tempSetting.QQ_Excel_Include_QQ;
                    QQ_Excel_Include_Nick = tempSetting.QQ_Excel_Include_Nick;
                    QQ_Excel_Include_Gender = tempSetting.QQ_Excel_Include_Gender;
                    QQ_Excel_Include_Age = tempSetting.QQ_Excel_Include_Age;
                    QQ_Excel_Include_Group = tempSetting.QQ_Excel_Include_Group;
                    QQ_Excel_Include_Auth = tempSetting.QQ_Excel_Include_Auth;
                    return true;
                }
                return false;
            }

            /// <summary>
            /// 从Xml配置文件中保存所有设置。
            /// </summary>
            public bool SaveSetting(string FileName)
            {
                try
                {
                    // For a path like DataDir + "Setting.cfg", GetDirectoryName gives the Data
                    // folder, which is created if missing before the file is written.
                    if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(FileName)))
                    {
                        System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(FileName));
                    }
                    return bfbqf.Func.Config.XmlSerialize<TGlobalSettings>(FileName, this);
                }
                catch
                {
                    // Any exception, from creating the folder or from serializing, is reported as
                    // false instead of being thrown.
                    return false;
                }
            }
        }
        #endregion
    }
}
