/*
 * Login view states with explicit values 0 to 8; DEFAULT, value 0, is the default.
 */
namespace SLGGame
{
    public enum UEWCGUISceneLoginViewEnum
    {
        DEFAULT = 0,
        ACCOUNT_SELECT = 1,
        INPUT_ACCOUNT = 2,
        LOGINING = 3,
        SDK_INIT = 4,
        SDK_LOGIN = 5,
        LOGINSUC = 6,
        SDK_LOGIN_TEST = 7,
        LOGIN_FAIL = 8
    }
}
