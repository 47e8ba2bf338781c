/*
 * Turns server guild messages (GC2GS types) into client-side objects for guilds, members, cities,
 * goals and published tasks. Most data classes have a SetData that copies getter values, and for
 * some string fields it replaces null or empty with string.Empty. Subclasses first pass the nested
 * guild base or member record to the inherited SetData, then copy their own fields. GuildCityInfo,
 * GuildTask and PubTask also look up static table rows by id. GuildPubMgr is a singleton holding
 * published tasks keyed by sid and a list of heroes busy on tasks, and every Recv handler routes
 * each task through RefreshTask.
 */
using System;
using System.Collections.Generic;
using GC2GS;


namespace SLGGame
{
	///工会简易信息
	public class GuildSimpleInfo
	{
		public long guildId;			///工会ID
		public string guildName;		///工会昵称
		public string guildCode;		///工会缩写

		/// <summary>
		/// Gives name and code empty strings so a fresh instance never holds null text; guildId
		/// stays 0 until SetData.
		/// </summary>
		public GuildSimpleInfo()
		{
			this.guildName = string.Empty;
			this.guildCode = string.Empty;
		}

		/// <summary>
		/// Stores the arguments exactly as passed, with no null-to-empty normalization.
		/// </summary>
		public void SetData( long _guildId, string _guildName, string _guildCode )
		{
			this.guildId = _guildId;
			this.guildName = _guildName;
			this.guildCode = _guildCode;
		}
	}
	///工会基础信息
	public class GuildInfo
	{
		public long guildSid;						///工会sid
		public int serverId;						///工会所属服务器
		public string guildName;					///工会名称
		public string guildCode;					///工会缩写
		public int guildLevel;						///工会等级
		public long guildFightPower;				///工会战力
		public int guildMember;						///工会当前成员
		public string flagInfo;						///工会旗帜
		public string guildLang;					///工会语言
		public int occupyCity;						///工会占有城市数
		public int occupyCityLimit;					///工会占有城市限制
		public string guildExternalAnnouce;			///工会外部公告
		public GuildApplyMode applyMode;			///申请方式
		public int guildProsperity;					///工会繁荣度
		public long presidentUid;					///会长UID
		public string presidentName;				///会长名称


		/// <summary>
		/// Only these five strings start empty; presidentName stays null until SetData runs.
		/// </summary>
		public GuildInfo()
		{
			this.guildName = string.Empty;
			this.guildCode = string.Empty;
			this.flagInfo = string.Empty;
			this.guildLang = string.Empty;
			this.guildExternalAnnouce = string.Empty;
		}


		/// <summary>
		/// Ascending comparison by fight power for List.Sort, e.g. 500 against 800 returns a
		/// negative value so 500 sorts first; strongest-first needs the result reversed.
		/// </summary>
		public static int Sort( GuildInfo _g1, GuildInfo _g2 )
		{
			return _g1.guildFightPower.CompareTo( _g2.guildFightPower );
		}

		/// <summary>
		/// Name, code and president name are copied as received, while flag, language and external
		/// announcement are normalized to empty strings.
		/// </summary>
		public void SetData( GC2GS_GuildBase _data )
		{
			this.guildSid = _data.getGuildId();
			this.serverId = _data.getServerId();
			this.guildName = _data.getGuildName();
			this.guildCode = _data.getGuildCode();
			this.guildLevel = _data.getGuildLevel();
			this.guildFightPower = _data.getGuildForce();
			this.guildMember = _data.getGuildMember();
			this.flagInfo = ( string.IsNullOrEmpty( _data.getFlagInfo() ) ) ? string.Empty : _data.getFlagInfo();
			this.guildLang = ( string.IsNullOrEmpty( _data.getGuildLang() ) ) ? string.Empty : _data.getGuildLang();
			this.occupyCity = _data.getOccupyCity();
			this.occupyCityLimit = _data.getOccupyCityLimit();
			this.guildExternalAnnouce = ( string.IsNullOrEmpty( _data.getGuildExternalAnnouce() ) ) ? string.Empty : _data.getGuildExternalAnnouce();
			// Casting an int to an enum keeps any value, including ones with no named member.
			this.applyMode = (GuildApplyMode)_data.getApplyMode();
			this.guildProsperity = _data.getGuildProsperity();

			this.presidentUid = _data.getPresidentUid();
			this.presidentName = _data.getPresidentName();
		}

	}

	///己方工会基础信息
	public class GuildInternalInfo : GuildInfo
	{
		public int guildExperience;		///工会经验
		public string guildInternalAnnouce;  ///工会内部公告


		public GuildInternalInfo()
		{
			this.guildInternalAnnouce = string.Empty;
		}

		/// <summary>
		/// Fills the inherited fields from the nested guild base record first, then adds experience
		/// and the internal announcement, normalized to empty.
		/// </summary>
		public void SetData( GC2GS_GuildInternalInfo _data )
		{
			this.SetData( _data.getGuildBase() );

			this.guildExperience = _data.getGuildExperience();
			this.guildInternalAnnouce = string.IsNullOrEmpty( _data.getGuildInternalAnnouce() ) ? string.Empty : _data.getGuildInternalAnnouce();
		}
	}

	///申请的工会信息
	public class GuildApplyInfo : GuildInfo
	{
		public GuildApplyState appState;		///申请状态


		public GuildApplyInfo()
		{
		}

		/// <summary>
		/// Inherited fields come from the nested guild base, then the raw state number is cast to
		/// GuildApplyState.
		/// </summary>
		public void SetData( GC2GS_GuildApplyStateList _data )
		{
			this.SetData( _data.getGuildBase() );

			this.appState = (GuildApplyState)_data.getState();

		}
	}

	///邀请的工会信息
	public class GuildInvitationInfo : GuildInfo
	{
		public DateTime validtyPeriod;		///邀请信有效期


		/// <summary>
		/// Until SetData runs, the validity period is the construction time, so an unfilled
		/// invitation reads as expiring immediately.
		/// </summary>
		public GuildInvitationInfo()
		{
			this.validtyPeriod = DateTime.Now;
		}

		public void SetData( GC2GS_GuildInvite _data )
		{
			this.SetData( _data.getGuildBase() );

			// The server expiry value is converted to a DateTime through TimeUtil.GetDataTime.
			this.validtyPeriod = TimeUtil.GetDataTime( _data.getExpiredTime() );
		}
	}

	///工会成员基础信息
	public class GuildMemberBasicInfo
	{
		public long uid;							///玩家ID
		public int serverId;						///所属服务器
		public string name;							///玩家昵称
		public int level;							///玩家等级
		public long force;							///玩家战力
		public int cityPosX;						///玩家城池.x坐标
		public int cityPosY;						///玩家城池.y坐标
		public int lastOnlineTime;					///玩家最后登陆时间
		public int icon;							///玩家头像
		public int castleLevel;						///玩家主城等级
		public int militaryRank;					//玩家勋阶
		public long merit;                          //玩家功勋
		public long peakForce;                      //玩家历史最高战力


		public GuildMemberBasicInfo()
		{
			this.name = string.Empty;
		}


		/// <summary>
		/// Field names differ from getters here: castleLevel comes from getMainCityLevel, merit
		/// from getFeats and peakForce from getFightPower.
		/// </summary>
		public void SetData( GC2GS_MemberBasicInfo _data )
		{
			this.uid = _data.getUid();
			this.serverId = _data.getServerId();
			this.name = string.IsNullOrEmpty( _data.getName() ) ? string.Empty : _data.getName();
			this.level = _data.getLevel();
			this.force = _data.getForce();
			this.cityPosX = _data.getX();
			this.cityPosY = _data.getY();
			this.lastOnlineTime = _data.getLastOnlineTime();
			this.icon = _data.getIcon();
			this.castleLevel = _data.getMainCityLevel();
			this.militaryRank = _data.getMilitaryRank();
			this.merit = _data.getFeats();
			this.peakForce = _data.getFightPower();
		}
	}
	///工会成员信息
	public class GuildMemberInfo : GuildMemberBasicInfo
	{
		public DateTime joinTime;				///加入工会时间
		public GuildJob guildJob;				///当前工会职位
		public int donate;						///捐献值
		public int todayDonate;					///今日捐献数

		/// <summary>
		/// Defaults to the construction time as join time and to the Member job until SetData
		/// overwrites them.
		/// </summary>
		public GuildMemberInfo()
		{
			this.joinTime = DateTime.Now;
			this.guildJob = GuildJob.Member;
		}

		/// <summary>
		/// Ascending by member force, e.g. 1200 before 3000.
		/// </summary>
		public static int SortRank( GuildMemberInfo _g1, GuildMemberInfo _g2 )
		{
			return _g1.force.CompareTo( _g2.force );
		}

		/// <summary>
		/// Higher job enum values sort first: jobs 1 and 3 return 1, placing the job-3 member
		/// ahead; equal jobs fall back to ascending force, so 100 precedes 200.
		/// </summary>
		public static int SortJob( GuildMemberInfo _g1, GuildMemberInfo _g2 )
		{
			if( _g1.guildJob < _g2.guildJob )
				return 1;
			else if( _g1.guildJob == _g2.guildJob )
				return _g1.force.CompareTo( _g2.force );
			else
				return -1;
		}

		/// <summary>
		/// Basic member fields come from the nested member record before the guild-specific join
		/// time, job and donations.
		/// </summary>
		public void SetData( GC2GS_GuildMemberInfo _data )
		{
			this.SetData( _data.getMember() );
			this.joinTime = TimeUtil.GetDataTime( _data.getJoinTime() );
			this.guildJob = (GuildJob)_data.getGuildJob();
			this.donate = _data.getDonate();
			this.todayDonate = _data.getTodayDonate();
		}
	}

	//工会城池信息
	public class GuildCityInfo
	{
		public long sid;							///sid
		public int serverId;						///所属服务器ID
		public int cityId;							///城池ID
		public int level;							///城市等级
		public WorldCityState state;				///城市状态
		public int stateRemain;						///城市状态剩余时间
		public long ownGuildId;						///占领工会ID

		public RefData.GrandMapCity refData;					///策划表数据
		public RefData.GrandMapCityLevelInfo refDataLevel;		///等级表格

		public bool isAbandoning;					///是否正在放弃


		public GuildCityInfo()
		{

		}

		/// <summary>
		/// Order matters: cityId must be set and refData loaded before the level row is found,
		/// because its key is built from refData.CityType and the city level.
		/// </summary>
		public void SetData( GC2GS_GuildCityInfo _info )
		{
			this.sid = _info.getSid();
			this.serverId = _info.getServerId();
			this.cityId = _info.getCityId();
			this.level = _info.getLevel();
			this.state = (WorldCityState)_info.getState();
			this.stateRemain = _info.getStateRemain();
			this.ownGuildId = _info.getOwnGuildId();
			this.refData = RefData.GrandMapCityTable.GrandMapCitysByKey( this.cityId );
			this.refDataLevel = RefData.GrandMapCityLevelInfoTable.GrandMapCityLevelInfosByKey( TransitionUtil.GetGrandMapCityLevelInfoID( this.refData.CityType, this.level ) );
			this.isAbandoning = _info.getIsAbandon();
		}
	}

	//工会任务(进度)
	public class GuildTask
	{
		public int refID;
		public int progress;
		public List<int> rewardState;
		public RefData.GuildGoals refData;

		/// <summary>
		/// Filled directly from the goal message; rewardState keeps the list returned by getStage,
		/// and refData is the goal table row for refID.
		/// </summary>
		public GuildTask( GC2GS_GuildGoalInfo _info )
		{
			this.refID = _info.getRefId();
			this.progress = _info.getTaskValue();
			this.rewardState = _info.getStage();
			this.refData = RefData.GuildGoalsTable.GuildGoalssByKey( this.refID );
		}

		/// <summary>
		/// The total is the last entry of the requirement list, e.g. with length 3 it reads index
		/// 2; the list needs at least one entry.
		/// </summary>
		public int GetGoalsTotalPoint()
		{
			return this.refData.GuildGoalsRequireList( this.refData.GuildGoalsRequireListLength - 1 );
		}
	}

	public class GuildPubMgr : Singleton<GuildPubMgr>
	{
		/// <summary>
		/// Tasks keyed by task sid; completed tasks are removed in RefreshTask.
		/// </summary>
		public Dictionary<long, PubTask> pubTaskDic;			//发布任务

		/// <summary>
		/// Optional listener, called with the live dictionary after a full task list arrives.
		/// </summary>
		public Action<Dictionary<long, PubTask>> GetTaskCallBack;			//获得任务回调

		/// <summary>
		/// Holds each hero id at most once, because RefreshTask checks Contains before adding.
		/// </summary>
		public List<int> inActionHeroList;						//在任务中的将领list(界面显示用)

		public GuildPubMgr()
		{
			this.pubTaskDic = new Dictionary<long, PubTask>();
			this.inActionHeroList = new List<int>();
		}

		/// <summary>
		/// Rebuilds the dictionary from scratch, but inActionHeroList is not cleared, so heroes
		/// stay listed until a completion or cancel removes them. The callback fires once, after
		/// all tasks are merged.
		/// </summary>
		public void Recv_022_001_PubTaskListRes( GC2GS.p022_PubOp.GC2GS_022_001_PubTaskListRes _msg )
		{
			this.pubTaskDic.Clear();
			for( int i = 0; i < _msg.getTaskList().Count; i++ )
			{
				this.RefreshTask( _msg.getTaskList()[i] );
			}

			if( null != GetTaskCallBack )
				GetTaskCallBack( this.pubTaskDic );
		}

		/// <summary>
		/// On result code 0 the cancelled actor ids are freed from the busy list; any other code
		/// only logs an error and leaves the list unchanged.
		/// </summary>
		public void Recv_022_003_PubTaskCancelRes( GC2GS.p022_PubOp.GC2GS_022_003_PubTaskCancelRes _msg )
		{
			if( _msg.getResultCode() == 0 )
			{
				for( int i = 0; i < _msg.getActorId().Count; i++ )
				{
					this.inActionHeroList.Remove( _msg.getActorId()[i] );
				}
			}
			else
			{
				UnityEngine.Debug.LogError( "取消任务失败，错误ID = " + _msg.getResultCode() );
			}
		}

		/// <summary>
		/// Each updated task is merged first, then the raw server record is broadcast so listeners
		/// see the change after the state is current.
		/// </summary>
		public void Recv_022_004_PubTaskUpdateRes( GC2GS.p022_PubOp.GC2GS_022_004_PubTaskUpdateRes _msg )
		{
			for( int i = 0; i < _msg.getTaskList().Count; i++ )
			{
				this.RefreshTask( _msg.getTaskList()[i] );

				SlgMsgSend.SendMsg( SlgMsgType.UPDATE_GUILD_PUBTASK, _msg.getTaskList()[i] );
			}
		}
			
		/// <summary>
		/// Same pattern as updates, but listeners receive the add message type.
		/// </summary>
		public void Recv_022_006_PubTaskAddRes( GC2GS.p022_PubOp.GC2GS_022_006_PubTaskAddRes _msg )
		{
			for( int i = 0; i < _msg.getTaskList().Count; i++ )
			{
				this.RefreshTask( _msg.getTaskList()[i] );

				SlgMsgSend.SendMsg( SlgMsgType.UPDATE_GUILD_PUBTASK_ADD, _msg.getTaskList()[i] );
			}
		}

		/// <summary>
		/// Creates or reuses the entry for the sid. Processing tasks add their heroes without
		/// duplicates; Completed tasks leave the dictionary and free the heroes named in the
		/// message. Other statuses leave the hero list alone.
		/// </summary>
		private void RefreshTask( GC2GS.GC2GS_PubTask _data )
		{
			PubTask task = null;
			if( !this.pubTaskDic.TryGetValue( _data.getTaskSid(), out task ) )
			{
				task = new PubTask();
				this.pubTaskDic.Add( _data.getTaskSid(), task );
			}

			task.SetData( _data );

			if( task.taskStatus == PubTaskStatusType.Processing )
			{
				for( int i = 0; i < task.heroList.Count; i++ )
				{
					if( false == this.inActionHeroList.Contains( task.heroList[i] ) )
						this.inActionHeroList.Add( task.heroList[i] );
				}
			}
			else if( task.taskStatus == PubTaskStatusType.Completed )
			{
				this.pubTaskDic.Remove( task.taskSid );

				for( int i = 0; i < _data.getActorRef().Count; i++ )
				{
					this.inActionHeroList.Remove( _data.getActorRef()[i] );
				}
			}
		}

		/// <summary>
		/// Cost is the number of Init tasks times PubRefreshCost, e.g. 3 Init tasks at cost 20 give
		/// 60; with no Init tasks it is 0.
		/// </summary>
		public int GetRefreshTaskCost()
		{
			int cnt = 0;
			foreach( var task in this.pubTaskDic.Values )
			{
				if( task.taskStatus == PubTaskStatusType.Init )
					cnt++;
			}

			RefData.General refData = RefData.GeneralTable.Instance;
			return cnt * refData.PubRefreshCost;
		}

		/// <summary>
		/// Returns true at the first Init task found, reading through the singleton instance rather
		/// than this.
		/// </summary>
		public bool IsCanRefresh()
		{
			bool value = false;
			foreach( var task in Singleton<GuildPubMgr>.instance.pubTaskDic.Values )
			{
				if( task.taskStatus == PubTaskStatusType.Init )
				{
					return true;
				}
			}
			return value;
		}

		/// <summary>
		/// Counts Init tasks the same way GetRefreshTaskCost does, without the cost factor.
		/// </summary>
		public int GetUndonePubTaskNum()
		{
			int undoneCount = 0;
			foreach( var task in this.pubTaskDic )
			{
				if( task.Value.taskStatus == PubTaskStatusType.Init )
				{
					undoneCount++;
				}
			}
			return undoneCount;
		}
	}

	///工会发布任务
	public class PubTask
	{
		public long taskSid;									//任务SID
		public RefData.PubTaskDoc taskRef;						//任务策划表
		public PubTaskStatusType taskStatus;					//任务状态
		public List<int> heroList;								//任务使用将领列表

		public PubTask()
		{

		}


		/// <summary>
		/// heroList keeps the list returned by getActorRef, and the raw state number is cast to
		/// PubTaskStatusType.
		/// </summary>
		public void SetData( GC2GS.GC2GS_PubTask _data )
		{
			this.taskSid = _data.getTaskSid();
			this.taskRef = RefData.PubTaskDocTable.PubTaskDocsByKey( _data.getTaskRefId() );
			this.taskStatus = (PubTaskStatusType)_data.getState();
			this.heroList = _data.getActorRef();
		}
	}
}
