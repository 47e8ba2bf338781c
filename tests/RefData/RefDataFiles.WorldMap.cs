// The ref data files of the world map part: the map's objects (a player's city on its cell).
using Google.FlatBuffers;
using SLGGame.RefData;

public static partial class RefDataFiles
{
    /// <summary>
    /// GrandMapObject.bytes: object 1, a player's city, on one cell (the expedition window reads the city
    /// object on the cell of the city it marches to).
    /// </summary>
    static byte[] BuildGrandMapObject()
    {
        var b = new FlatBufferBuilder(128);
        var city = GrandMapObject.CreateGrandMapObject(b, id: 1, nameOffset: b.CreateString("object_city"), occupy: 1, mapObjectElement: EnumMapObjectElement.City);
        GrandMapObjectRefData.FinishGrandMapObjectRefDataBuffer(b, GrandMapObjectRefData.CreateGrandMapObjectRefData(b, GrandMapObjectRefData.CreateGrandMapObjectsVector(b, new[] { city })));
        return b.SizedByteArray();
    }
}
