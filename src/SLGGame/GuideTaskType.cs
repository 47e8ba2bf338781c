namespace SLGGame
{
    /// <summary>
    /// 新手引导任务的章节（TaskNewMgr.curGuideTaskChapter 的值，从 1 开始）
    /// </summary>
    public enum GuideTaskType
    {
        life = 1,   //第一章：主城生活，引导任务都在主城里完成
    }
}
