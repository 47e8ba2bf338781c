// The game protocol's mail, translation, settings and chat-ban messages: one mail as the server keeps it (GC2GS_MailInfo), the
// answers of the mail requests in GC2GS.p011_MailOp, and the mail notices in GC2GS.p100_NoticeOp; ids,
// fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// One mail. mainType is a MailMainType, multiType a MailMultiType, specType a MailSpecType
    /// (-1 none), reportId the BattleReport row of a war report (0 none), sysSubType a SysMailSubType;
    /// player is the other side (sender, scout, enemy); times are unix seconds; resources carry
    /// the resource type in itemId; posX/posY, siteType (EnumMapObjectElement) and siteLv the place;
    /// monsterId the monster fought (-1 a player); allyId 1 when the scout is of the same guild;
    /// hasRecord whether 011_008 can fetch a battle record.
    /// </summary>
    public class GC2GS_MailInfo : _AALProtocolStructure
    {
        /// <summary>
        /// Like the other nested structures, this one passes no orders to the base and travels
        /// behind a marker byte inside the answers and notices below; its layout is fixed by
        /// _fields at the end.
        /// </summary>
        private long _m_sid;
        public long getSid() { return _m_sid; }
        public void setSid(long _value) { _m_sid = _value; }
        private long _m_rootMail;
        public long getRootMail() { return _m_rootMail; }
        public void setRootMail(long _value) { _m_rootMail = _value; }
        private int _m_mainType;
        public int getMainType() { return _m_mainType; }
        public void setMainType(int _value) { _m_mainType = _value; }
        private int _m_multiType;
        public int getMultiType() { return _m_multiType; }
        public void setMultiType(int _value) { _m_multiType = _value; }
        private int _m_specType;
        public int getSpecType() { return _m_specType; }
        public void setSpecType(int _value) { _m_specType = _value; }
        private int _m_reportId;
        public int getReportId() { return _m_reportId; }
        public void setReportId(int _value) { _m_reportId = _value; }
        private int _m_sysSubType;
        public int getSysSubType() { return _m_sysSubType; }
        public void setSysSubType(int _value) { _m_sysSubType = _value; }
        /// <summary>
        /// senderId and receiverId are 8-byte longs, twice the width of the type fields before
        /// them.
        /// </summary>
        private long _m_senderId;
        public long getSenderId() { return _m_senderId; }
        public void setSenderId(long _value) { _m_senderId = _value; }
        private long _m_receiverId;
        public long getReceiverId() { return _m_receiverId; }
        public void setReceiverId(long _value) { _m_receiverId = _value; }
        /// <summary>
        /// player is nested: null writes a single 0 byte and a 0 marker reads back as null, so
        /// getPlayer can return null after a read.
        /// </summary>
        private global::GC2GS.GC2GS_RevengeMail_Title _m_player;
        public global::GC2GS.GC2GS_RevengeMail_Title getPlayer() { return _m_player; }
        public void setPlayer(global::GC2GS.GC2GS_RevengeMail_Title _value) { _m_player = _value; }
        /// <summary>
        /// Each string is a 4-byte length plus UTF-8 bytes; null and empty stay distinct, so a read
        /// can give either.
        /// </summary>
        private string _m_title;
        public string getTitle() { return _m_title; }
        public void setTitle(string _value) { _m_title = _value; }
        private string _m_subTitle;
        public string getSubTitle() { return _m_subTitle; }
        public void setSubTitle(string _value) { _m_subTitle = _value; }
        private string _m_content;
        public string getContent() { return _m_content; }
        public void setContent(string _value) { _m_content = _value; }
        /// <summary>
        /// List fields start as empty lists, which write a count of 0; after setParams(null) the
        /// count is -1 and a read gives back null instead of an empty list.
        /// </summary>
        private List<string> _m_params = new List<string>();
        public List<string> getParams() { return _m_params; }
        public void setParams(List<string> _value) { _m_params = _value; }
        private long _m_sendTime;
        public long getSendTime() { return _m_sendTime; }
        public void setSendTime(long _value) { _m_sendTime = _value; }
        private long _m_expireTime;
        public long getExpireTime() { return _m_expireTime; }
        public void setExpireTime(long _value) { _m_expireTime = _value; }
        /// <summary>
        /// The three flags are one byte each, 1 for true; any nonzero byte reads as true.
        /// </summary>
        private bool _m_isRead;
        public bool getIsRead() { return _m_isRead; }
        public void setIsRead(bool _value) { _m_isRead = _value; }
        private bool _m_isGain;
        public bool getIsGain() { return _m_isGain; }
        public void setIsGain(bool _value) { _m_isGain = _value; }
        private bool _m_isCollect;
        public bool getIsCollect() { return _m_isCollect; }
        public void setIsCollect(bool _value) { _m_isCollect = _value; }
        /// <summary>
        /// Item lists write a 4-byte count, then for each entry a marker byte and its fields; a
        /// null entry costs just the 0 marker and comes back as null.
        /// </summary>
        private List<global::GC2GS.GC2GS_ItemInfo> _m_items = new List<global::GC2GS.GC2GS_ItemInfo>();
        public List<global::GC2GS.GC2GS_ItemInfo> getItems() { return _m_items; }
        public void setItems(List<global::GC2GS.GC2GS_ItemInfo> _value) { _m_items = _value; }
        /// <summary>
        /// Resources use the same element type and encoding as items and follow them directly.
        /// </summary>
        private List<global::GC2GS.GC2GS_ItemInfo> _m_resources = new List<global::GC2GS.GC2GS_ItemInfo>();
        public List<global::GC2GS.GC2GS_ItemInfo> getResources() { return _m_resources; }
        public void setResources(List<global::GC2GS.GC2GS_ItemInfo> _value) { _m_resources = _value; }
        /// <summary>
        /// These six ints are big-endian, so a monsterId of -1 goes out as FF FF FF FF.
        /// </summary>
        private int _m_posX;
        public int getPosX() { return _m_posX; }
        public void setPosX(int _value) { _m_posX = _value; }
        private int _m_posY;
        public int getPosY() { return _m_posY; }
        public void setPosY(int _value) { _m_posY = _value; }
        private int _m_siteType;
        public int getSiteType() { return _m_siteType; }
        public void setSiteType(int _value) { _m_siteType = _value; }
        private int _m_siteLv;
        public int getSiteLv() { return _m_siteLv; }
        public void setSiteLv(int _value) { _m_siteLv = _value; }
        private int _m_monsterId;
        public int getMonsterId() { return _m_monsterId; }
        public void setMonsterId(int _value) { _m_monsterId = _value; }
        private int _m_allyId;
        public int getAllyId() { return _m_allyId; }
        public void setAllyId(int _value) { _m_allyId = _value; }
        private bool _m_hasRecord;
        public bool getHasRecord() { return _m_hasRecord; }
        public void setHasRecord(bool _value) { _m_hasRecord = _value; }
        /// <summary>
        /// This is the wire layout in order. sid and rootMail take 8 bytes each, the five ints from
        /// mainType to sysSubType 20 more, and senderId and receiverId 16, so the player marker
        /// comes after 52 bytes. Reordering changes the layout for both sides.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_sid); _buf.field(ref _m_rootMail); _buf.field(ref _m_mainType); _buf.field(ref _m_multiType); _buf.field(ref _m_specType); _buf.field(ref _m_reportId); _buf.field(ref _m_sysSubType); _buf.field(ref _m_senderId); _buf.field(ref _m_receiverId); _buf.field(ref _m_player); _buf.field(ref _m_title); _buf.field(ref _m_subTitle); _buf.field(ref _m_content); _buf.field(ref _m_params); _buf.field(ref _m_sendTime); _buf.field(ref _m_expireTime); _buf.field(ref _m_isRead); _buf.field(ref _m_isGain); _buf.field(ref _m_isCollect); _buf.field(ref _m_items); _buf.field(ref _m_resources); _buf.field(ref _m_posX); _buf.field(ref _m_posY); _buf.field(ref _m_siteType); _buf.field(ref _m_siteLv); _buf.field(ref _m_monsterId); _buf.field(ref _m_allyId); _buf.field(ref _m_hasRecord); }
    }

    /// <summary>One server setting: its type and value.</summary>
    public class GC2GS_SettingInfo : _AALProtocolStructure
    {
        /// <summary>
        /// Two 4-byte ints, so each setting costs 9 bytes inside a list, including its marker.
        /// </summary>
        private int _m_type;
        public int getType() { return _m_type; }
        public void setType(int _value) { _m_type = _value; }
        private int _m_value;
        public int getValue() { return _m_value; }
        public void setValue(int _value) { _m_value = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_type); _buf.field(ref _m_value); }
    }
}

namespace GC2GS.p011_MailOp
{
    /// <summary>Answer of 011_002: 0 sent, 1 no such player, 2 empty content, 3 no guild for a guild mail.</summary>
    public class GC2GS_011_002_SendMailRes : _AALProtocolStructure
    {
        /// <summary>
        /// Orders 11 and 2 go to the base, so pack starts with 0B 02; a result code of 1 packs to
        /// 0B 02 00 00 00 01.
        /// </summary>
        public GC2GS_011_002_SendMailRes() : base(11, 2) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }

    /// <summary>Answer of 011_008: the battle record of a war report mail (resultCode 0) and its team data.</summary>
    public class GC2GS_011_008_MailContentRes : _AALProtocolStructure
    {
        public GC2GS_011_008_MailContentRes() : base(11, 8) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private long _m_mailId;
        public long getMailId() { return _m_mailId; }
        public void setMailId(long _value) { _m_mailId = _value; }
        /// <summary>
        /// record and mailData are nested structures from US2FS and may each be null, which costs
        /// one 0 byte; after such a read the getter returns null.
        /// </summary>
        private global::US2FS.US2FS_BattleRecord _m_record;
        public global::US2FS.US2FS_BattleRecord getRecord() { return _m_record; }
        public void setRecord(global::US2FS.US2FS_BattleRecord _value) { _m_record = _value; }
        private global::US2FS.US2FS_MailDataRecord _m_mailData;
        public global::US2FS.US2FS_MailDataRecord getMailData() { return _m_mailData; }
        public void setMailData(global::US2FS.US2FS_MailDataRecord _value) { _m_mailData = _value; }
        /// <summary>
        /// Read in this order: result code, the 8-byte mail id, then the two markers with their
        /// fields.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_mailId); _buf.field(ref _m_record); _buf.field(ref _m_mailData); }
    }

    /// <summary>Answer of 011_013: a war report another player shared in the chat (resultCode 0 found).</summary>
    public class GC2GS_011_013_GetShareWarReportRes : _AALProtocolStructure
    {
        public GC2GS_011_013_GetShareWarReportRes() : base(11, 13) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        /// <summary>
        /// The mail is written through its marker byte, so an answer without a mail packs to 2
        /// order bytes, 4 result bytes and one 0 byte.
        /// </summary>
        private global::GC2GS.GC2GS_MailInfo _m_mail;
        public global::GC2GS.GC2GS_MailInfo getMail() { return _m_mail; }
        public void setMail(global::GC2GS.GC2GS_MailInfo _value) { _m_mail = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_mail); }
    }
}

namespace GC2GS.p018_ChatOp
{
    /// <summary>Answer of 018_007: the text sent and its translation (empty when the server has none).</summary>
    public class GC2GS_018_007_TextTranslationRes : _AALProtocolStructure
    {
        /// <summary>
        /// Orders 18 and 7 give pack a leading 12 07 in hex.
        /// </summary>
        public GC2GS_018_007_TextTranslationRes() : base(18, 7) { }
        /// <summary>
        /// text and translateText are each a 4-byte length and UTF-8 bytes; an empty translation
        /// has length 0, a null one -1.
        /// </summary>
        private string _m_text;
        public string getText() { return _m_text; }
        public void setText(string _value) { _m_text = _value; }
        private string _m_translateText;
        public string getTranslateText() { return _m_translateText; }
        public void setTranslateText(string _value) { _m_translateText = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_text); _buf.field(ref _m_translateText); }
    }
}

namespace GC2GS.p100_NoticeOp
{
    /// <summary>New mails; with all set, the whole mailbox (sent at login and on 011_006).</summary>
    public class GC2GS_100_017_MailNotice : _AALProtocolStructure
    {
        /// <summary>
        /// Orders 100 and 17, so pack starts with 64 11 in hex.
        /// </summary>
        public GC2GS_100_017_MailNotice() : base(100, 17) { }
        /// <summary>
        /// all is a single byte ahead of the list; any nonzero byte reads as true.
        /// </summary>
        private bool _m_all;
        public bool getAll() { return _m_all; }
        public void setAll(bool _value) { _m_all = _value; }
        private List<global::GC2GS.GC2GS_MailInfo> _m_mails = new List<global::GC2GS.GC2GS_MailInfo>();
        public List<global::GC2GS.GC2GS_MailInfo> getMails() { return _m_mails; }
        public void setMails(List<global::GC2GS.GC2GS_MailInfo> _value) { _m_mails = _value; }
        /// <summary>
        /// Each mail in the list carries its own marker byte after the 4-byte count, so a notice
        /// with all set and no mails packs to 64 11 01 00 00 00 00.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_all); _buf.field(ref _m_mails); }
    }

    /// <summary>
    /// A change of mails: op 1 read, 2 rewards gained, 3 collected, 4 collection cancelled, 5 deleted.
    /// </summary>
    public class GC2GS_100_042_MailUpdateNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_042_MailUpdateNoticeRes() : base(100, 42) { }
        /// <summary>
        /// op is a plain 4-byte int written before the id list, so a reader learns the kind of
        /// change before the ids.
        /// </summary>
        private int _m_op;
        public int getOp() { return _m_op; }
        public void setOp(int _value) { _m_op = _value; }
        /// <summary>
        /// Mail ids are 8 bytes each after a 4-byte count: op 5 with two ids packs to 2 + 4 + 4 +
        /// 16 = 26 bytes.
        /// </summary>
        private List<long> _m_mailIds = new List<long>();
        public List<long> getMailIds() { return _m_mailIds; }
        public void setMailIds(List<long> _value) { _m_mailIds = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_op); _buf.field(ref _m_mailIds); }
    }

    /// <summary>The player's server settings and open push types (sent at login).</summary>
    public class GC2GS_100_048_PlayerSettingsNoticeRes : _AALProtocolStructure
    {
        /// <summary>
        /// Orders 100 and 48, a leading 64 30 in hex.
        /// </summary>
        public GC2GS_100_048_PlayerSettingsNoticeRes() : base(100, 48) { }
        /// <summary>
        /// Settings go first, then the push types; each push type is a plain 4-byte int with no
        /// marker, unlike the settings.
        /// </summary>
        private List<global::GC2GS.GC2GS_SettingInfo> _m_settings = new List<global::GC2GS.GC2GS_SettingInfo>();
        public List<global::GC2GS.GC2GS_SettingInfo> getSettings() { return _m_settings; }
        public void setSettings(List<global::GC2GS.GC2GS_SettingInfo> _value) { _m_settings = _value; }
        /// <summary>
        /// openPushTypes starts empty, so an unset list still writes a 4-byte zero count.
        /// </summary>
        private List<int> _m_openPushTypes = new List<int>();
        public List<int> getOpenPushTypes() { return _m_openPushTypes; }
        public void setOpenPushTypes(List<int> _value) { _m_openPushTypes = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_settings); _buf.field(ref _m_openPushTypes); }
    }

    /// <summary>Chat ban: endTime unix seconds, 0 when lifted.</summary>
    public class GC2GS_100_051_BannedChatNoticeRes : _AALProtocolStructure
    {
        /// <summary>
        /// Orders 100 and 51; the package is 2 order bytes plus the 8-byte endTime, 10 bytes in
        /// all, and 0 goes out as eight zero bytes.
        /// </summary>
        public GC2GS_100_051_BannedChatNoticeRes() : base(100, 51) { }
        private long _m_endTime;
        public long getEndTime() { return _m_endTime; }
        public void setEndTime(long _value) { _m_endTime = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_endTime); }
    }
}
