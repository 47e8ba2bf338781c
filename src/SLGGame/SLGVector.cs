namespace SLGGame
{
    /// <summary>
    /// A point on the map plane in floats (x across, z along, as DLMapPos in whole cells): what the
    /// map scripts hand back through the hotfix bridges (DelegateBridge.Imp871-905/Imp906-938).
    /// </summary>
    public class SLGVector
    {
        public float x;
        public float z;

        public SLGVector()
        {
        }

        public SLGVector(float _x, float _z)
        {
            x = _x;
            z = _z;
        }

        public SLGVector(DLMapPos _pos)
        {
            x = _pos.x;
            z = _pos.z;
        }
    }

    /// <summary>
    /// The same map point under its other name (as WCGSingleton / LANRARIASingleton).
    /// </summary>
    public class WCGVector : SLGVector
    {
        public WCGVector()
        {
        }

        public WCGVector(float _x, float _z)
            : base(_x, _z)
        {
        }

        public WCGVector(DLMapPos _pos)
            : base(_pos)
        {
        }
    }
}
