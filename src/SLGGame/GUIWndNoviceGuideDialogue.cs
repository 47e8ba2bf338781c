/*
 * Runs a tutorial conversation window. OpenWnd turns a dialogue record into a queue of Talk
 * entries, and showing the window pops the first entry. Each Continue click either finishes the
 * current line's typewriter effect or pops the next entry into the left or right speaker panel,
 * with its portrait and voice clip. SetOption shows two choice buttons that block Continue until
 * one is pressed; the pressed button's action runs once and the queue resumes. An empty queue or
 * Skip hides the window, which stops the voice, clears tutorial portraits and invokes the caller's
 * callback.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    public class GUIWndNoviceGuideDialogue : SLGBasicUIWnd<GUIWndNoviceGuideDialogue, GUIMonoNoviceGuideDialogue>
    {
        private int guideDialogueId;

        /// <summary>
        /// Invoked on every hide and never cleared here, so it fires again on later hides until
        /// OpenWnd replaces it.
        /// </summary>
        private System.Action callback;

        private Talk currentTalk;
        /// <summary>
        /// Queue of lines still to show; PullTalk consumes it from the front and DilogueData
        /// refills it.
        /// </summary>
        private List<Talk> talkList = new List<Talk>();

        /// <summary>
        /// True while the choice buttons are up; OnClickContinue ignores clicks while it is set.
        /// </summary>
        private bool showOption;

        /// <summary>
        /// One-shot choice handlers: each is nulled right after it runs, so a second press does
        /// nothing.
        /// </summary>
        private System.Action leftAction;
        private System.Action rightAction;

        /// <summary>
        /// Typewriter components on the two dialogue labels; they stay null if a label or component
        /// is absent, and every use checks for null.
        /// </summary>
        private TextAmend textAmendLeft;
        private TextAmend textAmendRight;

        private string textLeft;
        private string textRight;

        /// <summary>
        /// One line of dialogue; cardId 0 means the player speaks, which shows the player's name
        /// and no portrait.
        /// </summary>
        public class Talk
        {
            public DialogueShowPosType showPosType;

            public int cardId;

            public string content;

            public int audioID;

            public Talk(DialogueShowPosType _showPosType, int _cardId, string _content, int _audioID)
            {
                showPosType = _showPosType;
                cardId = _cardId;
                content = _content;
                audioID = _audioID;
            }
        }

        /// <summary>
        /// Left fills the goMySelf panel and Right fills the goOther panel.
        /// </summary>
        public enum DialogueShowPosType
        {
            Left = 0,
            Right = 1
        }

        public GUIWndNoviceGuideDialogue() : base(GarvaFen.EALUIWndLayer.NOTICE) { }

        protected override string _monoAssetPath
        {
            get
            {
                return GUIMonoNoviceGuideDialogue.assetPath;
            }
        }

        protected override string _monoObjName
        {
            get
            {
                return GUIMonoNoviceGuideDialogue.objName;
            }
        }

        protected override GarvaFen.ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        protected override void _onWndInitDone()
        {
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnContinue, OnClickContinue);
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnSkip, OnClickSkip);

            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnLeft, OnClickLeft);
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnRight, OnClickRight);
            // Guards against a missing label, leaving the matching TextAmend null.
            if (wnd.txtMySelfDialogue != null)
            {
                textAmendLeft = wnd.txtMySelfDialogue.GetComponent<TextAmend>();
            }
            if (wnd.txtOtherDialogue != null)
            {
                textAmendRight = wnd.txtOtherDialogue.GetComponent<TextAmend>();
            }
        }

        protected override void _onShowWnd()
        {
            // Hides any leftover choices, closes the blank mask that OpenWnd opened, then shows
            // the first queued line.
            RefreshOption(false);
            GUIWndBlankMask.instance.CloseWindow(false);
            PullTalk();

            // The dialogue stays open with its queue intact; only the window's game object is
            // disabled.
            if (Singleton<TutorialMgr>.instance.hideDialog)
            {
                GarvaFen.ALUGUICommon.setGameObjDisable(GUIWndNoviceGuideDialogue.instance.wnd.gameObject);
            }
        }

        protected override void _onHideWnd()
        {
            // Passes audio id 0, the same value a Talk gets when no clip is configured.
            TransitionUtil.PlayLabelAudio(0, false, true);
            Singleton<ActorExhibitionMgr>.instance.CleanTutorialActorExhibition();
            if (null != callback)
            {
                callback();
            }
        }

        protected override void _onReset()
        {

        }

        protected override void _onDiscard()
        {
        
        }

        #region button listener functions

        private void OnClickContinue(GameObject _go)
        {
            if (showOption)
            {
                return;
            }

            // Two-step advance: the first click completes the text being typed and a second click
            // moves to the next line.
            if (IsTypeWriting())
            {
                EndTypeWrite();
            }
            else
            {
                PullTalk();
            }
        }

        private void OnClickSkip(GameObject _go)
        {
            // Entries left in talkList stay there until the next DilogueData clears them.
            EndTypeWrite();
            hideWnd();
        }

        #endregion

        /// <summary>
        /// Runs the left choice at most once, lifts the Continue block and moves on to the next
        /// line.
        /// </summary>
        private void OnClickLeft(GameObject _go)
        {
            if (null != leftAction)
            {
                leftAction();
                leftAction = null;
            }
            showOption = false;
            PullTalk();
        }

        /// <summary>
        /// Mirror of OnClickLeft for the right choice.
        /// </summary>
        private void OnClickRight(GameObject _go)
        {
            if (null != rightAction)
            {
                rightAction();
                rightAction = null;
            }
            showOption = false;
            PullTalk();
        }

        /// <summary>
        /// Asks only the panel on the current speaker's side; returns false when there is no
        /// current line or no TextAmend there.
        /// </summary>
        private bool IsTypeWriting()
        {
            if (null != currentTalk)
            {
                if (currentTalk.showPosType == DialogueShowPosType.Left)
                {
                    if (null != textAmendLeft)
                    {
                        return textAmendLeft.IsTypeWriting();
                    }
                }
                else
                {
                    if (null != textAmendRight)
                    {
                        return textAmendRight.IsTypeWriting();
                    }
                }
            }
            return false;
        }
        private void EndTypeWrite()
        {
            if (null != currentTalk)
            {
                if (currentTalk.showPosType == DialogueShowPosType.Left)
                {
                    if (null != textAmendLeft)
                    {
                        textAmendLeft.EndTypeWrite();
                    }
                }
                else
                {
                    if (null != textAmendRight)
                    {
                        textAmendRight.EndTypeWrite();
                    }
                }
            }
        }

        /// <summary>
        /// Sets the flag and both buttons together; button labels are written only when showing.
        /// </summary>
        private void RefreshOption(bool _show)
        {
            showOption = _show;
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnLeft, _show);
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnRight, _show);

            if (_show)
            {
                GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtLeft, textLeft);
                GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtRight, textRight);
            }
        }

        private void PullTalk()
        {
            // When the queue runs out the window hides, which also runs the callback, so a record
            // with no lines closes at once.
            if (0 == talkList.Count)
            {
                hideWnd();
                return;
            }

            currentTalk = talkList[0];
            talkList.RemoveAt(0);

            string name = string.IsNullOrEmpty(Singleton<CharacterMgr>.instance.PlayerName) ? string.Empty : Singleton<CharacterMgr>.instance.PlayerName.Replace(" ", "　");

            // Speaker label: the player name for cardId 0, otherwise the localized Name of the
            // actor row keyed by cardId.
            string talkName = (currentTalk.cardId == 0) ? Singleton<CharacterMgr>.instance.PlayerName : SLGLanguageSqlite.instance.GetLanguage(SLGGame.RefData.ActorTable.ActorsByKey(currentTalk.cardId).Name);

            // Fallback player title: "???" in the MAIN stage, otherwise the localized "TheLords"
            // text.
            string theLords = (_ATWCGBasicGameStage.curWCGGameStageType == SLGStageType.MAIN) ? "???" : SLGLanguageSqlite.instance.GetLanguage("TheLords");

            // A player who has never renamed is shown under the fallback title instead of the
            // player name.
            if (currentTalk.cardId == 0 && Singleton<CharacterMgr>.instance.ReNameTimes == 0)
            {
                talkName = theLords;
            }

            // Fills {0} with the player name, or the fallback title when the name is empty. The
            // Talk is modified in place, but it has already been removed from the queue, so this
            // runs once per line.
            if (currentTalk.content.Contains("{0}"))
            {
                currentTalk.content = string.Format(currentTalk.content, string.IsNullOrEmpty(name) ? theLords : name);
            }

            switch (currentTalk.showPosType)
            {
                case DialogueShowPosType.Left:
                    GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtMySelfName, talkName);
                    GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtMySelfDialogue, currentTalk.content);
                    if (null != textAmendLeft)
                    {
                        textAmendLeft.ResetTypeWriter(currentTalk.content);
                    }
                    // The portrait is shown and loaded only for non-player speakers.
                    GarvaFen.ALUGUICommon.setGameObjEnable(wnd.rawImgMySelfHero, currentTalk.cardId != 0);
                    if (currentTalk.cardId != 0)
                    {
                        Singleton<ActorExhibitionMgr>.instance.LoadActor(currentTalk.cardId, wnd.rawImgMySelfHero.gameObject);
                    }
                    break;
                case DialogueShowPosType.Right:
                    GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtOtherName, talkName);
                    GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtOtherDialogue, currentTalk.content);
                    if (null != textAmendRight)
                    {
                        textAmendRight.ResetTypeWriter(currentTalk.content);
                    }
                    GarvaFen.ALUGUICommon.setGameObjEnable(wnd.rawImgOtherHero, currentTalk.cardId != 0);
                    if (currentTalk.cardId != 0)
                    {
                        Singleton<ActorExhibitionMgr>.instance.LoadActor(currentTalk.cardId, wnd.rawImgOtherHero.gameObject);
                    }
                    break;
            }

            // Exactly one speaker panel is visible, matching the line's side.
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goMySelf, currentTalk.showPosType == DialogueShowPosType.Left);
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goOther, currentTalk.showPosType == DialogueShowPosType.Right);
            TransitionUtil.PlayLabelAudio(currentTalk.audioID, true, true);
        }

        /// <summary>
        /// 供其他模块调用
        /// </summary>
        public void OpenWnd(int _guideDialogueId, System.Action _callback = null)
        {
            // Opens the blank mask that _onShowWnd closes again.
            GUIWndBlankMask.instance.OpenWindow(false);
            guideDialogueId = _guideDialogueId;
            callback = _callback;
            // The queue must be filled before showWnd, because showing the window pulls the first
            // line.
            DilogueData(guideDialogueId);
            showWnd();
        }

        /// <summary>
        /// Builds the queue from a dialogue record. A DialogueType of 0 puts the line on the Left
        /// and any other value puts it on the Right. An audio list shorter than the line list
        /// leaves the later lines at audio id 0. A record with no lines returns before the clear,
        /// so the previous queue is left unchanged.
        /// </summary>
        private void DilogueData(int _dialogueID)
        {
            var _data = SLGGame.RefData.DialogueDocTable.DialogueDocsByKey(_dialogueID);
            if (0 == _data.DialogueListLength)
                { return; }

            talkList.Clear();
            for (int i = 0; i < _data.DialogueListLength; ++i)
            {
                // A line that throws is logged and skipped, and the remaining lines still load.
                try
                {
                    int id = _data.DialogueCard(i);
                    DialogueShowPosType showPos = (_data.DialogueType(i) == 0) ? DialogueShowPosType.Left : DialogueShowPosType.Right;
                    string content = SLGLanguageSqlite.instance.GetLanguage(_data.DialogueList(i));
                    int audioID = 0;

                    if (_data.DialogueAudioListLength > i)
                    {
                        audioID = _data.DialogueAudioList(i);
                    }

                    Talk talk = new Talk(showPos, id, content, audioID);
                    talkList.Add(talk);
                }
                catch
                {
                    UnityEngine.Debug.LogError("对话ID:" + _dialogueID + "内容填写不完整");
                }
            }
        }

        /// <summary>
        /// _onShowWnd hides the choices, so call this after the window is open.
        /// </summary>
        public void SetOption(string _leftText, string _rightText, System.Action _leftAction, System.Action _rightAction)
        {
            textLeft = _leftText;
            textRight = _rightText;
            leftAction = _leftAction;
            rightAction = _rightAction;
            RefreshOption(true);
        }
    }
}
