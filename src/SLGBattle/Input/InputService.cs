/*
 * Carries the player's input from the windows into the battle's logic. The windows call an On
 * method of IInputService, and InputService raises the matching event when any handler is
 * attached. EmitInputSystem attaches its handlers in Initialize and detaches them in TearDown.
 * Each handler then changes the logic context: it sets the auto fight flag, sets the time scale on
 * the time service, or creates a command entity for a hero skill or a commander skill. Skill
 * commands become entities here and are acted on later, not cast on the spot.
 */
using Entitas;
using TrueSync;

namespace SLGBattle.Input
{
    public delegate void AutoFightChgHandler(bool _isAutoFight);
    public delegate void TimeScaleChangeHandler(float _timeScale);
    public delegate void CastHeroSkillHandler(uint _actorInstanceId);
    public delegate void CastPlaySkillHandler(Comp _comp, int _skillIndex);

    /// <summary>
    /// The player's input to a battle: the windows call it, and EmitInputSystem turns each call
    /// into the battle's commands and settings.
    /// </summary>
    public interface IInputService
    {
        event AutoFightChgHandler AutoFightChg;
        event TimeScaleChangeHandler TimeScaleChange;
        event CastHeroSkillHandler CastHeroSkill;
        event CastPlaySkillHandler CastPlaySkill;

        void OnAutoFightChg(bool _isAutoFight);
        void OnTimeScaleChange(float _timeScale);
        void OnCastHeroSkill(uint _actorInstanceId);
        void OnCastPlaySkill(Comp _comp, int _skillIndex);
    }

    public sealed class InputService : IInputService
    {
        private Contexts _m_Contexts;

        public event AutoFightChgHandler AutoFightChg;
        public event TimeScaleChangeHandler TimeScaleChange;
        public event CastHeroSkillHandler CastHeroSkill;
        public event CastPlaySkillHandler CastPlaySkill;

        public InputService(Contexts _contexts)
        {
            _m_Contexts = _contexts;
        }

        public void OnAutoFightChg(bool _isAutoFight)
        {
            // With no handler attached the event is null and the call is dropped; invoking a null
            // delegate would throw instead.
            if (AutoFightChg != null)
                AutoFightChg(_isAutoFight);
        }

        public void OnTimeScaleChange(float _timeScale)
        {
            if (TimeScaleChange != null)
                TimeScaleChange(_timeScale);
        }

        /// <summary>
        /// The player clicked a hero to cast its active skill.
        /// </summary>
        public void OnCastHeroSkill(uint _actorInstanceId)
        {
            if (CastHeroSkill != null)
                CastHeroSkill(_actorInstanceId);
        }

        /// <summary>
        /// The player released one of its two commander skills (0 or 1).
        /// </summary>
        public void OnCastPlaySkill(Comp _comp, int _skillIndex)
        {
            if (CastPlaySkill != null)
                CastPlaySkill(_comp, _skillIndex);
        }
    }

    /// <summary>
    /// Turns the player's input into the battle: a hero or commander skill becomes a command
    /// (recorded, so a replay casts it on the same frame), auto fight and speed change their
    /// settings. A replay takes no input but its speed.
    /// </summary>
    public sealed class EmitInputSystem : IInitializeSystem, ITearDownSystem
    {
        private readonly Contexts _m_Contexts;
        private IInputService _m_Input;

        public EmitInputSystem(Contexts _contexts)
        {
            _m_Contexts = _contexts;
        }

        public void Initialize()
        {
            // Reads the meta context's service component, so Services.Initialize, which calls
            // SetService, must run before this system initialises.
            _m_Input = _m_Contexts.meta.service.I.inputService;
            _m_Input.AutoFightChg += OnAutoFightChg;
            _m_Input.TimeScaleChange += OnTimeScaleChange;
            _m_Input.CastHeroSkill += OnCastHeroSkill;
            _m_Input.CastPlaySkill += OnCastPlaySkill;
        }

        public void TearDown()
        {
            // Covers a TearDown with no Initialize before it, when no handlers were ever attached.
            if (_m_Input == null)
                return;
            _m_Input.AutoFightChg -= OnAutoFightChg;
            _m_Input.TimeScaleChange -= OnTimeScaleChange;
            _m_Input.CastHeroSkill -= OnCastHeroSkill;
            _m_Input.CastPlaySkill -= OnCastPlaySkill;
        }

        private void OnAutoFightChg(bool _isAutoFight)
        {
            // In a replay the auto fight flag stays as the record left it.
            if (_m_Contexts.meta.isReplay)
                return;
            _m_Contexts.logic.ReplaceAutoFight(_isAutoFight);
        }

        private void OnTimeScaleChange(float _timeScale)
        {
            // Applies in replays too; the float is converted to the FP type the time service
            // keeps.
            _m_Contexts.meta.service.I.timeService.timeScale = (FP)_timeScale;
        }

        private void OnCastHeroSkill(uint _actorInstanceId)
        {
            // The checks come before the hero lookup, so a click that may not cast makes no
            // entity.
            if (_m_Contexts.meta.isReplay || !_m_Contexts.meta.service.I.SkillUtils.IsHeroClickCastSkill(_m_Contexts, _actorInstanceId))
                return;
            var hero = _m_Contexts.logic.GetEntityWithActorInstanceInstanceId(_actorInstanceId);
            // The command names the hero's ActiveSkillID, which is read at the moment of the
            // click.
            _m_Contexts.logic.CreateEntity().AddCastSkillCommand(_actorInstanceId, hero.actorInstance.Properties.ActiveSkillID);
        }

        private void OnCastPlaySkill(Comp _comp, int _skillIndex)
        {
            if (_m_Contexts.meta.isReplay)
                return;
            var logic = _m_Contexts.logic;
            // Any side other than Comp.Attacker reads the defender's skills.
            var player = _comp == Comp.Attacker ? logic.playerSkillMessage.Attacker : logic.playerSkillMessage.Defender;
            // Only index 0 selects SkillInfo1; every other index, not just 1, selects SkillInfo2.
            var skillInfo = _skillIndex == 0 ? player.SkillInfo1 : player.SkillInfo2;
            // IsCanReleaseGlobalSkill decides whether the skill may go; when it refuses, the press
            // is dropped.
            if (!_m_Contexts.meta.service.I.SkillUtils.IsCanReleaseGlobalSkill(logic, _comp, skillInfo))
                return;
            logic.CreateEntity().AddPlayerSkillCommand(new PlayerSkillCommandComponent { PlayerComp = _comp, SkillInfo = skillInfo });
        }
    }
}
