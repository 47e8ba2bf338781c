// The audio job: a window's SLGUIAudioEffect plays its open sounds when the window shows, and the
// tutorial dialogue's voice replaces the last line's voice, through PlayAudioMgr and AudioResCore.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SLGGame;
using UnityEngine;
using Xunit;

namespace Tests.Gameplay
{
    public class AudioTests
    {
        // the sounds still there once the frame has ended (a stopped sound is destroyed at its end)
        static string[] playing()
        {
            EngineHost.RunFrame();
            return Object.FindObjectsOfType<AudioSource>().Select(s => s.gameObject.name).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void WindowSoundsPlayAndADialogueVoiceReplacesTheLastOne()
        {
            EngineHost.Reset();
            Directory.CreateDirectory(Path.Combine(Application.streamingAssetsPath, "audio/audio_7"));
            GameObject wnd = new GameObject("Win_Test");
            wnd.SetActive(false);
            SLGUIAudioEffect effect = wnd.AddComponent<SLGUIAudioEffect>();
            effect.openWndAudioIdList = new List<int> { 70005, 70006 };
            wnd.SetActive(true);
            Assert.Equal(new[] { "audio_7_5(Clone)", "audio_7_6(Clone)" }, playing());
            Singleton<PlayAudioMgr>.instance.PauseALLSound();

            TransitionUtil.PlayLabelAudio(70001, true, true);
            TransitionUtil.PlayLabelAudio(70009, true, false);
            Assert.Equal(new[] { "audio_7_1(Clone)", "audio_7_9(Clone)" }, playing());
            // the next line's voice stops the last line's, not the other sound
            TransitionUtil.PlayLabelAudio(70002, true, true);
            Assert.Equal(new[] { "audio_7_2(Clone)", "audio_7_9(Clone)" }, playing());
            // closing the dialogue stops its voice
            TransitionUtil.PlayLabelAudio(0, false, true);
            Assert.Equal(new[] { "audio_7_9(Clone)" }, playing());
            Singleton<PlayAudioMgr>.instance.PauseALLSound();
        }
    }
}
