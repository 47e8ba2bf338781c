namespace SLGBattle.View
{
    /// <summary>
    /// One hurt tip an actor's view waits to show: its kind and its text.
    /// </summary>
    public class HurtTipFont
    {
        public BRIDAVEXSpecialHurtTipType HurtTipType;
        public string Details;
    }
}
