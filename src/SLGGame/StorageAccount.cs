/*
 * Stores remembered login accounts in PlayerPrefs and reads them back. User names and passwords
 * are kept as two separate newline-separated strings, and entries are matched by line position.
 * LoadUsers fills the in-memory list once, from those strings and from the current-user key.
 * RecordUser and DeleteUser change the list and then rewrite both strings together through
 * _saveData. ClearRecord empties the list and both strings. WCGAccountInfo holds one name/password
 * pair for the list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

namespace SLGGame
{
    public class WCGAccountInfo
    {
        public string userName;
        public string password;
        public string playerInfo;
        /// <summary>
        /// This builder is reused by ToString rather than allocated on every call.
        /// </summary>
        private StringBuilder sb = new StringBuilder();

        public WCGAccountInfo()
        {
            userName = null;
            password = null;
            playerInfo = null;
        }

        public WCGAccountInfo(string _userName, string _password, string _playerInfo = "")
        {
            userName = _userName;
            password = _password;
            playerInfo = _playerInfo;
        }

        public override string ToString()
        {
            // Setting Length to zero empties the reused builder, so output from an earlier call
            // does not carry over.
            sb.Length = 0;
            if (!string.IsNullOrEmpty(userName))
            {
                sb.Append("userName: " + userName);
            }
            if (!string.IsNullOrEmpty(userName))
            {
                sb.Append("  password: " + password);
            }
            if (!string.IsNullOrEmpty(playerInfo))
            {
                sb.Append("  playerInfo: " + playerInfo);
            }

            return sb.ToString();
        }
    }

    /// <summary>
    /// 用户数据管理
    /// </summary>
    public class WCGAccountMgr : Singleton<WCGAccountMgr>
    {
        /// <summary>
        /// Set on the first LoadUsers call, so later calls, including the one in DeleteUser,
        /// neither reload nor overwrite changes made in memory.
        /// </summary>
        private bool _m_bIsInited;

        private List<WCGAccountInfo> _m_lAccountList = new List<WCGAccountInfo>();

        public string User { get; set; }
        public long UID { get; set; }

        /// <summary>
        /// The copy is shallow: callers can add or remove entries freely, but the WCGAccountInfo
        /// objects themselves are shared with the manager.
        /// </summary>
        public List<WCGAccountInfo> cloneList()
        {
            List<WCGAccountInfo> retList = new List<WCGAccountInfo>();
            retList.AddRange(_m_lAccountList);
            return retList;
        }

        private const string LocalKey_MJUser = "MJUser";
        /// <summary>
        /// Holds user names one per line, in the same order as the lines of RecordPsw.
        /// </summary>
        private string RecordAccount
        {
            get
            {
                if (PlayerPrefs.HasKey("RecordAccount"))
                {
                    return PlayerPrefs.GetString("RecordAccount");
                }
                return string.Empty;
            }
            set
            {
                PlayerPrefs.SetString("RecordAccount", value);
            }
        }
        private string RecordPsw
        {
            get
            {
                if (PlayerPrefs.HasKey("RecordPsw"))
                {
                    return PlayerPrefs.GetString("RecordPsw");
                }
                return string.Empty;
            }
            set
            {
                PlayerPrefs.SetString("RecordPsw", value);
            }
        }

        public void LoadUsers()
        {
            if (_m_bIsInited)
            {
                return;
            }

            _m_bIsInited = true;

            _m_lAccountList.Clear();

            StringReader userReader = new StringReader(RecordAccount);
            StringReader passWordReader = new StringReader(RecordPsw);

            // Lines are paired by position, and reading stops when either reader runs out. For
            // example, "a\nb\n" and "x\ny\n" give (a,x) and (b,y). _addUser then drops any pair
            // that has an empty part.
            while (userReader.Peek() > 0 && passWordReader.Peek() > 0)
            {
                _addUser(userReader.ReadLine(), passWordReader.ReadLine());
            }

            if (PlayerPrefs.HasKey(LocalKey_MJUser))
            {
                User = PlayerPrefs.GetString(LocalKey_MJUser);
            }
        }

        /// <summary>
        /// For a known user the password is replaced in place. Otherwise a new entry is added. Both
        /// stored strings are then rewritten.
        /// </summary>
        public void RecordUser(string _user, string _psw)
        {
            Debug.Log("RecordUser......user: " + User);

            var _info = getAccountInfo(_user);

            if (_info == null)
            {
                _addUser(_user, _psw);
            }
            else
            {
                _info.password = _psw;
            }

            _saveData();
        }

        /// <summary>
        /// Only the current user name is saved here, and RecordUser is what stores the credentials.
        /// </summary>
        public void setCurUseUser(string _user)
        {
            User = _user;

            PlayerPrefs.SetString(LocalKey_MJUser, _user);
        }

        public void DeleteUser(string _user)
        {
            // Loading first makes sure the list matches what is stored. If the user is not found,
            // nothing is rewritten.
            LoadUsers();

            if (!_removeUser(_user))
            {
                return;
            }

            _saveData();
        }

        /// <summary>
        /// This clears the list and both stored strings, but it leaves the MJUser key and
        /// _m_bIsInited as they are.
        /// </summary>
        public void ClearRecord()
        {
            _m_lAccountList.Clear();

            RecordAccount = string.Empty;
            RecordPsw = string.Empty;
        }

        /// <summary>
        /// The search is linear and uses an exact, case-sensitive Equals. The first match is
        /// returned.
        /// </summary>
        public WCGAccountInfo getAccountInfo(string _userName)
        {
            if (_userName == null)
            {
                return null;
            }
            WCGAccountInfo commonAccount = null;
            for (int i = 0; i < _m_lAccountList.Count; i++)
            {
                commonAccount = _m_lAccountList[i];
                if (commonAccount == null)
                {
                    continue;
                }

                if (commonAccount.userName.Equals(_userName))
                {
                    return commonAccount;
                }
            }

            return null;
        }



        protected void _addUser(string _username, string _password)
        {
            var _account = new WCGAccountInfo(_username, _password);

            // Entries with a null or empty name or password are skipped silently, so they are
            // never saved.
            if (string.IsNullOrEmpty(_account.userName) || string.IsNullOrEmpty(_account.password))
            {
                return;
            }

            _m_lAccountList.Add(_account);
        }

        /// <summary>
        /// Only the first entry with that name is removed, and the return value tells whether one
        /// was found.
        /// </summary>
        protected bool _removeUser(string _username)
        {
            WCGAccountInfo commonAccount = null;
            for (int i = 0; i < _m_lAccountList.Count; i++)
            {
                commonAccount = _m_lAccountList[i];
                if (commonAccount == null)
                {
                    continue;
                }

                if (commonAccount.userName.Equals(_username))
                {
                    _m_lAccountList.RemoveAt(i);
                    return true;
                }
            }

            return false;
        }

        protected void _saveData()
        {
            var _userBuilder = new StringBuilder();
            var _passwordBuilder = new StringBuilder();

            WCGAccountInfo commonAccount = null;
            // Null entries are skipped in both builders together, so the user and password lines
            // stay aligned. AppendLine ends every entry with a newline.
            for (int i = 0; i < _m_lAccountList.Count; i++)
            {
                commonAccount = _m_lAccountList[i];
                if (commonAccount == null)
                {
                    continue;
                }
                _userBuilder.AppendLine(commonAccount.userName);
                _passwordBuilder.AppendLine(commonAccount.password);
            }

            RecordAccount = _userBuilder.ToString();
            RecordPsw = _passwordBuilder.ToString();
        }
    }
}
