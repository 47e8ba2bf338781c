/*
 * Names one tutorial step as a tutorial id plus a step index, parsed from and printed as
 * "id:index".
 */
namespace SLGGame
{
    /// <summary>
    /// 教程中的一个节点: 教程ID与其窗口中的步骤序号, 格式 教程ID:步骤序号
    /// </summary>
    public class WCGTutorialNodeID
    {
        public long tutorialId;
        public int stepIndex;

        public WCGTutorialNodeID(long _tutorialId, int _stepIndex)
        {
            tutorialId = _tutorialId;
            stepIndex = _stepIndex;
        }

        /// <summary>
        /// 空串为null; 只写教程ID时步骤序号为0
        /// </summary>
        public static WCGTutorialNodeID readNodeID(string _str)
        {
            if (string.IsNullOrEmpty(_str) || _str.Trim().Length == 0)
                return null;
            string[] _t_strs = _str.Trim().Split(':');
            // "12:3" gives tutorial 12, step 3, and "12" gives step 0. Parts after a second colon
            // are ignored, and non-numeric parts make Parse throw to the caller.
            return new WCGTutorialNodeID(long.Parse(_t_strs[0].Trim()), _t_strs.Length > 1 ? int.Parse(_t_strs[1].Trim()) : 0);
        }

        public override string ToString()
        {
            return tutorialId + ":" + stepIndex;
        }
    }
}
