using System.Collections;

namespace GarvaFen
{
    /// <summary>
    /// 协程处理对象接口，由ALCoroutineDealerMgr在主对象上开启协程
    /// </summary>
    public interface _IALCoroutineDealer
    {
        /// <summary>
        /// 处理协程
        /// </summary>
        IEnumerator dealCoroutine();
    }
}
