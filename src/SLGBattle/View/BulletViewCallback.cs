namespace SLGBattle.View
{
    /// <summary>
    /// Told when a bullet's view is made (BulletViewObj.CreateBulletView).
    /// </summary>
    public delegate void CreateBulletViewCallback(BulletViewObj _view);
}
