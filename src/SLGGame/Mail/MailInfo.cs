/*
 * Holds one mail's data, built from a GC2GS_MailInfo. Refresh copies the ids, types, flags, times
 * and attachments. It then fills the display texts from the battle report table, and lets a
 * server-given title, subtitle and content override them. _language turns a text that is a
 * language key into its localized form and fills in the server params. GetUnReadNum counts over
 * subMailList when the mail stands for a merged row.
 */
using System;
using System.Collections.Generic;
using GC2GS;
using SLGGame.RefData;
using UnityEngine;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 一封邮件：系统邮件、战报、私信（含联盟群发）。由服务器的 GC2GS_MailInfo 建成，
    /// 已读、已领、收藏随 100_042 的通知改变。侦查与复仇报告（mailMultiType）在列表中合成一行，
    /// 这一行的 subMailList 为同类的全部邮件。
    /// </summary>
    [Hotfix]
    public class MailInfo
    {
        /// <summary>
        /// The id sent with every mail request, and the key the detail window looks up in
        /// MailMgr.mailInfoDic.
        /// </summary>
        public long sId;
        /// <summary>合并显示时所属的根邮件，-1 为自己一行</summary>
        public long rootMail = -1;
        public MailMainType mailMainType;
        public MailMultiType mailMultiType;
        /// <summary>特殊类型（联盟群发），不是时为 null</summary>
        public MailSpecType? mailSpecType;
        public SysMailSubType sysMailSubType;
        public long senderId;
        public long receiverId;
        /// <summary>对方（发件人、侦查者、敌方）的信息</summary>
        public MailPlayerBaseInfo playerInfo;
        /// <summary>战报中敌方玩家的信息（monsterID 为 -1 时）</summary>
        public MailPlayerBaseInfo enemyPlayerBaseInfo;
        public string title = string.Empty;
        public string subTitle = string.Empty;
        public string typeTitle = string.Empty;
        public string content = string.Empty;
        public DateTime sTime;
        public DateTime eTime;
        public bool isRead;
        public bool isGain;
        public bool isCollect;
        public List<ItemInfo> itemList = new List<ItemInfo>();
        public List<ItemInfo> resList = new List<ItemInfo>();
        /// <summary>战报的配置（reportId 为 0 时无效）</summary>
        public BattleReport battleReport;
        public int reportId;
        public Vector2 coordinate;
        public EnumMapObjectElement siteType;
        public int siteLv;
        /// <summary>战斗的野怪，-1 为玩家</summary>
        public int monsterID = -1;
        /// <summary>侦查者与自己同盟时为 1</summary>
        public int allyId;
        /// <summary>服务器上有战斗记录，可以回放</summary>
        public bool hasRecord;
        /// <summary>邮件内容的原始协议</summary>
        public object mailContent;
        /// <summary>战报附加的双方队伍（取得战斗记录后才有）</summary>
        public SLGBattle.MailDataRecord mailDataRecord;
        /// <summary>
        /// Filled outside this class. GetUnReadNum counts over it only for a multi-type row that
        /// has at least one entry.
        /// </summary>
        public List<MailInfo> subMailList = new List<MailInfo>();

        public MailInfo()
        {
        }

        public MailInfo(GC2GS_MailInfo _info)
        {
            Refresh(_info);
        }

        /// <summary>
        /// True whenever either list has entries, whether or not the attachments were already
        /// gained.
        /// </summary>
        public bool hasReward
        {
            get { return itemList.Count > 0 || resList.Count > 0; }
        }

        /// <summary>
        /// Refresh can be called again on the same object. The lists are cleared before refilling,
        /// but battleReport and the texts keep their earlier values when the new data does not
        /// supply them.
        /// </summary>
        public void Refresh(GC2GS_MailInfo _info)
        {
            mailContent = _info;
            sId = _info.getSid();
            // A root id of 0 is stored as -1, the value for a mail that is its own row.
            rootMail = _info.getRootMail() == 0 ? -1 : _info.getRootMail();
            mailMainType = (MailMainType)_info.getMainType();
            mailMultiType = (MailMultiType)_info.getMultiType();
            // A negative spec type becomes null, so a check against GuildGroup is simply false for
            // ordinary mail.
            mailSpecType = _info.getSpecType() < 0 ? (MailSpecType?)null : (MailSpecType)_info.getSpecType();
            sysMailSubType = (SysMailSubType)_info.getSysSubType();
            senderId = _info.getSenderId();
            receiverId = _info.getReceiverId();
            // playerInfo is never null after Refresh; a missing player becomes an empty info
            // object.
            playerInfo = null == _info.getPlayer() ? new MailPlayerBaseInfo(0, string.Empty, string.Empty) : new MailPlayerBaseInfo(_info.getPlayer());
            // For a war report against a player, enemyPlayerBaseInfo is the same object as
            // playerInfo.
            enemyPlayerBaseInfo = _info.getMonsterId() == -1 && mailMainType == MailMainType.WarReport ? playerInfo : null;
            sTime = TimeUtil.GetDataTime(_info.getSendTime());
            // A non-positive expire time means the mail never expires, stored as
            // DateTime.MaxValue.
            eTime = _info.getExpireTime() <= 0 ? DateTime.MaxValue : TimeUtil.GetDataTime(_info.getExpireTime());
            isRead = _info.getIsRead();
            isGain = _info.getIsGain();
            isCollect = _info.getIsCollect();
            itemList.Clear();
            for (int i = 0; i < _info.getItems().Count; i++)
                itemList.Add(new ItemInfo(_info.getItems()[i].getItemId(), _info.getItems()[i].getQuanity()));
            resList.Clear();
            for (int i = 0; i < _info.getResources().Count; i++)
                resList.Add(new ItemInfo(_info.getResources()[i].getItemId(), _info.getResources()[i].getQuanity()));
            coordinate = new Vector2(_info.getPosX(), _info.getPosY());
            siteType = (EnumMapObjectElement)_info.getSiteType();
            siteLv = _info.getSiteLv();
            monsterID = _info.getMonsterId();
            allyId = _info.getAllyId();
            hasRecord = _info.getHasRecord();

            reportId = _info.getReportId();
            string[] _t_params = _info.getParams().ToArray();
            // Report texts are filled only when reportId is found in BattleReportTable.
            if (reportId != 0 && BattleReportTable.ContainsKey(reportId))
            {
                battleReport = BattleReportTable.BattleReportsByKey(reportId);
                typeTitle = _language(battleReport.TypeTitle, _t_params);
                title = _language(battleReport.MainTitle, _t_params);
                subTitle = _language(battleReport.SubTitle, _t_params);
                content = _language(battleReport.MailContent, _t_params);
            }
            // 服务器给出的标题、内容优先（私信、系统邮件）
            if (!string.IsNullOrEmpty(_info.getTitle()))
                title = _language(_info.getTitle(), _t_params);
            if (!string.IsNullOrEmpty(_info.getSubTitle()))
                subTitle = _language(_info.getSubTitle(), _t_params);
            if (!string.IsNullOrEmpty(_info.getContent()))
                content = mailMainType == MailMainType.Letter ? _info.getContent() : _language(_info.getContent(), _t_params);
        }

        /// <summary>系统文本为多语言键时取其文本并填入参数，否则原样</summary>
        private static string _language(string _key, string[] _params)
        {
            if (string.IsNullOrEmpty(_key))
                return string.Empty;
            // 语言表里没有的键原样返回（小写）
            string _t_text = SLGLanguageSqlite.instance.GetLanguage(_key);
            // Example: for a key "Hi" that is missing from the table, the result "hi" equals the
            // lowered key, so "Hi" itself is kept.
            if (string.IsNullOrEmpty(_t_text) || _t_text == _key.ToLower())
                _t_text = _key;
            if (_params.Length > 0)
            {
                // Example: "Hello {0}" with params ["Bob"] becomes "Hello Bob". A text whose
                // braces do not fit the params stays unformatted instead of throwing.
                try { _t_text = string.Format(_t_text, _params); }
                catch (FormatException) { }
            }
            return _t_text;
        }

        /// <summary>未读数：合并的一行为其中未读的封数，单封为 1 或 0</summary>
        public int GetUnReadNum()
        {
            // Example: a merged row with 5 sub mails, 2 of them unread, returns 2. A multi-type
            // row with an empty subMailList falls back to its own read flag.
            if (mailMultiType != MailMultiType.None && mailMultiType != MailMultiType.Null && subMailList.Count > 0)
            {
                int _t_num = 0;
                for (int i = 0; i < subMailList.Count; i++)
                {
                    if (!subMailList[i].isRead)
                        _t_num++;
                }
                return _t_num;
            }
            return isRead ? 0 : 1;
        }
    }
}
