/*
 * Constant locations of the language asset and the platform language asset; only the platform path
 * carries the ".unity3d" extension.
 */
namespace SLGGame
{
    public class SLGLanuageAsset
    {
        public const string AssetObjName = "language";
        public const string AssetPath = "internal/language/language";
    }

    public class SLGPlatLanuageAsset
    {
        public const string AssetObjName = "plat_language";
        public const string AssetPath = "plat_language/plat_language.unity3d";
    }
}
