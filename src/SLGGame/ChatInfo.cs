/*
 * Builds one displayable chat entry, either from a server marquee notice or from a player chat
 * message, and renders its text on demand. Both constructors fill the sender fields and args, then
 * run ExplainContent to swap table IDs in args for localized names. The chat constructor first
 * runs GetSplitContent to localize embedded segments and decode shared battle reports. Coordinates
 * found in the text or taken from city tables set hasCoordinate, targetCoordinate and clickType,
 * and clickType decides how the entry reacts to a tap. GetContent and GetTranslateContent later
 * format content with args and put the report title in front when clickType is Report.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using EnumBattleReport = SLGGame.RefData.EnumBattleReport;
using GrandMapCityTable = SLGGame.RefData.GrandMapCityTable;
using GuildSimpleInfo = SLGGame.ChatMgr.GuildSimpleInfo;
using GrandMapMonster = SLGGame.RefData.GrandMapMonster;
using GrandMapMonsterTable = SLGGame.RefData.GrandMapMonsterTable;
using GrandMapCity = SLGGame.RefData.GrandMapCity;
using Actor = SLGGame.RefData.Actor;
using ActorTable = SLGGame.RefData.ActorTable;
using Item = SLGGame.RefData.Item;
using ItemTable = SLGGame.RefData.ItemTable;
using GrandMapHegemonyAreaTable = SLGGame.RefData.GrandMapHegemonyAreaTable;
using GrandMapHegemonyArea = SLGGame.RefData.GrandMapHegemonyArea;
using GeneralTable = SLGGame.RefData.GeneralTable;

namespace SLGGame
{


    /// <summary>
    /// 聊天内容
    /// </summary>
    public class ChatInfo
    {
        //是否为系统消息
        public bool isSystem;

        //系统语言内容
        public bool isLanguage;

        /// <summary>
        /// Copied from the sender's server in the chat constructor; the marquee constructor leaves
        /// it at zero.
        /// </summary>
        public int serverId;

        //发送者ID
        public long senderId;

        //发送者名字
        public string senderName;

        //发送时间
        public DateTime sendTime;

        //发送者的信息
        public ChatPlayerBaseInfo playerInfo;

        //发生者头像
        public int senderIcon;

        //发送者等级
        public int senderLevel;

        //发生者所属公会ID
        public long senderGuildId;

        /// <summary>
        /// Guild code and name as carried by the message; GetName does not read them and looks the
        /// guild up through ChatMgr instead.
        /// </summary>
        public string senderGuildCode;
        public string senderGuildName;

        //发送者的Vip等级
        public int senderVipLevel;

        /// <summary>
        /// Set by ExplainContent or GetTargetCoordinate once a city or a typed coordinate is found;
        /// targetCoordinate then holds the position as (x, y).
        /// </summary>
        public bool hasCoordinate = false;

        public Vector2 targetCoordinate;

        /// <summary>
        /// Sender's map position from the player info, independent of targetCoordinate.
        /// </summary>
        public int posX;

        public int posY;

        //是否为表情
        public bool isEmoji;
        /// <summary>
        /// Resolved from GeneralTable when the message carries an expression ID other than -1;
        /// content is cleared in that case.
        /// </summary>
        public int emojiMainId;
        public int emojiSubId;

        /// <summary>
        /// Heading shown above a shared battle report; only GetSplitContent sets it, together with
        /// clickType Report.
        /// </summary>
        public string titleContent;

        /// <summary>
        /// Either a language key (when isLanguage is true) or literal text, which may already have
        /// color tags around a coordinate.
        /// </summary>
        public string content;

        /// <summary>
        /// Format arguments for the language key in content. ExplainContent rewrites entries in
        /// place and may append a city's X and Y, so the count can grow by two during construction.
        /// </summary>
        public List<string> args = new List<string>();

        //聊天频道
        public ChatChannel chatChannel;

        public ChatType chatType;

        /// <summary>
        /// Tap behaviour. The constructors assign it in a fixed order so that later steps can check
        /// whether an earlier step already gave the entry a click target.
        /// </summary>
        public ChatClickType clickType = ChatClickType.None;

        /// <summary>
        /// Filled from fields 1 to 3 of a shared battle report string; ordinary messages leave them
        /// at their defaults.
        /// </summary>
        public EnumBattleReport battleReport;
        public long userRepID;
        public long mailRepID;

        //是否已经翻译过
        public bool hasTranslated;
        //翻译内容
        public string translateContent;

        /// <summary>
        /// 跑马灯消息
        /// </summary>
        /// <param name="_info"></param>
        public ChatInfo(GC2GS.GC2GS_MarqueeInfo _info)
        {
            // Marquee notices are system entries on the System channel, stamped with the client's
            // current time rather than a server time.
            HorseRaceLampType type = (HorseRaceLampType)_info.getType();
            this.senderId = 0;
            this.isSystem = true;
            this.chatChannel = ChatChannel.System;
            this.hasCoordinate = false;
            this.clickType = ChatClickType.None;
            this.sendTime = TimeUtil.GetCurrentTimeByClient();
            this.isEmoji = false;
            // isLanguage starts true because every listed marquee type except Announcement maps to
            // a language key; Announcement switches it off and shows the server text as is.
            this.isLanguage = true;

            // 语言参数
            args = _info.getArgs();
            // A null argument list is replaced, so ExplainContent and the ToArray call below
            // always work on a list.
            if(args == null)
            {
                args = new List<string>();
            }

            // Local flag, separate from the field of the same name. It marks marquee types whose
            // text must be scanned for a coordinate after localization.
            bool hasCoordinate = false;
            // Maps each marquee type to a language key; for example, DrawCard selects
            // DrawCardSystemNotification, which ExplainContent then recognizes. A type without a
            // case leaves content unset.
            switch (type){
                case HorseRaceLampType.Announcement:
                    this.content = _info.getContent();
                    this.isLanguage = false;
                    break;
                case HorseRaceLampType.DrawCard:
                    this.content = "DrawCardSystemNotification";
                    break;
                case HorseRaceLampType.AttactCity:
                    this.content = "GuildAtkCityOk";
                    break;
                case HorseRaceLampType.ActorStarUp:
                    this.content = "HeroRisingStarSystemNotification";
                    break;
                case HorseRaceLampType.KingAnnouncement_1:
                    this.content = "KingAnnouncement_1";
                    break;
                case HorseRaceLampType.KingAnnouncement_2:
                    this.content = "KingAnnouncement_2";
                    break;
                case HorseRaceLampType.KingAnnouncement_3:
                    this.content = "KingAnnouncement_3";
                    break;
                case HorseRaceLampType.WorldCityAttack:
                    this.content = "GuildAtkCityStart";
                    break;
                case HorseRaceLampType.MonsterMiss:
                    this.content = "MonsterMiss";
                    break;
                case HorseRaceLampType.MonsterMissing:
                    this.content = "MonsterMiss_0";
                    break;
                // Arena notices get a DreamCompetition click target, which also stops the
                // coordinate scan below from running.
                case HorseRaceLampType.CityArenaOpen:
                    this.content = "DreamCompetition2";
                    this.clickType = ChatClickType.DreamCompetition;
                    break;
                case HorseRaceLampType.CityFightStart:
                    this.content = "DreamCompetition3";
                    this.clickType = ChatClickType.DreamCompetition;
                    break;
                case HorseRaceLampType.GuildPlayerOnAtk:
                    this.content = "GuildPlayerOnAtk";
                    hasCoordinate = true;
                    break;
                case HorseRaceLampType.GuildCityOnAtk:
                    this.content = "GuildCityOnAtk";
                    break;
            }
            // Runs after content is chosen because it switches on the key. It may set a Coordinate
            // click type from a city table, which also skips the scan below.
            this.ExplainContent();

            // The key is localized with args first, since the coordinate digits only appear in the
            // finished text. Only the side effects on hasCoordinate, targetCoordinate and
            // clickType are kept; the returned string is discarded.
            if(this.clickType == ChatClickType.None && hasCoordinate)
            {
                string temp = SLGLanguageSqlite.instance.getLanguage(this.content, args.ToArray());
                this.GetTargetCoordinate(temp);
            }
        }

        public ChatInfo(GC2GS.GC2GS_ChatInfo _chatInfo)
        {
            // The sender block is read into playerInfo and is also copied into the flat sender
            // fields.
            this.playerInfo = new ChatPlayerBaseInfo(_chatInfo.getUserInfo());
            GC2GS.GC2GS_PlayerSimpleInfo info = _chatInfo.getUserInfo();
            this.senderId = info.getPlayerUid();
            this.senderName = info.getPlayerName();
            this.senderIcon = info.getIcon();
            this.serverId = info.getServer();
            this.senderVipLevel = info.getVipLevel();
            this.posX = info.getPosX();
            this.posY = info.getPosY();
            this.senderGuildId = info.getGuildId();
            this.senderGuildCode = info.getGuildCode();
            this.senderGuildName = info.getGuildName();

            // The message time comes from the sender info and is converted to local time.
            this.sendTime = TimeUtil.GetLocalTime(info.getTime());

            // A sender ID of zero marks a system message, and its content is then treated as a
            // language key.
            this.isSystem = this.senderId == 0;
            isLanguage = isSystem;
            //语言参数
            this.args = _chatInfo.getArgs();
            if(args == null)
            {
                args = new List<string>();
            }

            this.hasCoordinate = false;
            // clickType is reset before GetSplitContent, which may set it to Report; resetting it
            // afterwards would erase the report marker.
            this.clickType = ChatClickType.None;
            this.content = this.GetSplitContent(_chatInfo.getContent());
            this.ExplainContent();
            // The channel is assigned after ExplainContent, which does not read it; recruitment
            // and system messages are redirected below.
            this.chatChannel = (ChatChannel)_chatInfo.getChatType();

            //工会招募信息
            if(chatChannel == ChatChannel.GuildRecruit)
            {
                chatChannel = ChatChannel.World;
                clickType = ChatClickType.GuildRecruit;
            }

            // System messages go to the System channel whatever channel the server sent.
            if (this.isSystem)
            {
                this.chatChannel = ChatChannel.System;
            }

            this.targetCoordinate = Vector2.zero;
            // Only entries without another click target are scanned, so reports and recruit posts
            // keep their own tap action. The returned text replaces content, with the coordinate
            // wrapped in color tags.
            if(clickType == ChatClickType.None)
            {
                //处理坐标信息
                this.content = this.GetTargetCoordinate(this.content);
            }

            int expressionId = _chatInfo.getExpressionId();
            // -1 means no expression. An emoji message shows only the icon, so content is cleared.
            this.isEmoji = expressionId != -1;
            if(isEmoji)
            {
                this.emojiMainId = GeneralTable.Instance.EmojiIcon(expressionId).Value.MainId;
                this.emojiSubId = GeneralTable.Instance.EmojiIcon(expressionId).Value.SubId;
                this.content = string.Empty;
            }
            // Turns a null content into an empty string before display.
            if(string.IsNullOrEmpty(content))
            {
                content = string.Empty;
            }
        }

        /// <summary>
        /// Localizes and decodes a raw chat string. It splits on DmConstant.StrSeparator, used as a
        /// case-insensitive regular expression, localizes the second piece and rejoins all pieces
        /// without separators. With separator S, "a S Key S b" becomes "a" + the text for Key +
        /// "b". If the raw string also contains DmConstant.StrReportSign, it is parsed as a shared
        /// battle report, which can replace the result with the report's detail field.
        /// </summary>
        private string GetSplitContent(string _content)
        {
            if(string.IsNullOrEmpty(_content))
            {
                return _content;
            }
            string c = string.Empty;
            if (!string.IsNullOrEmpty(_content))
            {
                string[] arr = System.Text.RegularExpressions.Regex.Split(_content, DmConstant.StrSeparator, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                if(arr.Length > 1)
                {
                    arr[1] = SLGLanguageSqlite.instance.GetLanguage(arr[1]);
                }
                foreach (var i in arr)
                {
                    c = c + i;
                }
            }
            // The report check looks at the original string, not at the joined result.
            if(_content.Contains(DmConstant.StrReportSign))
            {
                _content = _content.Replace(DmConstant.StrReportSign, string.Empty);
                // After the marker is removed, the fields are comma-separated in the order listed
                // below.
                string[] arr = System.Text.RegularExpressions.Regex.Split(_content, ",", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                try
                {
                    //0 1 2 3 4 5 6 7 8 
                    //战报前缀,battleReport,rep1=0,rep2=0,attackType=0,iswin=0,success=成功,target=目标,numberOrCoor=数量或者坐标

                    //0 战报前缀
                    int i = 0;
                    // Field 0 must be 1 for the report to be decoded; any other value is logged.
                    // With fewer than nine fields nothing is logged, and the joined text from
                    // above is returned.
                    int result = int.Parse(arr[i++]);
                    if(result == 1)
                    {
                        if(arr.Length >= 9)
                        {
                            //1
                            this.battleReport = (EnumBattleReport)Enum.Parse(typeof(EnumBattleReport), arr[i++]);
                            //2
                            this.userRepID = long.Parse(arr[i++]);
                            //3
                            this.mailRepID = long.Parse(arr[i++]);
                            //4
                            ReportAttackType attackType = (ReportAttackType)int.Parse(arr[i++]); //战斗类型
                            //5
                            bool isWin = int.Parse(arr[i++]) == 1;
                            //6
                            string success = arr[i++]; //成功还是失败
                            //7
                            string talentName = arr[i++]; //征服对象
                            //8
                            c = arr[i++]; //差异内容
                            // For hunts, field 7 is a monster table key. It is replaced by the
                            // localized Level text with the monster's level, a space, and the
                            // monster's localized name.
                            if(attackType == ReportAttackType.Hunt)
                            {
                                int huntLevelID = int.Parse(talentName);
                                GrandMapMonster huntLevelInfo = GrandMapMonsterTable.GrandMapMonstersByKey(huntLevelID);
                                talentName = SLGLanguageSqlite.instance.getLanguage("Level", huntLevelInfo.Level)
                                    + " "
                                    + SLGLanguageSqlite.instance.GetLanguage(huntLevelInfo.NameKey);
                            }

                            // Attack, Defend and Hunt each pick their own title key; any other
                            // attack type keeps the Attack key.
                            string strReport = "WarReportShare1";
                            switch (attackType)
                            {
                                case ReportAttackType.Attack: strReport = "WarReportShare1"; break;
                                case ReportAttackType.Defend: strReport = "WarReportShare3"; break;
                                case ReportAttackType.Hunt: strReport = "WarReportShare2"; break;
                            }
                            // The title joins the attack-type text and a win or loss line,
                            // formatted with the result word and the target name.
                            string repFlag = isWin ? "WarReportShare4" : "WarReportShare5";
                            this.titleContent = SLGLanguageSqlite.instance.GetLanguage(strReport) +
                                " " + SLGLanguageSqlite.instance.getLanguage(repFlag, success, talentName);
                            // Report is set last, so a failure in any earlier parse leaves
                            // clickType unchanged and no title. If the failure comes after field 8
                            // was read, c already holds that field.
                            this.clickType = ChatClickType.Report;
                        }
                    }
                    else
                    {
                        Debug.LogError("服务端下发聊天分享战报数据异常： " + _content);
                    }
                }
                catch (Exception e)
                {
                    // Parse errors are only logged, so a malformed share does not stop the message
                    // from being built.
                    Debug.LogError("解析战报错误： _content : " + _content + "  \n Error : " + e.StackTrace);
                }
            }
            return c;
        }

        /// <summary>
        /// Replaces table IDs in args with localized names for system messages, chosen by the key
        /// in content. It does nothing when args is empty or the entry is not a system message.
        /// Each case knows which argument holds the ID: the last one, or index 1, 2 or 0.
        /// </summary>
        private void ExplainContent()
        {
            if(args.Count == 0)
            {
                return;
            }
            if(this.isSystem)
            {
                try
                {
                    int cityId;
                    int itemId;
                    GrandMapCity cityInfo;
                    switch (content)
                    {
                        // Example: with args [a, "1005"], the last entry becomes city 1005's
                        // localized name, and its PosX and PosY are appended. The language text
                        // can then show the position, and a tap jumps to the city.
                        case "GuildAtkCityOk":
                            {
                                // 军团驻地攻陷
                                cityId = int.Parse(args[args.Count - 1]);
                                cityInfo = GrandMapCityTable.GrandMapCitysByKey(cityId);
                                args[args.Count - 1] = SLGLanguageSqlite.instance.GetLanguage(cityInfo.Name);
                                args.Add(cityInfo.PosX.ToString());
                                args.Add(cityInfo.PosY.ToString());
                                this.hasCoordinate = true;
                                this.targetCoordinate = new Vector2(cityInfo.PosX, cityInfo.PosY);
                                this.clickType = ChatClickType.Coordinate;
                                break;
                            }
                        case "AnnouncementWorldCityBeNeutral":
                            {
                                //占据城市制空
                                cityId = int.Parse(args[1]);
                                cityInfo = GrandMapCityTable.GrandMapCitysByKey(cityId);
                                args[1] = SLGLanguageSqlite.instance.GetLanguage(cityInfo.Name);
                                break;
                            }
                        // itemId is looked up as an actor key to get the name; TransitionUtil adds
                        // quality formatting based on the same ID.
                        case "DrawCardSystemNotification":
                            {
                                //抽到卡牌
                                itemId = int.Parse(args[1]);
                                var itemInfo = ItemTable.ItemsByKey(itemId);
                                args[1] = TransitionUtil.GetQualityString(itemId, SLGLanguageSqlite.instance.GetLanguage(ActorTable.ActorsByKey(itemId).Name));
                                break;
                            }
                        case "HeroRisingStarSystemNotification":
                            {
                                //武将升星
                                itemId = int.Parse(args[1]);
                                args[1] = TransitionUtil.GetQualityString(itemId, SLGLanguageSqlite.instance.GetLanguage(ActorTable.ActorsByKey(itemId).Name));
                                break;
                            }
                        case "GuildAtkCityStart":
                            {
                                //军团驻地攻城
                                cityId = int.Parse(args[2]);
                                cityInfo = GrandMapCityTable.GrandMapCitysByKey(cityId);
                                args[2] = SLGLanguageSqlite.instance.GetLanguage(cityInfo.Name);
                                args.Add(cityInfo.PosX.ToString());
                                args.Add(cityInfo.PosY.ToString());
                                this.hasCoordinate = true;
                                this.targetCoordinate = new Vector2(cityInfo.PosX, cityInfo.PosY);
                                this.clickType = ChatClickType.Coordinate;
                                break;
                            }
                        case "GuildCityOnAtk":
                            {
                                // 玩家军团攻打军团驻地
                                cityId = int.Parse(args[0]);
                                cityInfo = GrandMapCityTable.GrandMapCitysByKey(cityId);
                                args[0] = SLGLanguageSqlite.instance.GetLanguage(cityInfo.Name);
                                args.Add(cityInfo.PosX.ToString());
                                args.Add(cityInfo.PosY.ToString());
                                this.hasCoordinate = true;
                                this.targetCoordinate = new Vector2(cityInfo.PosX, cityInfo.PosY);
                                this.clickType = ChatClickType.Coordinate;
                                break;
                            }
                        // Here args[0] is a hegemony area key rather than a city key.
                        case "DreamCompetition2":
                            {
                                // 战斗开启
                                GrandMapHegemonyArea cityInfo2 = GrandMapHegemonyAreaTable.GrandMapHegemonyAreasByKey(int.Parse(args[0]));
                                args[0] = SLGLanguageSqlite.instance.GetLanguage(cityInfo2.AreaName);
                                break;
                            }
                    }
                }
                catch(Exception e)
                {
                    // Any lookup or parse failure is logged with the key, and args may be left
                    // partly rewritten.
                    Debug.LogError("解析系统消息错误，当前语言Key为 ： " + content + " , 参数为 " + args + "  \n错误为" + e.Message);
                }
            }
        }

        /// <summary>
        /// 解析坐标
        /// </summary>
        private string GetTargetCoordinate(string content)
        {
            if(string.IsNullOrEmpty(content))
            {
                return content;
            }
            //(X:119,Y:521)
            //（119,521）
            //x:153:y：362
            string pattern = @"(^|\D)(X|x)?(:|：)?([0-9]{1,3})\s{0,1}[,|，]\s{0,1}(Y|y)?(:|：)?([0-9]{1,3})(\D|$)";
            System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(content, pattern);
            if(match.Success)
            {
                // Matching again inside the first match drops the boundary characters; for example
                // "(X:119,Y:521)" gives "X:119,Y:521".
                pattern = @"(X|x)?(:|：)?([0-9]{1,3})\s{0,1}[,|，]\s{0,1}(Y|y)?(:|：)?([0-9]{1,3})";
                System.Text.RegularExpressions.Match matchTemp = System.Text.RegularExpressions.Regex.Match(match.Value, pattern);
                if(matchTemp.Success)
                {
                    // The first two digit runs become x and y, which are 119 and 521 in that
                    // example.
                    System.Text.RegularExpressions.MatchCollection XYMatch = System.Text.RegularExpressions.Regex.Matches(matchTemp.Value, @"([0-9]{1,3})");
                    if(XYMatch.Count >= 2)
                    {
                        this.hasCoordinate = true;
                        this.clickType = ChatClickType.Coordinate;
                        this.targetCoordinate = new Vector2(int.Parse(XYMatch[0].Value), int.Parse(XYMatch[1].Value));
                    }
                    //修改给前端的格式
                    int index = content.IndexOf(matchTemp.Value);
                    string indexLeft = string.Empty;
                    if(index > 0)
                    {
                        if(content[index - 1] == '(' || content[index-1] == '（')
                        {
                            indexLeft = @"\" + content[index - 1];
                        }
                    }
                    index = index + matchTemp.Value.Length;
                    string indexRight = string.Empty;
                    if (index < content.Length)
                    {
                        if (content[index] == ')' || content[index] == '）')
                        {
                            indexRight = @"\" + content[index];
                        }
                    }
                    // The pair is rewritten with ASCII brackets inside color tags. Brackets found
                    // around it are escaped and added to the replace pattern so they are
                    // swallowed; for example "（119,521）" becomes the color tag + "(119,521)" + the
                    // end tag. Only the first occurrence is replaced.
                    string temp = DmConstant.DmColorStringChat + "(" + matchTemp.Value + ")" + DmConstant.DmColorEnd;
                    content = new System.Text.RegularExpressions.Regex(indexLeft + matchTemp.Value + indexRight).Replace(content, temp, 1);
                }
            }
            return content;
        }

        public bool isSelf()
        {
            // True when the sender ID equals the local player's ID.
            return senderId == Singleton<CharacterMgr>.instance.PlayerId;
        }

        public string GetName()
        {
            // Puts the guild code in square brackets before the name, taken from ChatMgr's guild
            // info for the sender rather than from the message's guild fields. A guild ID of 0
            // gives the bare name.
            GuildSimpleInfo temp = Singleton<ChatMgr>.instance.GetGuildSimpleInfo(senderId);
            return temp.guildId == 0 ? senderName : StringUtil.StringBuild("[", temp.guildCode, "]", senderName);
        }

        public string GetContent(bool _getTitle = true, bool _getExtSpace = false)
        {
            // Localizes content with args when isLanguage is set, and otherwise returns it as is.
            // With _getTitle on a Report entry, the title comes first on its own line, with five
            // spaces in front when _getExtSpace is set.
            string strContent = this.isLanguage ? SLGLanguageSqlite.instance.getLanguage(this.content, this.args.ToArray()) : this.content;
            if(_getTitle)
            {
                if(this.clickType == ChatClickType.Report)
                {
                    string strExtSpace = _getExtSpace ? "     " : string.Empty;
                    return StringUtil.StringBuild(strExtSpace, this.titleContent, "\n", strContent);
                }
                else
                {
                    return strContent;
                }
            }
            else
            {
                return strContent;
            }
        }

        public string GetTranslateContent(bool _getTitle = true, bool _getExtSpace = false)
        {
            // Uses the stored translation when it is not empty. Otherwise it falls back to
            // GetContent without the title, so the title is added only once, here.
            string strContent = string.IsNullOrEmpty(this.translateContent) ? GetContent(false, _getExtSpace) : this.translateContent;
            if (_getTitle)
            {
                if (this.clickType == ChatClickType.Report)
                {
                    string strExtSpace = _getExtSpace ? "     " : string.Empty;
                    return StringUtil.StringBuild(strExtSpace, this.titleContent, "\n", strContent);
                }
                else
                {
                    return strContent;
                }
            }
            else
            {
                return strContent;
            }
        }
    }
}
