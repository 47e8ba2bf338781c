namespace SLGGame.RefData
{
    /// <summary>
    /// One table of ref data. A table registers an instance with CLRefDataModule.AddRefData, and
    /// the module calls Init once the data files can be read; Init reads the table's rows.
    /// </summary>
    public interface IRefData
    {
        void Init();
    }
}
