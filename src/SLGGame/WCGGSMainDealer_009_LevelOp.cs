using ALBasicProtocolPack;
namespace SLGGame
{
    public class WCGGSMainDealer_009_LevelOp :
        ALBasicProtocolMainOrderDealer
    {
        /// <summary>
        /// Main id 9, with a second argument of 20. No sub dealers are registered.
        /// </summary>
        public WCGGSMainDealer_009_LevelOp() : base(9, 20)
        {
        }
    }
}
