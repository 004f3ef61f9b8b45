/*
 * Saves and reads back a remembered login under one per-user registry key. The password is kept
 * encrypted through Cryptography and the user name as plain text. Each accessor opens the key,
 * works on it and closes it, and every failure is swallowed: getters fall back to a fixed default,
 * while setters do nothing.
 */
using Ralvero.Core.Syst;
using Microsoft.Win32;

namespace Telvonex.Core.Types.Reg
{
    public class RememberMe
    {
        private const string defaultPassWord = "";

        public static string Password
        {
            get
            {
                try
                {
                    RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Telvonex\RememberMe");
                    if (key == null) return defaultPassWord;
                    
                    // A key without a Password value makes GetValue return null, so ToString
                    // throws and the catch returns the default instead of the caller seeing an
                    // exception.
                    string Password = Cryptography.DecryptString(key.GetValue("Password").ToString());
                    key.Close();
                    return Password;
                }
                catch
                {
                    return defaultPassWord;
                }
            }
            set
            {
                try
                {
                    RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Telvonex\RememberMe", true);
                    // The key is opened writable first and created only when absent, so later
                    // saves write into the same key.
                    if (key == null) key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Telvonex\RememberMe", true);

                    key.SetValue("Password", Cryptography.EncryptString(value));
                    key.Close();
                }
                catch { }
            }
        }

        public static string UserName
        {
            get
            {
                try
                {
                    RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Telvonex\RememberMe");
                    if (key == null) return "";

                    // As with the password, a missing UserName value throws here and the getter
                    // falls back to the empty default.
                    string UserName = key.GetValue("UserName").ToString();
                    key.Close();
                    return UserName;
                }
                catch
                {
                    return "";
                }
            }
            set
            {
                try
                {
                    RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Telvonex\RememberMe", true);
                    // CreateSubKey runs only after the writable open found nothing, so saving the
                    // user name before any password still creates the key.
                    if (key == null) key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Telvonex\RememberMe", true);

                    key.SetValue("UserName", value);
                    key.Close();
                }
                catch { }
            }
        }
    }
}
