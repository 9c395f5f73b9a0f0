/*
 * Static helpers used by the session records: two fixed-width date formatters, a JSON serializer
 * built on DataContractJsonSerializer, and a salted SHA-256 hash of a user name returned as
 * Base64.
 */
using System.IO;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Text;
using System;

namespace jalleLio
{
    public class clsSystem
    {
        /// <summary>
        /// Differs from DateTimeByElasticFormat only in using '-' between date parts. Each part is
        /// zero-padded (month 3 gives 03), hours run 00–23, fractions of a second are dropped, and
        /// no time-zone conversion is done.
        /// </summary>
        public static string getDateTimeByFormat(DateTime dateTime)
        {
            return dateTime.Year.ToString("0000") + "-" + dateTime.Month.ToString("00") + "-" + dateTime.Day.ToString("00") + " " + dateTime.TimeOfDay.Hours.ToString("00") + ":" + dateTime.TimeOfDay.Minutes.ToString("00") + ":" + dateTime.TimeOfDay.Seconds.ToString("00");
        }
        public static string DateTimeByElasticFormat(DateTime dateTime)
        {
            return dateTime.Year.ToString("0000") + "/" + dateTime.Month.ToString("00") + "/" + dateTime.Day.ToString("00") + " " + dateTime.TimeOfDay.Hours.ToString("00") + ":" + dateTime.TimeOfDay.Minutes.ToString("00") + ":" + dateTime.TimeOfDay.Seconds.ToString("00");
        }
        /// <summary>
        /// The serializer is built for the runtime type of obj, so a derived object is written with
        /// its own contract; a null obj throws before anything is written.
        /// </summary>
        public static string Serialize(object obj)
        {
            string result = String.Empty;

            DataContractJsonSerializer serializer = new DataContractJsonSerializer(obj.GetType());

            //UTF 8 works on whole bytes because of the length of the string - double byte and more
            using (MemoryStream ms = new MemoryStream())
            {
                serializer.WriteObject(ms, obj);
                result = Encoding.UTF8.GetString(ms.ToArray());
            }

            return result;

        }
        /// <summary>
        /// Writes the ASCII bytes of username followed by the salt bytes, then returns the Base64
        /// of the 32-byte digest, which is always 44 characters. For example, a 3-character name
        /// fills indexes 0–2 and the salt starts at index 3. ASCII gives one byte per char, so
        /// username.Length matches the byte count; a null username throws.
        /// </summary>
        public static string GenerateHashedUserName(string username)
        {
            string salt = "SALT_PLACEHOLDER";
            byte[] usernameInByte = Encoding.ASCII.GetBytes(username);
            byte[] saltInByte = Encoding.ASCII.GetBytes(salt);

            HashAlgorithm hashAlg = new SHA256Managed();
            //Concatenating salt with the username
            byte[] usernamePlusSaltBytes = new byte[username.Length + saltInByte.Length];
            for (int i = 0; i < username.Length; i++)
            {
                usernamePlusSaltBytes[i] = usernameInByte[i];
            }

            for (int i = 0; i < saltInByte.Length; i++)
            {
                usernamePlusSaltBytes[username.Length + i] = saltInByte[i];
            }

            return Convert.ToBase64String(hashAlg.ComputeHash(usernamePlusSaltBytes));
        }
    }
}
