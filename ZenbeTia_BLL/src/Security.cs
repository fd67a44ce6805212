/*
 * Builds a machine code from the hard disk serial and offers DES string encryption, version
 * strings and a character swap helper. GetHardDiskID reads the serial through the DiskID32 export
 * of DiskID32.dll, keeps its nonzero bytes, and passes the text to toNumberCode. toNumberCode
 * appends fixed suffixes to seven digits taken from hashcode. hashcode keeps its result in static
 * fields, so all callers share that state. Encrypt and Decrypt are a matching pair built on skey
 * and sIV, with ciphertext carried as uppercase hex.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.IO;
using System.Reflection;
using Microsoft.Win32;

namespace ZenbeTia_BLL
{
    public class Security
    {
        [DllImport("DiskID32.dll")]
        public static extern long DiskID32(ref Byte DiskModel, ref Byte DiskID);

        public static string GetHardDiskID()
        {
            // The native call writes into these 31-byte buffers through references to their first
            // elements.
            Byte[] DiskModel = new Byte[31];
            Byte[] DiskID = new Byte[31];
            string uid = "";
            // A return value other than 1 is taken as success; 1 falls through to the fixed
            // fallback serial.
            if (DiskID32(ref DiskModel[0], ref DiskID[0]) != 1)
            {
                for (int i = 0; i < 31; i++)
                {
                    // Every zero byte is dropped, not only trailing padding, and the remaining
                    // text is then trimmed.
                    if (Convert.ToChar(DiskID[i]) != Convert.ToChar(0))
                    {
                        uid = uid + Convert.ToChar(DiskID[i]);
                    }
                }
                uid = uid.Trim();
            }
            else
            {
                Console.WriteLine("获取硬盘序列号出错");
                uid = "4LS3CMJ65475687v";
            }

            return toNumberCode(uid);
        }

        private static string toYJCode(string code)
        {
            int hash = hashcode((code + "galrilix").ToString());
            int hash1 = Math.Abs(hash);
            // The absolute hash is formatted as plain decimal and cut to its first seven digits,
            // so it must have at least seven.
            return string.Format("{0:D}", hash1).Substring(0, 7);
        }
       
        private static string toNumberCode(string code)
        {
            // The result is the seven digits followed by "EMT01", twelve characters in all.
            string uid = toYJCode(code);
            uid += "EM";
            uid += "T01";
            return uid;
		}
		private static int hash = 0;
		private static int offset = 0;
		private static int count = 0;

		private static char[] value;

		private static int hashcode(string val)
		{
			// hash starts at zero; once a nonzero result is stored there, the loop is skipped and
			// that stored value is returned on later calls. Reading starts at offset, which stays
			// zero.
			int h = hash;
			count = val.Length;
			value = val.ToCharArray();
			if (h == 0)
			{
				int off = offset;
				char[] chars = value;
				int len = count;

				for (int i = 0; i < len; i++)
				{
					// Polynomial hash with multiplier 31 in unchecked int arithmetic, so it wraps
					// on overflow; for "ab" it gives 31*97+98 = 3105.
					h = 31 * h + chars[off++];
				}
				hash = h;
			}
			return h;
		}


		private static string skey = "CHANGEME";
		private static string sIV = "ABF62011";

		public static string AssemblyVersion
		{
			get
			{
				return Assembly.GetExecutingAssembly().GetName().Version.ToString();
			}
		}

		//获取操作系统的版本号
		private static string getOSVersion()
		{
			try
			{
				string OsVersion = "";
				// A missing key or value throws inside the try and yields the unknown label.
				RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows NT\CurrentVersion");
				OsVersion = key.GetValue("ProductName").ToString();
				return "操作系统版本：" + OsVersion;
			}
			catch
			{
				return "操作系统版本：unknown";
			}
			finally
			{
			}
		}

		public static string getInfo()
		{
			// Environment.Version is the runtime version, not the OS version.
			Version V = Environment.Version;
			string s = V.ToString();
			OperatingSystem OS = Environment.OSVersion;
			string s1 = OS.ToString();
			return ".Net Framework版本:" + s + " 操作系统版本:" + s1;
		}

		public static string Encrypt(string Text)
		{
			return Encrypt(Text, skey);
		}

		private static string Encrypt(string Text, string sKey)
		{
			DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
			byte[] inputByteArray;
			// Plain text is encoded with Encoding.Default here and decoded with it in Decrypt, so
			// both must run under the same default code page.
			inputByteArray = Encoding.Default.GetBytes(Text);
			// DES needs an 8-byte Key and IV, so skey and sIV must each encode to exactly 8 UTF-8
			// bytes.
			DES.Key = Encoding.UTF8.GetBytes(sKey);
			DES.IV = Encoding.UTF8.GetBytes(sIV);
			MemoryStream ms = new MemoryStream();
			CryptoStream cs = new CryptoStream(ms, DES.CreateEncryptor(), CryptoStreamMode.Write);
			cs.Write(inputByteArray, 0, inputByteArray.Length);
			cs.FlushFinalBlock();
			StringBuilder ret = new StringBuilder();
			// Each ciphertext byte becomes two uppercase hex digits; with the default padding a
			// 5-byte text gives 8 bytes, which is 16 characters.
			foreach (byte b in ms.ToArray())
			{
				ret.AppendFormat("{0:X2}", b);
			}
			return ret.ToString();
		}

		public static string Decrypt(string Text)
		{
			return Decrypt(Text, skey);
		}

		private static string Decrypt(string Text, string sKey)
		{
			DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
			// Reads the hex back at two characters per byte; an odd trailing character is ignored.
			byte[] inputByteArray = new byte[Text.Length / 2];
			for (int x = 0; x < Text.Length / 2; x++)
			{

				int i = Convert.ToInt32(Text.Substring(x * 2, 2), 16);

				inputByteArray[x] = (byte)(i);
			}

			DES.Key = Encoding.UTF8.GetBytes(sKey);
			DES.IV = Encoding.UTF8.GetBytes(sIV);
			MemoryStream ms = new MemoryStream();
			CryptoStream cs = new CryptoStream(ms, DES.CreateDecryptor(), CryptoStreamMode.Write);
			cs.Write(inputByteArray, 0, inputByteArray.Length);
			cs.FlushFinalBlock();
			return Encoding.Default.GetString(ms.ToArray());
		}


		//原字符串下标位置从0开始
		public static string move(int index1, int index2, string str)
		{
			// Swaps the characters at the two indices, e.g. move(0, 2, "abc") gives "cba"; equal
			// indices return the string unchanged, and an index outside the string throws.
			char[] charArr = str.ToCharArray();
			char tempChar = charArr[index1];
			char tempChar2 = charArr[index2];
			charArr[index1] = tempChar2;
			charArr[index2] = tempChar;
			return new string(charArr);
		}
    }
}
