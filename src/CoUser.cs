/*
 * Holds a user account with role flags and timestamps, plus a static lookup returning the first
 * account whose user name and password match.
 */
using System;
using System.Linq;

namespace LazyTest.Db
{
    public class CoUser
    {
        /// <summary>
        /// 用户
        /// </summary>
        public static CoUser GetUser(string userName, string passWord)
        {
            var context = StairwayDb.GetContext();

            // Both stored and supplied values are trimmed before comparing, so input "bob "
            // matches stored "bob"; no match yields null.
            return (from p in context.CoUser where p.UserName.Trim() == userName.Trim() && p.Password.Trim() == passWord.Trim() select p).FirstOrDefault();
        }

        public System.Guid UID { get; set; }

        public string Password { get; set; }

        public bool IsAdmin { get; set; }

        public bool IsOEM { get; set; }

        public bool IsERP { get; set; }

        public System.DateTime CreationTime { get; set; }

        public bool IsOEMProxy { get; set; }

        public bool IsZJSchool { get; set; }

        public bool IsResourceProvider { get; set; }

        public System.DateTime LastUpdationTime { get; set; }

        public string UserName { get; set; }
    }
}
