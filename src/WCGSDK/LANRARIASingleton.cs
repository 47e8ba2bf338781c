/// <summary>
/// 不继承自monobehaviour的单件（SDK与平台管理器使用）
/// One instance per closed type T, created on the first read of instance.
/// </summary>
public class LANRARIASingleton<T> where T : new()
{
    private static T _g_instance;
    public static T instance
    {
        get
        {
            if (_g_instance == null)
                _g_instance = new T();

            return _g_instance;
        }
    }

    protected LANRARIASingleton()
    {
    }
}

/// <summary>
/// The same singleton under the name most callers use: WCGSingleton&lt;T&gt;.instance and
/// LANRARIASingleton&lt;T&gt;.instance are one object.
/// </summary>
public class WCGSingleton<T> : LANRARIASingleton<T> where T : new()
{
    protected WCGSingleton()
    {
    }
}
