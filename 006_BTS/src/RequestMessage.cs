/*
 * Two serializable data holders: one for a user group (name, code bytes, admin flag) and one for a
 * user (name, password, group name, remark). Each type has a copy constructor that copies every
 * property from another instance, and a Clone method that calls it.
 */
using System;

namespace BTS
{
    [Serializable]
    public class UserGroupInfo
    {
        /// <summary>
        /// Length of the default array given to PepodomCode; the setter does not check it, so an
        /// assigned array may have any length or be null.
        /// </summary>
        public const int POPEDOM_LEN = 64;

        private string groupName = "";
        public string GroupName
        {
            get { return groupName; }
            set { groupName = value; }
        }

        private byte[] pepodomCode = new byte[POPEDOM_LEN];
        public byte[] PepodomCode
        {
            get { return pepodomCode; }
            set { pepodomCode = value; }
        }

        private bool isAdmin;

        public bool IsAdmin
        {
            get { return isAdmin; }
            set { isAdmin = value; }
        }


        public UserGroupInfo() { GroupName = "";}
        public UserGroupInfo(UserGroupInfo item)
        {
            GroupName = item.GroupName;
            // Copies the array reference, not its bytes, so the copy and the source share one
            // array and byte changes show in both.
            PepodomCode = item.PepodomCode;
            IsAdmin = item.IsAdmin;
        }
        public UserGroupInfo Clone()
        {
            return new UserGroupInfo(this);
        }
    }


    [Serializable]
    public class UserInfo
    {
        private string userName = "";
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }
        private string pwd = "";
        public string Pwd
        {
            get { return pwd; }
            set { pwd = value; }
        }
        private string groupName = "";
        public string GroupName
        {
            get { return groupName; }
            set { groupName = value; }
        }

        private string remark = "";
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }


        public UserInfo() { UserName = ""; }
        /// <summary>
        /// All four fields are immutable strings, so this copy shares no changeable state with the
        /// source.
        /// </summary>
        public UserInfo(UserInfo item)
        {
            UserName = item.UserName;
            Pwd = item.Pwd;
            GroupName = item.GroupName;
            Remark = item.Remark;
        }
        public UserInfo Clone()
        {
            return new UserInfo(this);
        }
    }
}
