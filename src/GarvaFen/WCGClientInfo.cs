/*
 * Serializable data holders: WCGPlatLoginInfo groups the settings needed at login, such as server
 * address and port, resource URLs and a list of login URLs, and WCGClientInfo holds a four-part
 * client version number.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// 游戏登录时需要的信息
    /// </summary>
    [Serializable]
    public class WCGPlatLoginInfo
    {
        public BRIDAVEXPlatType platType;
        public string connectIp;
        public int port;
        public string platResURL;
        public string gameResURL;
        public List<string> phpUrlForLoginList;
        public string phpADDefaultURL;
        public int platAddBuildVersion;
    }

    /// <summary>
    /// 游戏版本信息
    /// </summary>
    [Serializable]
    public class WCGClientInfo
    {
        public int majorVersion;
        public int minorVersion;
        public int revisionVersion;
        public int buildVersion;
    }
}
