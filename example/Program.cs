/*
 * Prints the program constants and the current global settings read through Variable. When given
 * exactly one argument, it stores that argument as the login name and saves the settings back to
 * the same file.
 */
using System;
using QQGroup.AppObject;

namespace QQGroup.Example
{
    /// <summary>
    /// 示例程序：显示并保存全局设置。
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            Console.WriteLine("SoftVersion: " + Constant.SoftVersion + ", SoftID: " + Constant.SoftID);
            Console.WriteLine("Settings file: " + Variable.DataDir + "Setting.cfg");
            Console.WriteLine("LoginUsername: " + Variable.GlobalSettings.LoginUsername);
            Console.WriteLine("Group_Text_Format: " + Variable.GlobalSettings.Group_Text_Format);
            Console.WriteLine("QQ_Text_Format: " + Variable.GlobalSettings.QQ_Text_Format);
            // Any other argument count only displays the settings. With one argument,
            // LoginUsername is overwritten in the shared settings object before saving, and the
            // printed bool is SaveSetting's success.
            if (args.Length == 1)
            {
                Variable.GlobalSettings.LoginUsername = args[0];
                Console.WriteLine("Saved: " + Variable.GlobalSettings.SaveSetting(Variable.DataDir + "Setting.cfg"));
            }
        }
    }
}
